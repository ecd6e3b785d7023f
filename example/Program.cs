// Starts the game's scripts on the engine stand-in: builds the scene, runs the frames and prints
// what each part shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Sydelio.Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Holds the simulated seconds since the current part began. RunUntil advances it, Say prints it,
// and each boss room resets it to zero.
var clock = 0f;
// The condition is checked before each 0.1 s frame, so no frame runs when it already holds;
// coroutines only move on inside these frames.
void RunUntil(Func<bool> done)
{
    while (!done())
    {
        Host.RunFrame(0.1f);
        clock += 0.1f;
    }
}
// Prefixes the simulated time, five characters wide with one decimal, so 7.6 prints as "  7.6s".
void Say(string line) => Console.WriteLine($"{clock,5:0.0}s  {line}");

// This must come first: GameManager.Instance and GamePlayCanvas.Instance are set in the Awake that
// activating those objects runs, and both are read below.
Scene.BuildWorld();
var level = new GameObject("Level").transform;
// Each prefab is also put into Resources under its enemy id, where Utilities.GetEnemyPrefab finds
// it. The door type picks which one a pass waits for.
var prefabs = new Dictionary<KnockDoorType, GameObject>
{
    [KnockDoorType.BossJack] = Scene.BossPrefab<BossJack>(EnemyTypeID.E41Hallo, "Jack", 100),
    [KnockDoorType.BossVampire] = Scene.BossPrefab<BossVampire>(EnemyTypeID.E42Hallo, "Vampire", 100),
};
// The boss bar's only image is its Fill, so this is what FillHP writes to; both rooms use the same
// bar.
var hpBar = GamePlayCanvas.Instance._bossHPBar.GetComponentInChildren<Image>();

foreach (var type in prefabs.Keys)
{
    Console.WriteLine($"== Boss room, {type} door ==");
    clock = 0;
    var room = Scene.BuildBossRoom(level);
    var door = Scene.Door(type);
    var animator = room.GetComponent<Animator>();
    var mask = Scene.Get<Canvas>(room, "mask");
    room.StartShowBoss(door);

    // The boss counts as spawned once the shared pool lists an instance of this pass's prefab as
    // allocated.
    RunUntil(() => PoolGameObject.Instance.GetAllocated(prefabs[type]).Any());
    var boss = PoolGameObject.Instance.GetAllocated(prefabs[type]).Last().GetComponent<Boss>();
    Say($"{boss.GetType().Name} from the pool: {boss.gameObject.name} under {boss.transform.parent.gameObject.name} at {boss.transform.position}");
    var canvas = GameManager.Instance.GetComponentInChildren<BossCanvas>();
    Say($"canvas: background {Scene.Get<Image>(canvas, "_background").sprite.name}, icon {Scene.Get<Image>(canvas, "_icon").sprite.name}, name {Scene.Get<TextMeshProUGUI>(canvas, "_txtName").text}");
    // Scene gives the room the triggers Show and Spawn; each wait stops as soon as the animator
    // has recorded one more.
    RunUntil(() => animator.triggers.Count == 1);
    Say("trigger " + animator.triggers[0]);
    RunUntil(() => animator.triggers.Count == 2);
    Say("trigger " + animator.triggers[1]);
    RunUntil(() => mask.gameObject.activeSelf);
    var shade = mask.GetComponentInChildren<Image>();
    Say($"mask shown with {mask.worldCamera.gameObject.name}, layer {mask.sortingLayerName}, order {mask.sortingOrder}; HP bar {hpBar.fillAmount}");
    // After the shade fades below 0.41 alpha, the canvas check relies on the 2.5 s show time Scene
    // gives the boss canvas.
    RunUntil(() => shade.color.a < 0.41f);
    Say($"mask alpha {shade.color.a:0.00}; boss canvas hidden after its show time: {!canvas.gameObject.activeSelf}");
    // Boss.TakeDamage returns early until its prepare coroutine has set it ready, so the bar keeps
    // its value.
    boss.TakeDamage(40);
    Say($"hit 40 before the boss is ready: HP bar {hpBar.fillAmount}");
    // The hits after this wait land only if the boss is ready by then. With 100 HP, a hit of 40
    // leaves 60 and a fill of 0.6; 60 more gives 0, a fill of 0 and IsDead true.
    RunUntil(() => clock >= 7.6f);
    boss.TakeDamage(40);
    Say($"hit 40: HP bar {hpBar.fillAmount}");
    boss.TakeDamage(60);
    Say($"hit 60: HP bar {hpBar.fillAmount}, dead: {boss.IsDead}");
    RunUntil(() => door.IsCleared);
    // room == null goes through Object's operator, which treats a destroyed room as null.
    Say($"door cleared: {door.IsCleared}, room destroyed: {room == null}");
}

