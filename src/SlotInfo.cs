using System;

/// <summary>
/// Serialized order matters: Right is 0, Left is 1.
/// </summary>
[Serializable]
public enum SlotInfo
{
    Right,//phai
    Left,//trai
}
