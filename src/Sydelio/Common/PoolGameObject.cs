/*
 * Keeps one pool container per prefab in a single shared instance. Allocate creates a
 * PoolContainer the first time a prefab is requested and then hands allocation to it. Recycle goes
 * through the PoolBehaviour on the object, while RecycleAll and GetAllocated reach every container
 * or the one for a given prefab.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sydelio.Common
{
    public class PoolGameObject
    {
        private static PoolGameObject poolGameObject = new PoolGameObject();
        public static PoolGameObject Instance { get { return poolGameObject; } }

        /// <summary>
        /// Keyed by the prefab's instance ID, so each distinct prefab gets its own container.
        /// </summary>
        private Dictionary<int, PoolContainer> _containers = new Dictionary<int, PoolContainer>(32);
        private static readonly IEnumerable<PoolBehaviour> emptyPoolBehaviours = Enumerable.Empty<PoolBehaviour>();

        public PoolGameObject()
        {
        }

        public PoolBehaviour Allocate(GameObject prefab, Transform rooTransform)
        {
            var prefabId = prefab.GetInstanceID();
        
            PoolContainer container;
            // The root transform is used only when the container is first created; later calls
            // with a different root do not move it.
            if (!_containers.TryGetValue(prefabId, out container))
            {
                container = PoolContainer.CreatePool(prefab, rooTransform);
                _containers[prefabId] = container;
            }

            return container.Allocate();
        }

        public void Recycle(GameObject gameObject)
        {
            var poolBehaviour = gameObject.GetComponent<PoolBehaviour>();
            // Objects with no PoolBehaviour are left untouched apart from the warning.
            if (poolBehaviour == null)
            {
                Debug.LogWarning("Game object do not link any pool container", gameObject);
                return;
            }

            poolBehaviour.Recycle();
        }

        public void RecycleAll()
        {
            foreach (var container in _containers)
            {
                container.Value.RecycleAll();
            }
        }

        public IEnumerable<PoolBehaviour> GetAllocated(GameObject prefab)
        {
            PoolContainer container;
            if (_containers.TryGetValue(prefab.GetInstanceID(), out container))
            {
                return container.GetAllocates();
            }
            // No container is created here; an unknown prefab yields the shared empty sequence.
            return emptyPoolBehaviours;
        }

        public Dictionary<int, PoolContainer> Container()
        {
            // This is the live dictionary, so callers can change the registry.
            return _containers;
        }
    }
}
