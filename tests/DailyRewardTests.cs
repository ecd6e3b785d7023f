/*
 * Tests the daily reward bar, which picks one sprite per day from its milestone and claim state
 * and moves a pointer to the current day. Also tests the reward data, which copies to and from a
 * temporary form and looks up unclaimed days and the next milestone.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyRewardTests
{
    // Days 0 to 2 claimed, day 3 the milestone that holds a chest.
    private static List<DailyRewardInfor> Days() =>
        Enumerable.Range(0, 7).Select(i => new DailyRewardInfor { isClaim = i <= 2, IsMileStone = i == 3 }).ToList();

    [Fact]
    public void BarShowsEachDayAndPointsAtTheCurrentOne()
    {
        var bar = Scene.BuildDailyBar(7);
        var points = Scene.Get<Image[]>(bar, "_progressPointImages");
        var pointer = Scene.Get<RectTransform>(bar, "_pointerRectTrans");
        var days = Days();
        days[0].IsMileStone = true;

        // With current day 2, day 0 is a milestone and shows a chest, day 1 is claimed, day 2 is
        // current and day 3 is a chest. The pointer moves 100 units per day, so it sits at 200.
        bar.UpdateData(days, 2);
        Assert.Equal("chest claimed current chest unclaimed unclaimed unclaimed", string.Join(" ", points.Select(p => p.sprite.name)));
        Assert.Equal(new Vector2(200, 0), pointer.anchoredPosition);

        // An unclaimed current day shows as unclaimed.
        bar.UpdateData(days, 4);
        // Day 2 now shows as claimed, because the current marker has moved on to day 4.
        Assert.Equal("chest claimed claimed chest unclaimed unclaimed unclaimed", string.Join(" ", points.Select(p => p.sprite.name)));
        Assert.Equal(new Vector2(400, 0), pointer.anchoredPosition);
    }

    [Fact]
    public void DataCopiesBothWaysAndFindsTheNextDays()
    {
        var data = ScriptableObject.CreateInstance<DailyRewardData>();
        data.currentDay = 2;
        data.playedDay = 3;
        data.lastCheckin = "2026-12-12";
        data.lsDailyReward = Days();

        var temp = new DailyRewardTempData(data);
        var back = new DailyRewardData(temp);
        Assert.Equal((2, 3, "2026-12-12"), (back.currentDay, back.playedDay, back.lastCheckin));
        Assert.Equal(data.lsDailyReward, back.lsDailyReward);
        // For the same days, the temporary form reports 3, the first day with isClaim false, while
        // the copied-back data reports 2.
        Assert.Equal(3, temp.GetNotCheckinIndex());
        Assert.Equal(2, back.GetNotCheckinIndex());
        // Day 3 is the only milestone that Days() sets.
        Assert.Equal(3, temp.GetNextMilestoneIndex());
    }
}
