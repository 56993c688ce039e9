/*
 * Runs one composite formation with no IsNext slots. Each Draw call runs BaseDraw and, until both
 * isCplt1 and isCplt2 are set, draws w0 under the label 4., advances Delay1 while w0.w13's time
 * check holds, and refreshes isCplt2 from w0.IsOver.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._07_Wave.G3.PTP;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W22 : WaveBase
    {
        private _04向下折返三段 w0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W22(float _hp, Vector2 _spd, float _prm)
        {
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
            // Once both flags are set, the formation is no longer drawn or updated, but BaseDraw
            // still runs on every call.
            if (isCplt1 && isCplt2) { return; }

            w0.Draw(CName);
            if (w0.w13.TimeChk) { isCplt1 = Delay1.Update(Cfg.ItvPlus); }
            IsCplt.Chk(ref isCplt2, w0.IsOver);
        }
    }
}
