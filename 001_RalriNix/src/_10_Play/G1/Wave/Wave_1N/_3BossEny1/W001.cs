/*
 * Runs a chain of enemies of the 两颗分叉 kind and forwards the _isBossHp0 flag to each enemy's Draw.
 * Init places twenty enemies through three helper methods, each given the G1送Pow HP and the S00100
 * score. Draw does not use IsNext: w02 is always drawn, and each later enemy up to w11 is drawn
 * only once the previous one's ElpsTime exceeds timePrm times its NextLmt. Draw returns as soon as
 * one enemy has not. Completion is recorded directly in isCplt1 and isCplt2, and once both are
 * true Draw stops right after BaseDraw.
 */
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.两颗分叉;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._3BossEny1
{
    public class W001 : WaveBase
    {
        /// <summary>
        /// This is the fraction of an enemy's NextLmt its ElpsTime must exceed before the next
        /// enemy starts drawing. With a NextLmt of 2, the next enemy starts once ElpsTime passes
        /// 1.7, and lowering the fraction brings later enemies in sooner.
        /// </summary>
        const float timePrm = 0.85f;

        EN w02 = new EN();
        EN w03 = new EN();
        EN w04 = new EN();
        EN w05 = new EN();
        EN w06 = new EN();
        EN w07 = new EN();
        EN w08 = new EN();
        EN w09 = new EN();

        EN w10 = new EN();
        EN w11 = new EN();
        EN w12 = new EN();
        EN w13 = new EN();
        EN w14 = new EN();
        EN w15 = new EN();
        EN w16 = new EN();
        EN w17 = new EN();

        EN w18 = new EN();
        EN w19 = new EN();
        EN w20 = new EN();
        EN w21 = new EN();



        const float XPrm = 100;
        public W001()
        {
            // Names are built as CName plus a suffix, so w02 is drawn as "12.2"; W002 uses the
            // same prefix.
            CName = "12.";
        }

        public void Init()
        {
            // Only BaseInit and the placements run here; completion is tracked through isCplt1 and
            // isCplt2 in Draw.
            BaseInit();

            Init_Sub1();
            Init_Sub2();
            Init_Sub3();
        }

        /// <summary>
        /// All entries start at y -15, above the visible top, and stop at y 120. Every point is
        /// scaled by AldeRen.Res.V2.
        /// </summary>
        void Init_Sub1()
        {
            pBg = new Vector2(374, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 120) * AldeRen.Res.V2;
            // The fourth argument is 0.13 scaled per enemy: 0.13 × 3.2 = 0.416 for w02 and w03,
            // 0.13 for w04, w05, w07 and w08, and 0.13 × 2.5 = 0.325 for w06 and w09.
            w02.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(401, 120) * AldeRen.Res.V2;
            w03.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(371, 120) * AldeRen.Res.V2;
            w04.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(410, -15) * AldeRen.Res.V2;
            edPos = new Vector2(361, 120) * AldeRen.Res.V2;
            w05.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(390, -15) * AldeRen.Res.V2;
            edPos = new Vector2(381, 120) * AldeRen.Res.V2;
            w06.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 2.5f, AldeRen.Score.S00100);

            // w07 to w09 form a left group that starts between x 190 and 210 and stops between x
            // 230 and 250. w02 to w06 start between x 374 and 410.
            pBg = new Vector2(200, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, 120) * AldeRen.Res.V2;
            w07.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(210, -15) * AldeRen.Res.V2;
            edPos = new Vector2(230, 120) * AldeRen.Res.V2;
            w08.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(190, -15) * AldeRen.Res.V2;
            edPos = new Vector2(250, 120) * AldeRen.Res.V2;
            w09.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 2.5f, AldeRen.Score.S00100);
        }
        /// <summary>
        /// This repeats Init_Sub1's positions and factors exactly for w10 to w17, so w10 matches
        /// w02 and w17 matches w09.
        /// </summary>
        void Init_Sub2()
        {
            pBg = new Vector2(374, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 120) * AldeRen.Res.V2;
            w10.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(401, 120) * AldeRen.Res.V2;
            w11.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(371, 120) * AldeRen.Res.V2;
            w12.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(410, -15) * AldeRen.Res.V2;
            edPos = new Vector2(361, 120) * AldeRen.Res.V2;
            w13.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(390, -15) * AldeRen.Res.V2;
            edPos = new Vector2(381, 120) * AldeRen.Res.V2;
            w14.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 2.5f, AldeRen.Score.S00100);

            pBg = new Vector2(200, -15) * AldeRen.Res.V2;
            edPos = new Vector2(240, 120) * AldeRen.Res.V2;
            w15.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(210, -15) * AldeRen.Res.V2;
            edPos = new Vector2(230, 120) * AldeRen.Res.V2;
            w16.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(190, -15) * AldeRen.Res.V2;
            edPos = new Vector2(250, 120) * AldeRen.Res.V2;
            w17.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 2.5f, AldeRen.Score.S00100);
        }
        /// <summary>
        /// This repeats Init_Sub1's first four placements for w18 to w21.
        /// </summary>
        void Init_Sub3()
        {
            pBg = new Vector2(374, -15) * AldeRen.Res.V2;
            edPos = new Vector2(334, 120) * AldeRen.Res.V2;
            w18.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(401, 120) * AldeRen.Res.V2;
            w19.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 3.2f, AldeRen.Score.S00100);

            pBg = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos = new Vector2(371, 120) * AldeRen.Res.V2;
            w20.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);

            pBg = new Vector2(410, -15) * AldeRen.Res.V2;
            edPos = new Vector2(361, 120) * AldeRen.Res.V2;
            w21.Init(AldeRen.Hp.G1送Pow, pBg, edPos, 0.13f * 1, AldeRen.Score.S00100);
        }


        public void Draw(bool _isBossHp0)
        {
            BaseDraw();


            // Once both flags are set, no enemy is drawn any more, though BaseDraw above still
            // runs on every call.
            if (isCplt1 && isCplt2) return;

                // w02 is the only enemy drawn without a condition, on every call until completion.
                w02.Draw(CName + "2", _isBossHp0);
            // Each enemy is gated on the one before it, so w03 to w11 appear in a fixed order. The
            // first enemy still under its threshold ends the call and skips the completion check
            // below.
            if (w02.ElpsTime > w02.NextLmt * timePrm)
                w03.Draw(CName + "3", _isBossHp0);
            else return;

            if (w03.ElpsTime > w03.NextLmt * timePrm)
                w04.Draw(CName + "4", _isBossHp0);
            else return;

            if (w04.ElpsTime > w04.NextLmt * timePrm)
                w05.Draw(CName + "5", _isBossHp0);
            else return;

            if (w05.ElpsTime > w05.NextLmt * timePrm)
                w06.Draw(CName + "6", _isBossHp0);
            else return;

            if (w06.ElpsTime > w06.NextLmt * timePrm)
                w07.Draw(CName + "7", _isBossHp0);
            else return;

            if (w07.ElpsTime > w07.NextLmt * timePrm)
                w08.Draw(CName + "8", _isBossHp0);
            else return;

            if (w08.ElpsTime > w08.NextLmt * timePrm)
                w09.Draw(CName + "9", _isBossHp0);
            else return;

            if (w09.ElpsTime > w09.NextLmt * timePrm)
                w10.Draw(CName + "10", _isBossHp0);
            else return;

            if (w10.ElpsTime > w10.NextLmt * timePrm)
                w11.Draw(CName + "11", _isBossHp0);
            else return;

            // isCplt1 becomes true once w11 passes its own threshold.
            if (w11.ElpsTime > w11.NextLmt * timePrm)
                isCplt1 = true;

            // This is reached only once w11 is being drawn. w02 and w03 are combined into one
            // argument, so both must be over for it to count, while w04 to w11 are passed singly.
            AldeRen.IsCplt.Chk(ref isCplt2,  
                       w02.IsOver && w03.IsOver,
                       w04.IsOver,
                       w05.IsOver,
                       w06.IsOver,
                       w07.IsOver,
                       w08.IsOver,
                       w09.IsOver,
                       w10.IsOver,
                       w11.IsOver);
        }

    }
}
