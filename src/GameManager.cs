using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }

    public BuffInfo buffInfo = new BuffInfo();

    [SerializeField] private BossCanvas _bossCanvasPrefab;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// A new boss intro canvas from its prefab; the caller shows it.
    /// </summary>
    public BossCanvas SpawnBossCanvas()
    {
        return Instantiate(_bossCanvasPrefab, transform);
    }
}
