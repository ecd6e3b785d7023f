/*
 * ScriptableObject asset of daily check-in state, filled by copying each field from a
 * DailyRewardTempData.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DailyRewardData", menuName = "GameData/DailyRewardData")]
public class DailyRewardData : ScriptableObject
{
    public int currentDay;
    public int playedDay;
    public string lastCheckin;
    public List<DailyRewardInfor> lsDailyReward = new List<DailyRewardInfor>();
    public DailyRewardData(DailyRewardTempData data)
    {
        currentDay = data.currentDay;
        playedDay = data.playedDay;
        lastCheckin = data.lastCheckin;
        lsDailyReward.AddRange(data.lsDailyReward);
    }

    public int GetNotCheckinIndex()
    {
        // Index before the first unclaimed entry: claims true, true, false give 1; unclaimed entry
        // 0, none unclaimed or an empty list give 0.
        for (var i = 0; i < lsDailyReward.Count; i++)
            if (lsDailyReward[i].isClaim == false)
                return i == 0 ? 0 : i - 1;

        return 0;
    }
}
