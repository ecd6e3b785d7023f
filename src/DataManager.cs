/*
 * Publishes the most recently awakened instance and its enemy base data through a static field.
 */
using UnityEngine;

public class DataManager : MonoBehaviour
{
    public static DataManager instance;

    public EnemyBaseData EnemyBaseData;

    private void Awake()
    {
        instance = this;
    }
}
