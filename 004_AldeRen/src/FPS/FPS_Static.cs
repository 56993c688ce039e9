/*
 * Uses the same frame counting as FPS_Dynamic over the interval itv, but exposes Fps as read-only
 * and FpsStr rounded to whole frames. Fps reads 0 until the first interval ends.
 */
using Microsoft.Xna.Framework;
using System;

namespace AldeRen.FPS
{
    /// <summary>
    /// 静态计算FPS
    /// 比较稳定
    /// </summary>
    public static class FPS_Static
    {
        static int frames;
        static double milliseconds;
     static float itv = 1000f;//时间间隔

        static float fps;
        public static float Fps
        {
            get { return fps; }
        }
        public static string FpsStr
        {
            // Math.Round rounds halves to even here, so 60.5 is shown as "60".
            get { return Math.Round(fps,0).ToString(); }
        }
        public static void Update(GameTime _t )
        {
            frames++;
            milliseconds += _t.ElapsedGameTime.TotalMilliseconds;
            if (milliseconds >= itv)
            {
                fps =frames*1000f/(float)milliseconds;
                frames = 0;
                milliseconds -= itv;
            }
        }
    }

}