Console.WriteLine("== Buff screen ==");
// The screen's OnEnable runs when ShowBuff activates it, so buffInfo must be set before each show.
GameManager.Instance.buffInfo = new BuffInfo { BuffDmgLv = 2, BuffHpLv = 4, currentHP = 45, maxHP = 100 };
var buff = Scene.BuildBuffScreen(5, 3);
void ShowBuff()
{
    buff.gameObject.SetActive(true);
    Console.WriteLine($"damage {string.Join(" ", buff.DamageImgs.Select(i => i.sprite.name))}; hp {string.Join(" ", buff.HpImgs.Select(i => i.sprite.name))}; " +
                      $"bar {buff.PlayerHpBar.GetComponentInChildren<Image>().fillAmount}; text {buff.TxtHp.text}");
}
ShowBuff();
buff.gameObject.SetActive(false);
GameManager.Instance.buffInfo = new BuffInfo { BuffDmgLv = 4, BuffHpLv = 1, currentHP = 80, maxHP = 120 };
ShowBuff();

Console.WriteLine("== Daily reward ==");
// CreateInstance here skips constructors and field initializers, so each field the example needs
// is set by hand.
var data = ScriptableObject.CreateInstance<DailyRewardData>();
data.currentDay = 2;
// Seven days are built: days 0 to 2 are claimed, day 3 is the only milestone, and the current day
// is 2.
data.lsDailyReward = Enumerable.Range(0, 7).Select(i => new DailyRewardInfor { isClaim = i <= 2, IsMileStone = i == 3 }).ToList();
var temp = new DailyRewardTempData(data);
var bar = Scene.BuildDailyBar(7);
bar.UpdateData(temp.lsDailyReward, temp.currentDay);
Console.WriteLine($"points {string.Join(" ", Scene.Get<Image[]>(bar, "_progressPointImages").Select(i => i.sprite.name))}; " +
                  $"pointer at {Scene.Get<RectTransform>(bar, "_pointerRectTrans").anchoredPosition}");
var back = new DailyRewardData(temp);
Console.WriteLine($"copied back: {back.lsDailyReward.Count} days, current day {back.currentDay}; GetNotCheckinIndex data {back.GetNotCheckinIndex()}, temp {temp.GetNotCheckinIndex()}; " +
                  $"GetNextMilestoneIndex {temp.GetNextMilestoneIndex()}");

Console.WriteLine("== Cloud save ==");
// Three saves with versions 3, 5 and 4 are listed. The last one has no AppVersion, so that field
// stays null.
var cloud = new CloudData
{
    Data = new List<UserData>
    {
        new UserData { DVerion = 3, AppVersion = "1.2.0" },
        new UserData { DVerion = 5, AppVersion = "1.2.0" },
        new UserData { DVerion = 4 },
    }
};
Console.WriteLine($"MaxVersion DVerion {cloud.MaxVersion.DVerion}");
cloud.CleanOldVersion();
Console.WriteLine($"after CleanOldVersion: {string.Join(", ", cloud.Data.Select(d => d.DVerion))}");
var json = cloud.ToJson();
Console.WriteLine("ToJson " + json);
// Reads the JSON that was just written back through the same CloudData instance's FromJson.
Console.WriteLine($"FromJson: {string.Join(", ", cloud.FromJson(json).Data.Select(d => d.DVerion + " " + d.AppVersion))}");
