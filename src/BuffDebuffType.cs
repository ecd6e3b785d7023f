/// <summary>
/// Serializable enum of seven effect kinds, from SLOW through SPEED.
/// </summary>
[System.Serializable]
public enum BuffDebuffType
{
    SLOW,
    FREEZE,
    BURN,
    STUN,
    SHIELD,
    HEAL,
    SPEED,
}
