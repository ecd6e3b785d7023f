/*
 * Marks methods with a data-free attribute derived from Unity's PropertyAttribute.
 */
using UnityEngine;

namespace Sydelio.Common
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class EditorButtonAttribute : PropertyAttribute
    {
        public EditorButtonAttribute()
        {
        }
    }
}
