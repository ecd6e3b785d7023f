/*
 * Declares PoolStats, a Service<PoolStats> subtype, with an empty nested Entry class.
 */
using Sydelio.Common;
using UnityEngine;

namespace Sydelio.Common
{    
    public class PoolStats : Service<PoolStats>
    {
        public class Entry
        {
        }
    }
}
