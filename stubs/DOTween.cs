// Stand-in for the DOTween tweening library: the one tween the game uses, run on the engine
// stand-in's frames.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Moves the image's alpha to the given value over that many seconds of frames.
        /// </summary>
        public static void DOFade(this Image image, float alpha, float duration)
        {
            image.StartCoroutine(Fade(image, alpha, duration));
        }

        private static IEnumerator Fade(Image image, float alpha, float duration)
        {
            var from = image.color.a;
            var start = Host.time;
            for (var done = 0.0; done < 1;)
            {
                yield return null;
                done = Math.Min(1, (Host.time - start) / duration);
                var color = image.color;
                color.a = (float)(from + (alpha - from) * done);
                image.color = color;
            }
        }
    }
}
