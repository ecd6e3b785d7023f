/*
 * A serializable record of the player's buff levels and current and maximum HP.
 */
using System;

[Serializable]
public class BuffInfo
{
    public int BuffDmgLv;
    public int BuffHpLv;
    public int currentHP;
    public int maxHP;
}
