/*
 * A serializable enemy entry; Boss uses HP as both its starting HP and its full HP.
 */
using System;

[Serializable]
public class EnemyInfor
{
    public string SID;
    public string Name;
    public int HP;
}
