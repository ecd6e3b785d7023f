/*
 * Drives a boss door through the whole encounter frame by frame. The room starts the show and the
 * chosen boss is taken from the pool and introduced on the boss canvas. The room animator then
 * fires its clips and the mask canvas is set up. The boss ignores damage until it is ready, and it
 * clears the door when it dies.
 */
using System;
using Sydelio.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps its time and coroutines in one place, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BossRoomTests
{
    /// <summary>
    /// Advances the game in fixed 0.1 second frames. Run(2.4f) gives Math.Round(24.0000x) = 24
    /// frames, and rounding stops float error from dropping or adding a frame.
    /// </summary>
    private static void Run(float seconds)
    {
        for (var i = 0; i < Math.Round(seconds * 10); i++) Host.RunFrame(0.1f);
    }

    [Theory]
    [InlineData(KnockDoorType.BossJack, typeof(BossJack), "introBg1", "bossIcon1")]
    [InlineData(KnockDoorType.BossVampire, typeof(BossVampire), "introBg2", "bossIcon2")]
    public void DoorLeadsThroughTheFightToTheClearedDoor(KnockDoorType type, Type bossType, string background, string icon)
    {
        Scene.BuildWorld();
        var jack = Scene.BossPrefab<BossJack>(EnemyTypeID.E41Hallo, "Jack", 100);
        var vampire = Scene.BossPrefab<BossVampire>(EnemyTypeID.E42Hallo, "Vampire", 100);
        // Both prefabs are registered, so the single-allocation check below also shows that the
        // other boss was not spawned.
        var prefab = type == KnockDoorType.BossJack ? jack : vampire;
        var level = new GameObject("Level").transform;
        var room = Scene.BuildBossRoom(level);
        var door = Scene.Door(type);
        var animator = room.GetComponent<Animator>();
        var mask = Scene.Get<Canvas>(room, "mask");
        var hpBar = GamePlayCanvas.Instance._bossHPBar.GetComponentInChildren<Image>();

        room.StartShowBoss(door);
        Run(0.5f);
        var boss = Assert.Single(PoolGameObject.Instance.GetAllocated(prefab)).GetComponent<Boss>();
        Assert.IsType(bossType, boss);
        Assert.Same(level, boss.transform.parent);
        Assert.Equal(room.transform.position, boss.transform.position);
        var canvas = GameManager.Instance.GetComponentInChildren<BossCanvas>();
        Assert.Equal(background, Scene.Get<Image>(canvas, "_background").sprite.name);
        Assert.Equal(icon, Scene.Get<Image>(canvas, "_icon").sprite.name);
        Assert.Equal(boss.info.Name, Scene.Get<TextMeshProUGUI>(canvas, "_txtName").text);

        // Times add up from StartShowBoss: no trigger at 2.9 s, Show at 3.0 s, Spawn at 4.0 s, the
        // mask is on at 4.5 s, and its alpha is 0.4 at 4.8 s.
        Run(2.4f);
        Assert.Empty(animator.triggers);
        Run(0.1f);
        Assert.Equal(new[] { "Show" }, animator.triggers);
        Run(1f);
        Assert.Equal(new[] { "Show", "Spawn" }, animator.triggers);
        Assert.False(mask.gameObject.activeSelf);
        Run(0.5f);
        Assert.True(mask.gameObject.activeSelf);
        Assert.Same(Camera.main, mask.worldCamera);
        Assert.Equal(("Room", -1), (mask.sortingLayerName, mask.sortingOrder));
        Assert.Equal(1f, hpBar.fillAmount);
        Run(0.3f);
        Assert.Equal(0.4f, mask.GetComponentInChildren<Image>().color.a, 3);

        // The boss is ready bossPrepareDelay + 2 seconds after the spawn clip.
        Run(2.6f);
        // At 7.4 s the boss is not ready, so this hit leaves the bar full. The next hit, 0.1 s
        // later, takes 100 HP to 60, which is a fill of 0.6.
        boss.TakeDamage(40);
        Assert.Equal(1f, hpBar.fillAmount);
        Run(0.1f);
        boss.TakeDamage(40);
        Assert.Equal(0.6f, hpBar.fillAmount, 3);
        boss.TakeDamage(60);
        // The killing blow clears the door only on the following frame.
        Assert.False(door.IsCleared);
        Run(0.1f);
        Assert.True(door.IsCleared);
        // Unity's equality operator reports a destroyed object as null, so this checks that the
        // room was destroyed.
        Assert.True(room == null);
    }
}
