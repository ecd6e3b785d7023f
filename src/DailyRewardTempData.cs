/*
 * Serializable plain-class mirror of DailyRewardData's fields, built by copying from an asset,
 * with lookups for the first unclaimed day and first milestone.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DailyRewardTempData
{
    public int currentDay;
    public int playedDay;
    public string lastCheckin;
    public List<DailyRewardInfor> lsDailyReward = new List<DailyRewardInfor>();
    public DailyRewardTempData(DailyRewardData data)
    {
        currentDay = data.currentDay;
        playedDay = data.playedDay;
        lastCheckin = data.lastCheckin;
        lsDailyReward.AddRange(data.lsDailyReward);
    }

    public int GetNotCheckinIndex()
    {
        // Claims true, false give 1; all claimed or empty gives 0, same as an unclaimed entry 0.
        for (var i = 0; i < lsDailyReward.Count; i++)
        {
            if (lsDailyReward[i].isClaim == false)
            {
                // The first unclaimed index itself, unlike DailyRewardData, which steps back one.
                return i;
            }
        }

        return 0;
    }

    // get position of First item has MileStone
    public int GetNextMilestoneIndex()
    {
        // Also 0 when no milestone exists, so 0 alone doesn't show entry 0 is one.
        for (var i = 0; i < lsDailyReward.Count; i++)
            if (lsDailyReward[i].IsMileStone)
                return i;

        return 0;
    }
}
