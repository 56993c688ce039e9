/*
 * Runs a wave of two enemies, w001_1 and w001_2, the second drawn only once the first reports
 * TimeChk; isCplt1 follows w001_2's TimeChk, isCplt2 both IsOver flags, and once both hold Draw
 * stops after BaseDraw.
 */
using RalriNix._00_Hlp;
using RalriNix._06_Eny;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._2BossEny1
{
    public class W02 : WaveBase
    {
        private _06_Eny._3C.G1._02左上左下右下_自机狙.EN w001_1 = new _06_Eny._3C.G1._02左上左下右下_自机狙.EN(3);

        private _06_Eny._3C.G1._02右上右下左下_自机狙.EN w001_2 = new _06_Eny._3C.G1._02右上右下左下_自机狙.EN(3);

        public W02()
        {
            CName = "12.";
        }

        public void Init()
        {
            BaseInit();
            w001_1.Init(0.13f, new Vector2(90, 0) * Res.V2);
            // The second enemy takes 0.13 × 15.5 = 2.015 as its first argument and the mirrored
            // offset of -90.
            w001_2.Init(0.13f * 15.5f, new Vector2(-90, 0) * Res.V2);
        }

        public void Draw()
        {
            BaseDraw();
            if (false == isCplt1 || false == isCplt2)
            {
                w001_1.Draw(CName + "01");
                if (w001_1.TimeChk) w001_2.Draw(CName + "02"); else return;
                if (w001_2.TimeChk) isCplt1 = true;

                IsCplt.Chk(ref isCplt2, w001_1.IsOver, w001_2.IsOver);
            }
        }
    }
}
