/*
 * Keeps a list of user records, finds the one with the highest DVerion, prunes records and
 * converts the set to and from JSON. MaxVersion caches its pick in a field that CleanOldVersion
 * reuses.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


[Serializable]
public class CloudData
{
    public string aName;
    public List<UserData> Data;

    private UserData maxVersion;

    public CloudData()
    {

    }

    public UserData MaxVersion
    {
        get
        {
            if (Data == null || Data.Count == 0) return null;

            // Ties keep the last-listed record: DVerion 3,5,5 picks index 2.
            maxVersion = Data[Data.Count - 1];

            if (Data.Count == 1) return maxVersion;

            foreach (UserData userData in Data)
            {
                if (userData.DVerion > maxVersion.DVerion) maxVersion = userData;
            }

            return maxVersion;
        }
    }

    public void CleanOldVersion()
    {
        if (Data == null || Data.Count < 2) return;

        // A cached pick from an earlier read is reused, not recomputed.
        if (maxVersion == null) maxVersion = MaxVersion;

        if (maxVersion == null) return;

        if (String.IsNullOrEmpty(maxVersion.AppVersion))
        {
            Data.Remove(maxVersion);
            return;
        }

        Version maxAppVersion = new Version(maxVersion.AppVersion);

        // i advances only when nothing is removed, since RemoveAt shifts the next record into slot
        // i.
        for (int i = 0; i < Data.Count;)
        {
            UserData userData = Data[i];

            if (String.IsNullOrEmpty(userData.AppVersion))
            {
                Data.RemoveAt(i);
                continue;
            }

            Version appVersion = new Version(userData.AppVersion);

            // With the best at "1.2", DVerion 7, a "1.2" DVerion 4 is dropped while "1.1" records
            // stay.
            if (appVersion == maxAppVersion && userData.DVerion < maxVersion.DVerion)
            {
                Data.RemoveAt(i);
                continue;
            }

            ++i;
        }

    }


    /// <summary>
    /// Returns a new instance and leaves this one unchanged.
    /// </summary>
    public CloudData FromJson(string value)
    {
        return JsonUtility.FromJson<CloudData>(value);
    }

    public string ToJson()
    {
        aName = GameCenter.GetUserName();
        return JsonUtility.ToJson(this);
    }

}
