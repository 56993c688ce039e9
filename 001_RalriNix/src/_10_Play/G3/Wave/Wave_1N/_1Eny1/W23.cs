/*
 * Pairs one lead enemy with three followers that are drawn from the lead's current position. Draw
 * stops once both completion flags are set. The lead's time check drives the 0.2 delay. Completion
 * needs the lead and the first follower to report IsOver.
 */
using RalriNix._00_Hlp;
using RalriNix._07_Wave.G3;
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    public class W23 : WaveBase
    {
        public bool IsFirstBegin { get { return w主.IsFirstBegin; } }

        public bool IsFirstEnd { get { return w主.IsFirstEnd; } }
        public bool IsLastBegin { get { return w主.IsLastBegin; } }
        public bool IsLastEnd { get { return w主.IsLastEnd; } }

        /// <summary>
        /// The follower radius is 50 scaled by Res.W.
        /// </summary>
        float r = 50f * Res.W;
        /// <summary>
        /// The start position is multiplied component by component by Res.V2, so (-120, -120)
        /// scales on each axis separately.
        /// </summary>
        Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        _01一个左上出现 w主;
        _09_1逆 w从3个;
        
        public W23(float _hp, Vector2 _spd, float _prm, int _score) {
            CName = "4.";

            w主 = new _01一个左上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            w主.Init();
            w从3个.Init();
        }
        public void Draw()
        {
            BaseDraw();
            if (isCplt1 && isCplt2) return;

            w主.Draw(CName);
            // The followers read the lead's RealPos after w主.Draw has already run in the same
            // frame.
            w从3个.Draw(CName, w主.w0.ctrl.init.path.RealPos);

            if (w主.w0.TimeChk) isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Of the three followers, only w0's IsOver takes part in this check.
            IsCplt.Chk(ref isCplt2, w主.w0.IsOver, w从3个.w0.IsOver);
        }
    }
}
