using UnityEngine;

namespace Sydelio.Common
{
    /// <summary>
    /// Links a pooled instance to the container that handed it out.
    /// </summary>
    public class PoolBehaviour : MonoBehaviour
    {
        internal PoolContainer container;

        public void Recycle()
        {
            container.Recycle(this);
        }
    }
}
