/// <summary>
/// The door kinds; the example maps each kind to a boss prefab.
/// </summary>
public enum KnockDoorType
{
    BossJack,
    BossVampire
}
