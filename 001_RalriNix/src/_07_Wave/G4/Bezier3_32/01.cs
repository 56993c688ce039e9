/*
 * Wraps one dragon-type enemy in a wave so it can be sequenced like the multi-enemy waves: the
 * constructor builds the enemy, Init prepares it with a limit value, and Draw renders it and then
 * passes its over state to the completion check.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using static AldeRen.Res;

namespace RalriNix._07_Wave.G4.Bezier3_32
{
    public class _01 : WaveBase
    {
        private const int cirTime = 2700;
        public static float r = 190f * W;
        public static Vector2 center = new Vector2(WMin, 0f);

        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._001.EN eny0;

        public _01(
            int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._001.EN(_score, _hp);
        }
        /// <summary>
        /// _nextLmt is forwarded to the enemy together with a fixed 1, after BaseInit has run.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();

            eny0.Init(_nextLmt, 1);
        }

        /// <summary>
        /// With only one enemy, the First and Last properties all read eny0.
        /// </summary>
        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsCplt2_IsOver() => eny0.IsOver;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();

            eny0.Draw(_s);

            // Runs after drawing, so Chk receives eny0's IsOver state after this frame's draw;
            // isCplt2 is passed by reference so Chk can write to it.
            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }
    }

    /// <summary>
    /// Same as _01 except that it wraps the _002 enemy type.
    /// </summary>
    public class _02 : WaveBase
    {
        private const int cirTime = 2700;
        public static float r = 190f * W;
        public static Vector2 center = new Vector2(WMin, 0f);

        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._002.EN eny0;

        public _02(
            int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._002.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();

            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsCplt2_IsOver() => eny0.IsOver;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();

            eny0.Draw(_s);

            IsCplt.Chk(ref isCplt2, IsCplt2_IsOver());
        }
    }
}
