/*
 * Measures the frame rate. Each Update call counts one frame and adds the elapsed game time, and
 * once a second has built up it sets Fps and its text FpsStr, which stays empty until then.
 */
using Microsoft.Xna.Framework;

namespace AldeRen.FPS
{
    /// <summary>
    /// 动态计算Fps
    /// </summary>
    public static class FPS_Dynamic
    {
        //画面帧数统计
        static int frames = 0;
        static double milliseconds;
        /// <summary>
        /// 帧数
        /// </summary>
        public static float Fps;
        static string fpsStr=string.Empty;

        public static string FpsStr
        {
            get { return fpsStr; }
        }

        public static void Update(GameTime _t)
        {
            frames++;
            milliseconds += _t.ElapsedGameTime.TotalMilliseconds;
            if (milliseconds >= 1000)
            {
                // For example, 61 frames over 1016 ms gives about 60.04.
                Fps = (frames * 1000f) / float.Parse(milliseconds.ToString());
                fpsStr = Fps.ToString();
                frames = 0;
                milliseconds -= 1000;
            }
        }
    }
}
