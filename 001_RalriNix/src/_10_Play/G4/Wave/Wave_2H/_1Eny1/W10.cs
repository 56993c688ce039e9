/*
 * Drives a wave built from hp alone; score is used only to size the combo tracker. Draw has no
 * IsOver check: BaseDraw runs every frame, and the wave stops being drawn once both isCplt1 and
 * isCplt2 are true.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp.Score;
using AldeRen;
using PathSys;

using Wav = RalriNix._07_Wave.G4.奇偶32;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1
{
    public class W10 : WaveBase
    {
        Wav w0;
        Combo_In_Wave cb0;

        public bool IsFirstBegin { get { return w0.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w0.IsFirstEnd; } }
        public bool IsLastBegin { get { return w0.IsLastBegin; } }
        public bool IsLastEnd { get { return w0.IsLastEnd; } }

        public W10(float _hp, int _score)
        {
            CName = "6.";
            w0 = new Wav(_hp);
            cb0 = new Combo_In_Wave(_score, w0.EnyCount);
        }

        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(1.2f);
            Delay1.Init();
            IsNext = new bool[w0.EnyCount];
            w0.Init();
            cb0.Init();
        }

        public void Draw()
        {
            BaseDraw();
            if (isCplt1 && isCplt2) return;
            w0.Draw(CName);
            // Delay1 advances only on frames where TimeCheck_Last is true, but isCplt2 is
            // rechecked on every frame that reaches this point.
            if (w0.TimeCheck_Last == true) isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2, w0.IsLastEnd);
        }
    }
}
