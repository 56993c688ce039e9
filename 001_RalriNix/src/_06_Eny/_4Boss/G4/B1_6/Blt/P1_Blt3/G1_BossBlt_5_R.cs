/*
 * Fires a one-shot spray of straight-moving diamond bullets from 39 emitters, each with 32 slots,
 * all spawned at the caller's position. Init gives the emitters staggered starting direction
 * indices in groups of three: 10 apart within a group and 100 apart between groups. Init also
 * marks every slot unspawned with X = 9999 and clears all IsStorm flags. Each Draw_Eny or
 * Draw_Boss call advances the shared timer fTimes. Once the timer passes i × 0.22, slot i of every
 * emitter whose IsStorm flag is false is spawned or moved. MovBlt moves, draws and hit-checks a
 * slot, while RoTimeCheck lowers the emitter's direction index for slots that spawn later.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3
{
    public class G1_BossBlt_5_R
    {
        /// <summary>
        /// This is computed once at construction from Res.W, and later changes to Res.W do not
        /// update it. On each call a bullet moves by a table component × ItvPlus × spd.
        /// </summary>
        float spd = 800 * Res.W;

        float fTimes; //1次性子弹 计时
        const int BNum = 32; //子弹数量
        /// <summary>
        /// Slot i starts once fTimes exceeds i × 0.22, so slot 31 waits until fTimes passes 6.82.
        /// </summary>
        const float itv = 0.22f; //子弹之间的间隔

        /// <summary>
        /// This amount, multiplied by ItvPlus / Res.W, is subtracted from an emitter's fRoTimes on
        /// each RoTimeCheck call.
        /// </summary>
        const float roSpd = 130;

        /// <summary>
        /// Each ModelNN pairs with the IsStormNN of the same number, and slot i of the model is
        /// handled only while IsStormNN[i] is false. This class itself only ever sets those flags
        /// back to false, in Init.
        /// </summary>
        public G1_BossBlt_4_L_BltModel Model01 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm01 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model16 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm16 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model17 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm17 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model18 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm18 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model19 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm19 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model20 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm20 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model21 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm21 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model22 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm22 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model23 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm23 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model24 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm24 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model25 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm25 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model26 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm26 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model27 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm27 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model28 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm28 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model29 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm29 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model30 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm30 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model31 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm31 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model32 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm32 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model33 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm33 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model34 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm34 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model35 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm35 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model36 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm36 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model37 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm37 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model38 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm38 = new bool[BNum];

        public G1_BossBlt_4_L_BltModel Model39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        public G1_BossBlt_5_R()
        {
        }

        /// <summary>
        /// Init must run before drawing. Without it, Pos X is 0 rather than 9999, so MovBlt would
        /// never take its spawn step and every emitter would start from index 0.
        /// </summary>
        public void Init()
        {
            // Restarts the volley timer, so slot 0 waits for the next positive increment.
            fTimes = 0;

            // These are the starting direction indices. Within each group of three the models are
            // 10 apart, and each group sits 100 below the next. They run from 1201 for Model34 up
            // to 2421 for Model33, giving 13 groups across the 39 models. All values lie inside
            // the 0–3599 range that RoTimeCheck keeps.
            Model34.fRoTimes = 1201;
            Model35.fRoTimes = 1211;
            Model36.fRoTimes = 1221;

            Model37.fRoTimes = 1301;
            Model38.fRoTimes = 1311;
            Model39.fRoTimes = 1321;

            Model01.fRoTimes = 1401;
            Model02.fRoTimes = 1411;
            Model03.fRoTimes = 1421;

            Model04.fRoTimes = 1501;
            Model05.fRoTimes = 1511;
            Model06.fRoTimes = 1521;

            Model07.fRoTimes = 1601;
            Model08.fRoTimes = 1611;
            Model09.fRoTimes = 1621;

            Model10.fRoTimes = 1701;
            Model11.fRoTimes = 1711;
            Model12.fRoTimes = 1721;

            Model13.fRoTimes = 1801;
            Model14.fRoTimes = 1811;
            Model15.fRoTimes = 1821;

            Model16.fRoTimes = 1901;
            Model17.fRoTimes = 1911;
            Model18.fRoTimes = 1921;

            Model19.fRoTimes = 2001;
            Model20.fRoTimes = 2011;
            Model21.fRoTimes = 2021;

            Model22.fRoTimes = 2101;
            Model23.fRoTimes = 2111;
            Model24.fRoTimes = 2121;

            Model25.fRoTimes = 2201;
            Model26.fRoTimes = 2211;
            Model27.fRoTimes = 2221;

            Model28.fRoTimes = 2301;
            Model29.fRoTimes = 2311;
            Model30.fRoTimes = 2321;

            // Models 31–33 start highest, at 2401–2421. Because fRoTimes only falls until it
            // wraps, each emitter's index sweeps downward from its start.
            Model31.fRoTimes = 2401;
            Model32.fRoTimes = 2411;
            Model33.fRoTimes = 2421;

            // X = 9999 is the unspawned marker that MovBlt tests. Only X is set here, because Y is
            // overwritten at spawn.
            for (int i = 0; i < BNum; i++)
            {
                Model01.Pos[i].X = 9999;
                Model02.Pos[i].X = 9999;
                Model03.Pos[i].X = 9999;
                Model04.Pos[i].X = 9999;
                Model05.Pos[i].X = 9999;
                Model06.Pos[i].X = 9999;
                Model07.Pos[i].X = 9999;
                Model08.Pos[i].X = 9999;
                Model09.Pos[i].X = 9999;
                Model10.Pos[i].X = 9999;
                Model11.Pos[i].X = 9999;
                Model12.Pos[i].X = 9999;
                Model13.Pos[i].X = 9999;
                Model14.Pos[i].X = 9999;
                Model15.Pos[i].X = 9999;
                Model16.Pos[i].X = 9999;
                Model17.Pos[i].X = 9999;
                Model18.Pos[i].X = 9999;
                Model19.Pos[i].X = 9999;
                Model20.Pos[i].X = 9999;
                Model21.Pos[i].X = 9999;
                Model22.Pos[i].X = 9999;
                Model23.Pos[i].X = 9999;
                Model24.Pos[i].X = 9999;
                Model25.Pos[i].X = 9999;
                Model26.Pos[i].X = 9999;
                Model27.Pos[i].X = 9999;
                Model28.Pos[i].X = 9999;
                Model29.Pos[i].X = 9999;
                Model30.Pos[i].X = 9999;
                Model31.Pos[i].X = 9999;
                Model32.Pos[i].X = 9999;
                Model33.Pos[i].X = 9999;
                Model34.Pos[i].X = 9999;
                Model35.Pos[i].X = 9999;
                Model36.Pos[i].X = 9999;
                Model37.Pos[i].X = 9999;
                Model38.Pos[i].X = 9999;
                Model39.Pos[i].X = 9999;
            }

            // Fresh all-false arrays make every slot of every model eligible again. A reference to
            // an old array held elsewhere no longer affects this instance.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
            IsStorm16 = new bool[BNum];
            IsStorm17 = new bool[BNum];
            IsStorm18 = new bool[BNum];
            IsStorm19 = new bool[BNum];
            IsStorm20 = new bool[BNum];
            IsStorm21 = new bool[BNum];
            IsStorm22 = new bool[BNum];
            IsStorm23 = new bool[BNum];
            IsStorm24 = new bool[BNum];
            IsStorm25 = new bool[BNum];
            IsStorm26 = new bool[BNum];
            IsStorm27 = new bool[BNum];
            IsStorm28 = new bool[BNum];
            IsStorm29 = new bool[BNum];
            IsStorm30 = new bool[BNum];
            IsStorm31 = new bool[BNum];
            IsStorm32 = new bool[BNum];
            IsStorm33 = new bool[BNum];

            IsStorm34 = new bool[BNum];
            IsStorm35 = new bool[BNum];
            IsStorm36 = new bool[BNum];
            IsStorm37 = new bool[BNum];
            IsStorm38 = new bool[BNum];
            IsStorm39 = new bool[BNum];
        }

        public void Draw_Eny(Vector2 _p, bool _isHp0, bool _isOver)
        {
            // In the enemy variant, the timer runs on MovTimeHlp.TElps scaled by 10. It stops when
            // either _isHp0 or _isOver is true, so no new slots start, though slots already
            // started keep moving and drawing.
            if (!_isHp0 && !_isOver) fTimes += MovTimeHlp.TElps * 10;

            // Slot i is handled for all 39 models in the same pass, so the 39 bullets of one slot
            // leave together from the same point.
            for (int i = 0; i < BNum; i++)
            {
                // Example: at fTimes 0.5, slots 0, 1 and 2 run (thresholds 0, 0.22 and 0.44), and
                // slot 3 (0.66) ends the pass.
                if (fTimes > i * itv)
                {
                    // MovBlt must come before RoTimeCheck. A slot spawning this pass then reads
                    // the emitter's index before it is lowered.
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, Model01);
                        // RoTimeCheck runs once per active slot, so with k active slots the
                        // model's fRoTimes drops k times per call. For example, 5 active slots
                        // take 5 × ItvPlus / Res.W × 130 off it.
                        RoTimeCheck(Model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, Model02);
                        RoTimeCheck(Model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, Model03);
                        RoTimeCheck(Model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, Model04);
                        RoTimeCheck(Model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, Model05);
                        RoTimeCheck(Model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, Model06);
                        RoTimeCheck(Model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, Model07);
                        RoTimeCheck(Model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, Model08);
                        RoTimeCheck(Model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, Model09);
                        RoTimeCheck(Model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, Model10);
                        RoTimeCheck(Model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, Model11);
                        RoTimeCheck(Model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, Model12);
                        RoTimeCheck(Model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, Model13);
                        RoTimeCheck(Model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, Model14);
                        RoTimeCheck(Model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, Model15);
                        RoTimeCheck(Model15);
                    }
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, Model16);
                        RoTimeCheck(Model16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, Model17);
                        RoTimeCheck(Model17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, Model18);
                        RoTimeCheck(Model18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, Model19);
                        RoTimeCheck(Model19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, Model20);
                        RoTimeCheck(Model20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, Model21);
                        RoTimeCheck(Model21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, Model22);
                        RoTimeCheck(Model22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, Model23);
                        RoTimeCheck(Model23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, Model24);
                        RoTimeCheck(Model24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, Model25);
                        RoTimeCheck(Model25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, Model26);
                        RoTimeCheck(Model26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, Model27);
                        RoTimeCheck(Model27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, Model28);
                        RoTimeCheck(Model28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, Model29);
                        RoTimeCheck(Model29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, Model30);
                        RoTimeCheck(Model30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, Model31);
                        RoTimeCheck(Model31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, Model32);
                        RoTimeCheck(Model32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, Model33);
                        RoTimeCheck(Model33);
                    }
                    if (!IsStorm34[i])
                    {
                        MovBlt(i, _p, Model34);
                        RoTimeCheck(Model34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, Model35);
                        RoTimeCheck(Model35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, Model36);
                        RoTimeCheck(Model36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, Model37);
                        RoTimeCheck(Model37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, Model38);
                        RoTimeCheck(Model38);
                    }
                    if (!IsStorm39[i])
                    {
                        MovBlt(i, _p, Model39);
                        RoTimeCheck(Model39);
                    }
                }
                else
                {
                    // The thresholds grow with i, so once one slot fails no later slot can pass.
                    // Returning ends the pass for every model at once.
                    return;
                }
            }
        }

        /// <summary>
        /// In the boss variant, the timer follows GameConfig.ItvPlus / Res.W and freezes only on
        /// _isHp0; otherwise the slot loop matches Draw_Eny. Both variants add to the same fTimes,
        /// so Init is what starts either one fresh.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTimes += GameConfig.ItvPlus / Res.W * 10; //单发10倍间隔

            for (int i = 0; i < BNum; i++)
            {
                // Example: if ItvPlus / Res.W is 0.01, each call adds 0.1. Slot 1 (threshold 0.22)
                // first runs on the third call, and slot 31 (6.82) on the 69th.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        // This uses the same MovBlt-then-RoTimeCheck order as Draw_Eny, so a
                        // spawning slot takes the index from before this pass's decrement.
                        MovBlt(i, _p, Model01);
                        RoTimeCheck(Model01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, Model02);
                        RoTimeCheck(Model02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, Model03);
                        RoTimeCheck(Model03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, Model04);
                        RoTimeCheck(Model04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, Model05);
                        RoTimeCheck(Model05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, Model06);
                        RoTimeCheck(Model06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, Model07);
                        RoTimeCheck(Model07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, Model08);
                        RoTimeCheck(Model08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, Model09);
                        RoTimeCheck(Model09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, Model10);
                        RoTimeCheck(Model10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, Model11);
                        RoTimeCheck(Model11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, Model12);
                        RoTimeCheck(Model12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, Model13);
                        RoTimeCheck(Model13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, Model14);
                        RoTimeCheck(Model14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, Model15);
                        RoTimeCheck(Model15);
                    }
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, Model16);
                        RoTimeCheck(Model16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, Model17);
                        RoTimeCheck(Model17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, Model18);
                        RoTimeCheck(Model18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, Model19);
                        RoTimeCheck(Model19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, Model20);
                        RoTimeCheck(Model20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, Model21);
                        RoTimeCheck(Model21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, Model22);
                        RoTimeCheck(Model22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, Model23);
                        RoTimeCheck(Model23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, Model24);
                        RoTimeCheck(Model24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, Model25);
                        RoTimeCheck(Model25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, Model26);
                        RoTimeCheck(Model26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, Model27);
                        RoTimeCheck(Model27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, Model28);
                        RoTimeCheck(Model28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, Model29);
                        RoTimeCheck(Model29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, Model30);
                        RoTimeCheck(Model30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, Model31);
                        RoTimeCheck(Model31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, Model32);
                        RoTimeCheck(Model32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, Model33);
                        RoTimeCheck(Model33);
                    }
                    if (!IsStorm34[i])
                    {
                        MovBlt(i, _p, Model34);
                        RoTimeCheck(Model34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, Model35);
                        RoTimeCheck(Model35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, Model36);
                        RoTimeCheck(Model36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, Model37);
                        RoTimeCheck(Model37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, Model38);
                        RoTimeCheck(Model38);
                    }
                    if (!IsStorm39[i])
                    {
                        MovBlt(i, _p, Model39);
                        RoTimeCheck(Model39);
                    }
                }
                else
                {
                    // As in Draw_Eny, the first unreached threshold ends the whole pass.
                    return;
                }
            }
        }

        /// <summary>
        /// On its first call after Init, spawns slot i of _m. After that it moves the slot in a
        /// straight line along the direction index it captured, draws it and runs the hit check
        /// through _04x04_ForBraver. _m's Pos, fRo and intRo arrays must hold at least BNum
        /// entries.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // In the spawn step, the position becomes _p and the direction index is frozen from
            // the emitter's current fRoTimes, truncated toward zero (1401.7 gives 1401). Later
            // changes to fRoTimes no longer affect this slot.
            if (_m.Pos[i].X == 9999)
            {
                // Assigning _p replaces the 9999 marker, so this branch runs once per slot per
                // Init and a slot never respawns before the next Init.
                _m.Pos[i] = _p;
                // The sprite angle is the negated sum of the c3600 angle at that index and c0360's
                // entry 90. It is computed once at spawn and kept for the bullet's whole flight.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            //Mov
            _m.Pos[i].X += (Cir.c3600.x[_m.intRo[i]] * GameConfig.ItvPlus) * spd;
            // Both axes move by the frozen index's table component, scaled by GameConfig.ItvPlus
            // and spd. The direction never changes after spawn.
            _m.Pos[i].Y += (Cir.c3600.y[_m.intRo[i]] * GameConfig.ItvPlus) * spd;

            // Drawing happens on every call, including the spawn call, so a bullet is visible from
            // the pass in which it starts.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // The hit check uses the position after this call's move.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Lowers the emitter's direction index by ItvPlus / Res.W × 130 and wraps any value below
        /// zero to 3599, discarding the overshoot. For example, 5 with a step of 8 becomes 3599,
        /// not 3597.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= GameConfig.ItvPlus / Res.W * roSpd;
            // Starting values are all below 3600, and the value only decreases or resets to 3599.
            // So (int)fRoTimes in MovBlt stays within 0–3599.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
    }
}
