using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the objects a scene would hold and sets their serialized fields.
/// A root is built inactive and shown once its fields are set, so Awake sees them as Unity's
/// scene loading would.
/// </summary>
public static class Scene
{
    /// <summary>
    /// With these flags GetField looks for private fields only in the runtime type's own
    /// declaration. An unknown name gives null, so Set or Get then throws NullReferenceException.
    /// </summary>
    private static FieldInfo Field(object target, string name) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

    public static void Set(object target, string name, object value) => Field(target, name).SetValue(target, value);

    public static T Get<T>(object target, string name) => (T)Field(target, name).GetValue(target);

    /// <summary>
    /// A child stays active itself but is inactive in its hierarchy while its root is, as in every
    /// builder here, so adding T to it runs no Awake yet.
    /// </summary>
    public static T Make<T>(string name, Component parent = null) where T : Component, new()
    {
        var go = new GameObject(name);
        // This must be added before anything else: AddComponent swaps the Transform for it, and a
        // later swap would drop any children already listed on the old Transform.
        go.AddComponent<RectTransform>();
        if (parent == null) go.SetActive(false);
        else go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    /// <summary>
    /// The camera, the GameManager with its boss canvas prefab, and the GamePlayCanvas with the
    /// boss HP bar.
    /// </summary>
    public static void BuildWorld()
    {
        Make<Camera>("Main Camera").gameObject.SetActive(true);

        var canvas = Make<BossCanvas>("BossCanvas");
        Set(canvas, "_background", Make<Image>("Background", canvas));
        Set(canvas, "_icon", Make<Image>("Icon", canvas));
        Set(canvas, "_txtName", Make<TextMeshProUGUI>("Name", canvas));
        Set(canvas, "_showTime", 2.5f);
        var manager = Make<GameManager>("GameManager");
        Set(manager, "_bossCanvasPrefab", canvas);
        // The canvas template stays inactive, so the clones Instantiate makes from it also start
        // inactive and their Awake waits until they are shown.
        manager.gameObject.SetActive(true);

        var gamePlay = Make<GamePlayCanvas>("GamePlayCanvas");
        gamePlay._bossHPBar = Make<PlayerHPBar>("BossHPBar", gamePlay);
        Set(gamePlay._bossHPBar, "_fillImage", Make<Image>("Fill", gamePlay._bossHPBar));
        gamePlay.gameObject.SetActive(true);
    }

    /// <summary>
    /// A boss prefab, put where Utilities.GetEnemyPrefab loads it.
    /// </summary>
    public static GameObject BossPrefab<T>(EnemyTypeID id, string name, int hp) where T : Boss, new()
    {
        var boss = Make<T>(name);
        boss.info = new EnemyInfor { SID = id.ToString(), Name = name, HP = hp };
        // The path uses the enum name, which matches Utilities.GetEnemyPrefab(EnemyTypeID) because
        // that method appends id.ToString().
        Host.PutResource(ResourcePath.EnemyPath + id, boss.gameObject);
        return boss.gameObject;
    }

    public static BossRoom BuildBossRoom(Transform parent)
    {
        var room = Make<BossRoom>("BossRoom");
        // Make gets no parent here so that the room is deactivated first. Passing the active level
        // would awake BossRoom before its fields are set.
        room.transform.parent = parent;
        room.transform.position = new Vector3(3, 2, 0);
        room.gameObject.AddComponent<SpriteRenderer>().sortingLayerName = "Room";
        room.gameObject.AddComponent<Animator>();
        var mask = Make<Canvas>("Mask", room);
        Make<Image>("Shade", mask);
        Set(room, "mask", mask);
        Set(room, "startDelay", 0.5f);
        Set(room, "bossPrepareDelay", 1f);
        Set(room, "showAnim", new AnimationClip { length = 1f });
        Set(room, "spawnAnim", new AnimationClip { length = 0.5f });
        Set(room, "showTrigger", "Show");
        Set(room, "spawnTrigger", "Spawn");
        foreach (var sprite in new[] { "introBg1", "bossIcon1", "introBg2", "bossIcon2" })
        {
            // Each sprite is named after its own field, so the printed names show which pair the
            // room picked.
            Set(room, sprite, new Sprite { name = sprite });
        }
        room.gameObject.SetActive(true);
        return room;
    }

    public static KnockDoor Door(KnockDoorType type)
    {
        var door = Make<KnockDoor>(type + "Door");
        door.Type = type;
        door.gameObject.SetActive(true);
        return door;
    }

    /// <summary>
    /// A hidden buff screen: showing it runs its OnEnable.
    /// </summary>
    public static BuffUI BuildBuffScreen(int damageIcons, int hpIcons)
    {
        // The screen is never activated here; the example shows it only after its fields and the
        // GameManager's buffInfo are set.
        var buff = Make<BuffUI>("BuffScreen");
        buff.PlayerHpBar = Make<PlayerHPBar>("HPBar", buff);
        Set(buff.PlayerHpBar, "_fillImage", Make<Image>("Fill", buff.PlayerHpBar));
        buff.TxtHp = Make<TextMeshProUGUI>("TxtHp", buff);
        buff.DamageImgs = Enumerable.Range(0, damageIcons).Select(i => Make<Image>("Damage" + i, buff)).ToList();
        buff.HpImgs = Enumerable.Range(0, hpIcons).Select(i => Make<Image>("Hp" + i, buff)).ToList();
        Set(buff, "_onSprite", new Sprite { name = "on" });
        Set(buff, "_offSprite", new Sprite { name = "off" });
        return buff;
    }

    public static DailyProgressBar BuildDailyBar(int points)
    {
        var bar = Make<DailyProgressBar>("DailyProgressBar");
        Set(bar, "_pointerRectTrans", Make<Image>("Pointer", bar).rectTransform);
        Set(bar, "_progressPointImages", Enumerable.Range(0, points).Select(i =>
        {
            var point = Make<Image>("Point" + i, bar);
            point.rectTransform.anchoredPosition = new Vector2(100 * i, 0);
            return point;
        }).ToArray());
        foreach (var sprite in new[] { "_chestImage", "_currentImage", "_claimedImage", "_unclaimedImage" })
        {
            // This strips the leading underscore and the trailing "Image": "_chestImage" has 11
            // characters, so Substring(1, 5) gives "chest".
            Set(bar, sprite, new Sprite { name = sprite.Substring(1, sprite.Length - 6) });
        }
        bar.gameObject.SetActive(true);
        return bar;
    }
}
