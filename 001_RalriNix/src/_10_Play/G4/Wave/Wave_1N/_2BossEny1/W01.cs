/*
 * Runs a wave of 两颗分叉 enemies that enter one by one in a fixed chain. Init places each enemy with
 * a start point pBg, an end point edPos and a float factor, passed through the shared pBg and
 * edPos fields. Draw always draws w02 and starts each following enemy once its predecessor has
 * used 85 percent of its NextLmt. The chain ends at w11: passing w11's threshold sets isCplt1, and
 * once isCplt1 and isCplt2 both hold, Draw stops right after BaseDraw.
 */
using RalriNix._00_Hlp;
using RalriNix._06_Eny;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_1N._2BossEny1
{
    public class W01 : WaveBase
    {
        /// <summary>
        /// timePrm turns each enemy's NextLmt into the elapsed time its successor waits for; with
        /// 0.85 and a NextLmt of 2.0, the next enemy starts once ElpsTime passes 1.7.
        /// </summary>
        const float timePrm = 0.85f;
        const float XPrm = 100;
        private _06_Eny._3C.G1.两颗分叉.EN w02 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w03 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w04 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w05 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w06 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w07 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w08 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w09 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w10 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w11 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w12 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w13 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w14 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w15 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w16 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w17 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w18 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w19 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w20 = new _06_Eny._3C.G1.两颗分叉.EN();
        private _06_Eny._3C.G1.两颗分叉.EN w21 = new _06_Eny._3C.G1.两颗分叉.EN();

        public W01()
        {
            CName = "12.";
        }

        public void Init()
        {
            // The sub-steps run in order after BaseInit; each enemy's Init receives the pBg and
            // edPos values set just before it.
            BaseInit(); Init_Sub1(); Init_Sub2(); Init_Sub3(); Init_Sub4();
        }

        void Init_Sub1()
        {
            // Vector2 is a struct passed by value, so overwriting pBg and edPos for the next enemy
            // leaves the values already handed to an earlier Init unchanged.
            pBg = new Vector2(374, -15) * Res.V2;
            edPos = new Vector2(334, 120) * Res.V2;
            // Every enemy gets the same Hp.G4送Pow and Score.S00100; only the positions and the
            // third argument (0.416, 0.13 or 0.325 here) differ.
            w02.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(401, 120) * Res.V2;
            w03.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(371, 120) * Res.V2;
            w04.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;
            edPos = new Vector2(361, 120) * Res.V2;
            w05.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(390, -15) * Res.V2;
            edPos = new Vector2(381, 120) * Res.V2;
            w06.Init(Hp.G4送Pow, pBg, edPos, 0.325f, Score.S00100);

            pBg = new Vector2(200, -15) * Res.V2;
            edPos = new Vector2(240, 120) * Res.V2;
            w07.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(210, -15) * Res.V2;
            edPos = new Vector2(230, 120) * Res.V2;
            w08.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(190, -15) * Res.V2;
            edPos = new Vector2(250, 120) * Res.V2;
            w09.Init(Hp.G4送Pow, pBg, edPos, 0.325f, Score.S00100);
        }

        void Init_Sub2()
        {
            // Init_Sub2 repeats the eight start and end pairs and factors of Init_Sub1, in the
            // same order, for w10 to w17.
            pBg = new Vector2(374, -15) * Res.V2;
            edPos = new Vector2(334, 120) * Res.V2;
            w10.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(401, 120) * Res.V2;
            w11.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(371, 120) * Res.V2;
            w12.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;
            edPos = new Vector2(361, 120) * Res.V2;
            w13.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(390, -15) * Res.V2;
            edPos = new Vector2(381, 120) * Res.V2;
            w14.Init(Hp.G4送Pow, pBg, edPos, 0.325f, Score.S00100);

            pBg = new Vector2(200, -15) * Res.V2;
            edPos = new Vector2(240, 120) * Res.V2;
            w15.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(210, -15) * Res.V2;
            edPos = new Vector2(230, 120) * Res.V2;
            w16.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
            pBg = new Vector2(190, -15) * Res.V2;
            edPos = new Vector2(250, 120) * Res.V2;
            w17.Init(Hp.G4送Pow, pBg, edPos, 0.325f, Score.S00100);
        }

        void Init_Sub3()
        {
            // Init_Sub3 repeats the first four pairs of Init_Sub1 for w18 to w21.
            pBg = new Vector2(374, -15) * Res.V2;
            edPos = new Vector2(334, 120) * Res.V2;
            w18.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(401, 120) * Res.V2;
            w19.Init(Hp.G4送Pow, pBg, edPos, 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;
            edPos = new Vector2(371, 120) * Res.V2;
            w20.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;
            edPos = new Vector2(361, 120) * Res.V2;
            w21.Init(Hp.G4送Pow, pBg, edPos, 0.13f, Score.S00100);
        }
        void Init_Sub4()
        {
        }

        public void Draw()
        {
            BaseDraw();
            // When both completion flags are set the wave draws nothing further; until then the
            // chain below runs every frame.
            if (isCplt1 && isCplt2) return;

            // w02 heads the chain and is drawn with no condition; ids are CName plus a two-digit
            // suffix, from "12.02" to "12.11".
            w02.Draw(CName + "02");
            // Each line tests the enemy drawn just before and returns at the first one still below
            // its threshold, so nothing later in the chain, including the isCplt2 check, runs that
            // frame.
            if (w02.ElpsTime > w02.NextLmt * timePrm) w03.Draw(CName + "03"); else return;
            if (w03.ElpsTime > w03.NextLmt * timePrm) w04.Draw(CName + "04"); else return;
            if (w04.ElpsTime > w04.NextLmt * timePrm) w05.Draw(CName + "05"); else return;
            if (w05.ElpsTime > w05.NextLmt * timePrm) w06.Draw(CName + "06"); else return;
            if (w06.ElpsTime > w06.NextLmt * timePrm) w07.Draw(CName + "07"); else return;
            if (w07.ElpsTime > w07.NextLmt * timePrm) w08.Draw(CName + "08"); else return;
            if (w08.ElpsTime > w08.NextLmt * timePrm) w09.Draw(CName + "09"); else return;
            if (w09.ElpsTime > w09.NextLmt * timePrm) w10.Draw(CName + "10"); else return;
            if (w10.ElpsTime > w10.NextLmt * timePrm) w11.Draw(CName + "11"); else return;
            // isCplt1 is set only after w11 passes its own threshold, which is reached only when
            // every earlier step in the chain has passed in the same frame.
            if (w11.ElpsTime > w11.NextLmt * timePrm) isCplt1 = true; else return;

            // isCplt2 is checked against w02 to w11, the enemies this chain draws.
            IsCplt.Chk(ref isCplt2, w02.IsOver && w03.IsOver, w04.IsOver, w05.IsOver, w06.IsOver, w07.IsOver, w08.IsOver, w09.IsOver, w10.IsOver, w11.IsOver);
        }
    }
}
