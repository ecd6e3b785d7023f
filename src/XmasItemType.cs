/*
 * Serializable enum with two values distinguishing Costume from Weapon items.
 */
using System;

[Serializable]
public enum XmasItemType
{
    Costume,
    Weapon
}
