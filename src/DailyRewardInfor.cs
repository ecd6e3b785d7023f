[System.Serializable]
public class DailyRewardInfor
{
    public bool isClaim;
    public bool IsMileStone;

    /// <summary>
    /// A milestone day is the day that holds a chest.
    /// </summary>
    public bool HasChestReward()
    {
        return IsMileStone;
    }
}
