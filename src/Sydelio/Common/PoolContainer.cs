/*
 * Pools instances of one template under a root. Allocate reuses the most recently recycled
 * instance, or, when none is free, clones the template under the root and tags the clone with a
 * PoolBehaviour that points back to this container. Handed-out instances are tracked in a list,
 * and only those can be recycled. RecycleAll walks a copy of that list because each Recycle
 * removes from it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sydelio.Common
{
    /// <summary>
    /// One container a template: its instances live under the root, handed out or free.
    /// </summary>
    public class PoolContainer
    {
        private GameObject _template;
        private Transform _root;
        private readonly List<PoolBehaviour> _allocates = new List<PoolBehaviour>();
        private readonly Stack<PoolBehaviour> _free = new Stack<PoolBehaviour>();

        public static PoolContainer CreatePool(GameObject template, Transform root)
        {
            return new PoolContainer { _template = template, _root = root };
        }

        public PoolBehaviour Allocate()
        {
            PoolBehaviour item;
            if (_free.Count > 0)
            {
                item = _free.Pop();
            }
            else
            {
                item = Object.Instantiate(_template, _root).AddComponent<PoolBehaviour>();
                item.container = this;
            }
            _allocates.Add(item);
            item.gameObject.SetActive(true);
            return item;
        }

        internal void Recycle(PoolBehaviour item)
        {
            // An item that is not handed out, such as one recycled twice, is ignored, so it never
            // lands on the free stack twice.
            if (!_allocates.Remove(item)) return;
            item.gameObject.SetActive(false);
            _free.Push(item);
        }

        public void RecycleAll()
        {
            foreach (var item in GetAllocates())
            {
                item.Recycle();
            }
        }

        public IEnumerable<PoolBehaviour> GetAllocates()
        {
            return _allocates.ToArray();
        }
    }
}
