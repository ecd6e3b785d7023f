/// <summary>
/// Holds string constants that name asset locations by folder: maps, prefabs, effects, sprites,
/// textures, fonts, data and UI prefabs. Values ending in a slash are folder prefixes that need a
/// name appended. The others name one asset each and are used as they are. Because these are const,
/// their values are compiled into any code that uses them.
/// </summary>
public class ResourcePath {
    public const string PrefabDataPath = "Data/References/PrefabData";
	
	/// <summary>
	/// A trailing slash marks a folder prefix. For example, EnemyPath + "Boss" gives
	/// "Prefabs/Enemies/Boss".
	/// </summary>
	public const string TutorialMapPath = "Maps/Tutorial/";
	public const string MiniModeMapPath = "Maps/Minimode/Level/";
    public const string HalloweenMapPath = "Maps/Halloween/Level/";
	public const string DecoPath = "Maps/Decorations/";
	
	public const string EnemyPath = "Prefabs/Enemies/";
	public const string ChestPath = "Prefabs/Items/Chests/";
    /// <summary>
    /// These have no trailing slash, so each names one asset. Appending text would lengthen the
    /// last segment rather than add a folder under it.
    /// </summary>
    public const string GrassPath = "Prefabs/Grasses/Grass";
    public const string GrassPlaform = "Prefabs/Platforms/Grass";
	public const string BarrelPath = "Prefabs/Items/Barrels/";
	public const string GatesPath = "Prefabs/Items/Gates/";
	public const string ItemFinishGate = "Prefabs/Items/FinishGate";
	public const string ChangeAreaGate = "Prefabs/Items/ChangeAreaGate";
	
	/// <summary>
	/// Sword effects live under Effects/Prefabs, not under the top-level Prefabs folder used above.
	/// </summary>
	public const string SwordEffectPath = "Effects/Prefabs/";
	
	public const string Achievement = "Prefabs/Achievement/Achievement";
	
	public const string SpriteSwordHalloween = "Sprites/SwordsHalloween";
	public const string SpriteSuggestSword = "Sprites/SuggestSword";
	public const string SpriteSwords = "Sprites/Swords";
	public const string SpriteSkins = "Sprites/CharacterSkin";
	public const string SpriteSwordPreviewUI = "Sprites/SwordPreviewUI";
	public const string SpriteShopUI = "Sprites/ShopUI";
	public const string SpriteEnemyIcons = "Sprites/EnemyIcons";
	public const string SpriteDropItems = "Sprites/DropItems";
	public const string SpriteDropItemsHalloween = "Sprites/DropItemsHalloween";
	/// <summary>
	/// This ends in a file-name prefix, not a folder. Appending an id such as 3 gives
	/// "Sprites/EnemyIcons/UI_selectlevel_info_avatar_3".
	/// </summary>
	public const string SpriteEnemyIconsAvatar = "Sprites/EnemyIcons/UI_selectlevel_info_avatar_";
	
	/// <summary>
	/// Both texture paths are folder prefixes, unlike the sprite paths above, which have no
	/// trailing slash.
	/// </summary>
	public const string TextureDropItems = "Textures/DropItems/";
    public const string TextureSkins = "Textures/Skins/";

    public const string FontClashRegularBlueType = "Fonts/Clash-Regular-Blue-Type";
    public const string FontClashRegularBlueTypeOff = "Fonts/Clash-Regular-Blue-TypeOff";
    
    public const string AchievementData = "Data/AchievementData";
    /// <summary>
    /// MapData is the only Data entry that ends with a slash, so a map name has to be appended to
    /// it.
    /// </summary>
    public const string MapData = "Data/MapData/";
    public const string MisstionData = "Data/MissionData";
    public const string MapSelectionData = "Data/SMMapSelectionData";
    public const string WeaponData = "Data/WeaponData";
    public const string SkinData = "Data/SMSkinData";
    public const string MaterialData = "Data/MaterialData";
    public const string HalloweenData = "Data/Halloween/HalloweenData";
    public const string HalloweenShopData = "Data/Halloween/HalloweenShopData";

    public const string UtilitiesPanel = "Prefabs/UI/UtilitiesPanel";
	public const string DebugLogCanvas = "Prefabs/UI/DebugLogCanvas";
	public const string LoadingIndicator = "Prefabs/UI/LoadingIndicator";
	public const string CharacterUI = "Prefabs/UI/CharacterUI/CharacterUI";
	public const string NoticePopup = "Prefabs/UI/Popups/NoticePopup";
	public const string SkinAnimShop = "Prefabs/UI/Shop/SkinAnimShop";

	#region HALLOWEEN
	/// <summary>
	/// The Halloween popups share the Prefabs/UI/Popups folder with NoticePopup. Only HLBuffPopup
	/// and HLEndPopup have Halloween in the asset name itself.
	/// </summary>
	public const string HLHowToPlayPopup = "Prefabs/UI/Popups/HowtoplayPopup";
	public const string HLNoticeFloor = "Prefabs/UI/Popups/NoticeFloor";
	public const string HLBuffPopup = "Prefabs/UI/Popups/HalloweenBuffPopup";
	public const string HLEndPopup = "Prefabs/UI/Popups/HalloweenEndGame";

	#endregion
}
