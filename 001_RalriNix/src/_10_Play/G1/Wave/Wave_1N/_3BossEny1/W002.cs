/*
 * Runs two enemies in sequence and passes the _isBossHp0 flag to both. The second is drawn once
 * the first reports TimeChk, and drawing stops once both completion flags are set.
 */
using RalriNix._00_Hlp;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._3BossEny1
{
    public class W002 : WaveBase
    {
        RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN w001_1 = new RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN(3);
        RalriNix._06_Eny._3C.G1._02右上右下左下_自机狙.EN w001_2 = new RalriNix._06_Eny._3C.G1._02右上右下左下_自机狙.EN(3);

        public W002()
        {
            CName = "12.";
        }

        public void Init()
        {
            BaseInit();
            w001_1.Init(0.13f, new Microsoft.Xna.Framework.Vector2(90, 0) * AldeRen.Res.V2);
            // The second enemy gets 0.13 × 15.5 = 2.015 and the offset (−90, 0), mirroring the
            // first enemy's (90, 0).
            w001_2.Init(0.13f * 15.5f, new Microsoft.Xna.Framework.Vector2(-90, 0) * AldeRen.Res.V2);
        }

        public void Draw(bool _isBossHp0)
        {
            BaseDraw();

            if (isCplt1 && isCplt2) return;

            w001_1.Draw(CName + "01", _isBossHp0);


            if (w001_1.TimeChk)
                w001_2.Draw(CName + "02", _isBossHp0);
            else return;

            // isCplt1 follows w001_2's TimeChk, while isCplt2 needs both enemies over.
            if (w001_2.TimeChk)
                isCplt1 = true;

            AldeRen.IsCplt.Chk(ref isCplt2, w001_1.IsOver, w001_2.IsOver);
        }
    }
}
