/*
 * Checks that the buff screen reads GameManager's buffInfo each time it is enabled. It lights one
 * image per level and shows current over max HP.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class BuffUITests
{
    /// <summary>
    /// Joins the sprite names, so "on on off" means the first two images are lit.
    /// </summary>
    private static string Names(IEnumerable<Image> images) => string.Join(" ", images.Select(i => i.sprite.name));

    [Fact]
    public void ShowsLevelsAndHpEachTimeItIsShown()
    {
        Scene.BuildWorld();
        GameManager.Instance.buffInfo = new BuffInfo { BuffDmgLv = 2, BuffHpLv = 4, currentHP = 45, maxHP = 100 };
        var buff = Scene.BuildBuffScreen(5, 3);
        var bar = Scene.Get<Image>(buff.PlayerHpBar, "_fillImage");

        buff.gameObject.SetActive(true);
        Assert.Equal("on on off off off", Names(buff.DamageImgs));
        // A level of 4 with only three images lights all three.
        Assert.Equal("on on on", Names(buff.HpImgs));
        Assert.Equal(0.45f, bar.fillAmount, 3);
        Assert.Equal("45/100", buff.TxtHp.text);

        // Hiding the screen and showing it again with new values checks that it refreshes on every
        // enable.
        buff.gameObject.SetActive(false);
        GameManager.Instance.buffInfo = new BuffInfo { BuffDmgLv = 0, BuffHpLv = 1, currentHP = 80, maxHP = 100 };
        buff.gameObject.SetActive(true);
        Assert.Equal("off off off off off", Names(buff.DamageImgs));
        Assert.Equal("on off off", Names(buff.HpImgs));
        Assert.Equal(0.8f, bar.fillAmount, 3);
        Assert.Equal("80/100", buff.TxtHp.text);
    }
}
