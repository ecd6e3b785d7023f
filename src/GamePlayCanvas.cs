using UnityEngine;

public class GamePlayCanvas : MonoBehaviour
{
    public static GamePlayCanvas Instance { get; private set; }

    // The boss's bar is the same fill bar as the player's.
    public PlayerHPBar _bossHPBar;

    private void Awake()
    {
        Instance = this;
    }
}
