using Sydelio.Common;
using UnityEngine;

public static class Utilities
{
    public static GameObject GetEnemyPrefab(EnemyTypeID id, bool logIfNotFound)
    {
        return GetEnemyPrefab(id.ToString(), logIfNotFound);
    }

    /// <summary>
    /// The prefab at ResourcePath.EnemyPath + sid, or null; logIfNotFound warns when there is none.
    /// </summary>
    public static GameObject GetEnemyPrefab(string sid, bool logIfNotFound)
    {
        var prefab = Resources.Load<GameObject>(ResourcePath.EnemyPath + sid);
        if (prefab == null && logIfNotFound)
        {
            Debug.LogWarning("No enemy prefab at " + ResourcePath.EnemyPath + sid);
        }
        return prefab;
    }

    /// <summary>
    /// An instance of the prefab from the shared object pool, under parent, at position.
    /// </summary>
    public static GameObject Spawn(this GameObject prefab, Transform parent, Vector3 position)
    {
        var spawned = PoolGameObject.Instance.Allocate(prefab, parent).gameObject;
        spawned.transform.parent = parent;
        spawned.transform.position = position;
        return spawned;
    }
}
