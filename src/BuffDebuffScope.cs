/// <summary>
/// Serializable enum of five scopes: owner, owner's allies, or enemy groups.
/// </summary>
[System.Serializable]
public enum BuffDebuffScope
{
    OWNER_ONLY,
    OWNER_ALLIES,
    ALL_ENEMY,
    FLY_ENEMY,
    GROUND_ENEMY
}
