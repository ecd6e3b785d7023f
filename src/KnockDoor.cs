/*
 * A typed door whose cleared flag is set from outside through OnClearDoor.
 */
using UnityEngine;

public class KnockDoor : MonoBehaviour
{
    public KnockDoorType Type;

    public bool IsCleared { get; private set; }

    public void OnClearDoor(bool isCleared)
    {
        IsCleared = isCleared;
    }
}
