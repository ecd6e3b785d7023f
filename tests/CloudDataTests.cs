/*
 * Tests that cloud save data finds its newest record, prunes records against it, and round-trips
 * through JSON.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CloudDataTests
{
    private static CloudData Cloud(params (int version, string app)[] records) =>
        new CloudData { Data = records.Select(r => new UserData { DVerion = r.version, AppVersion = r.app }).ToList() };

    [Fact]
    public void KeepsTheNewestVersionAndWritesJson()
    {
        var cloud = Cloud((3, "1.2.0"), (5, "1.2.0"), (4, null));
        Assert.Equal(5, cloud.MaxVersion.DVerion);

        // Here version 3 shares app version 1.2.0 with the newest record and version 4 has none,
        // so only 5 remains.
        cloud.CleanOldVersion();
        Assert.Equal(5, Assert.Single(cloud.Data).DVerion);

        var json = cloud.ToJson();
        // The JSON holds the GameCenter user name, then the records with their fields in
        // declaration order.
        Assert.Equal("{\"aName\":\"" + GameCenter.GetUserName() + "\",\"Data\":[{\"DVerion\":5,\"AppVersion\":\"1.2.0\"}]}", json);
        var read = cloud.FromJson(json);
        Assert.Equal((5, "1.2.0"), (Assert.Single(read.Data).DVerion, read.Data[0].AppVersion));
    }

    [Fact]
    public void CleanKeepsOtherAppVersionsAndDropsANewestWithoutOne()
    {
        var cloud = Cloud((4, "1.1.0"), (5, "1.2.0"));
        cloud.CleanOldVersion();
        Assert.Equal(new[] { 4, 5 }, cloud.Data.Select(d => d.DVerion));

        // The newest record, 6, has no app version, so it is dropped and the older 3 stays.
        cloud = Cloud((3, "1.2.0"), (6, null));
        cloud.CleanOldVersion();
        Assert.Equal(3, Assert.Single(cloud.Data).DVerion);
    }
}
