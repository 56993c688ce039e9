/*
 * Drives one three-stage downward turnaround pattern with no stage flags and no combo tracking.
 * Draw keeps drawing it under "4." until both completion flags are set.
 */
using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W22 : WaveBase
    {
        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }

        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        _04向下折返三段 w0;
        
        /// <summary>
        /// This constructor takes no score argument, so no score value reaches the pattern from
        /// here.
        /// </summary>
        public W22(float _hp, Vector2 _spd, float _prm) {
            CName = "4.";

            w0 = new _04向下折返三段(_hp, _spd, _prm);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            w0.Init();
        }
        public void Draw()
        {
            BaseDraw();
            // The stop test is the pair isCplt1 and isCplt2. Unlike the other waves, Draw does not
            // test IsOver first.
            if (isCplt1 && isCplt2) return;

            w0.Draw(CName);
            // The 0.2 delay advances only on frames where w13's TimeChk is true.
            if (w0.w13.TimeChk) isCplt1 = Delay1.Update(Cfg.ItvPlus);

            IsCplt.Chk(ref isCplt2, w0.IsOver);
        }
    }
}
