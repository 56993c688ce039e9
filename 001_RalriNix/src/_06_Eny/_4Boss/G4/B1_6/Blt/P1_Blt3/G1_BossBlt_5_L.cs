/*
 * Runs a boss bullet pattern of 39 emitters, each a G1_BossBlt_4_L_BltModel with 32 bullet slots,
 * all fired from the position passed in on each frame. Init resets a shared release timer, marks
 * every slot with X == 9999 and gives each emitter its own starting index into the
 * AldeRen.Cir.c3600 tables. On each frame, Draw_Eny or Draw_Boss advances the timer and releases
 * slot i of every emitter once the timer passes i * itv. For each released slot, MovBlt launches,
 * moves, draws and collision-checks it, then RoTimeCheck turns that emitter's aim index. A slot
 * keeps the direction it launched with, so slots launched later leave at a turned angle, and the
 * frame methods rely on the marks and start indices that Init writes.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3
{
    /// <summary>
    /// AⅤ阶段-密弹幕  速度固定
    /// </summary>
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Release timer shared by all 39 emitters: slot i of every emitter starts moving once this
        /// exceeds i * itv. Init zeroes it, Draw_Eny adds ten times AldeRen.MovTimeHlp.TElps, and
        /// Draw_Boss adds ten times Cfg.ItvPlus / AldeRen.Res.W.
        /// </summary>
        public float fTimes;
        /// <summary>
        /// Slots per emitter; it sizes both each model and each IsStorm array, so index i in one
        /// matches index i in the other.
        /// </summary>
        const int BNum = 32;
        /// <summary>
        /// Emitters m01 to m39 are separate fields, each paired with IsStorm01 to IsStorm39, so
        /// adding or removing one means editing the field list, Init and both frame methods
        /// together.
        /// </summary>
        public G1_BossBlt_4_L_BltModel m01 = new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// Gates slot i of the matching emitter: while an entry is true, the frame methods neither
        /// move nor draw that slot, nor turn the emitter for it. Init replaces every one of these
        /// arrays with a fresh all-false array.
        /// </summary>
        public bool[] IsStorm01 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m16 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm16 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m17 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm17 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m18 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm18 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m19 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm19 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m20 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm20 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m21 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm21 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m22 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm22 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m23 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm23 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m24 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm24 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m25 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm25 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m26 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm26 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m27 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm27 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m28 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm28 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m29 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm29 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m30 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm30 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m31 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm31 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m32 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm32 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m33 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm33 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m34 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm34 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m35 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm35 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m36 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm36 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m37 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm37 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m38 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm38 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel m39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        /// <summary>
        /// Timer gap between successive slots. With fTimes at 0.5, slots 0, 1 and 2 pass (0.5 &gt;
        /// 0, 0.22, 0.44), and slot 3 does not (0.5 is not above 0.66).
        /// </summary>
        const float itv = 0.22f;
        /// <summary>
        /// Multiplied by Cfg.ItvPlus / AldeRen.Res.W and added to an emitter's fRoTimes once for
        /// each slot it processes in a frame.
        /// </summary>
        const float roSpd = 130f;             //旋转速度
        /// <summary>
        /// Bullet step scale, computed once when the instance is built, so a later change to
        /// AldeRen.Res.W does not alter it; MovBlt multiplies it by Cfg.ItvPlus and the direction
        /// table entry.
        /// </summary>
        float spd = 800f * AldeRen.Res.W;

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The release test is strictly greater-than, so with the timer at 0 not even slot 0
            // passes until the timer rises.
            fTimes = 0;
            // Start aim indices come in 13 groups of three, from 2399 for m34 down to 1179 for
            // m33. Within a group they step down by 10 and between groups by 100, with m34 to m39
            // taking the two highest groups and m01 to m33 the rest.
            m34.fRoTimes = 2399;
            m35.fRoTimes = 2389;
            m36.fRoTimes = 2379;
            m37.fRoTimes = 2299;
            m38.fRoTimes = 2289;
            m39.fRoTimes = 2279;
            m01.fRoTimes = 2199;
            m02.fRoTimes = 2189;
            m03.fRoTimes = 2179;
            m04.fRoTimes = 2099;
            m05.fRoTimes = 2089;
            m06.fRoTimes = 2079;
            m07.fRoTimes = 1999;
            m08.fRoTimes = 1989;
            m09.fRoTimes = 1979;
            m10.fRoTimes = 1899;
            m11.fRoTimes = 1889;
            m12.fRoTimes = 1879;
            m13.fRoTimes = 1799;
            m14.fRoTimes = 1789;
            m15.fRoTimes = 1779;
            m16.fRoTimes = 1699;
            m17.fRoTimes = 1689;
            m18.fRoTimes = 1679;
            m19.fRoTimes = 1599;
            m20.fRoTimes = 1589;
            m21.fRoTimes = 1579;
            m22.fRoTimes = 1499;
            m23.fRoTimes = 1489;
            m24.fRoTimes = 1479;
            m25.fRoTimes = 1399;
            m26.fRoTimes = 1389;
            m27.fRoTimes = 1379;
            m28.fRoTimes = 1299;
            m29.fRoTimes = 1289;
            m30.fRoTimes = 1279;
            m31.fRoTimes = 1199;
            m32.fRoTimes = 1189;
            m33.fRoTimes = 1179;
            // 9999 in Pos.X marks a slot as not yet launched, and MovBlt places such a slot at the
            // cast position on its first processed frame. Within this class only Init writes the
            // mark, so each slot launches once per Init.
            for (int i = 0; i < BNum; i++)
            {
                m01.Pos[i].X = 9999;
                m02.Pos[i].X = 9999;
                m03.Pos[i].X = 9999;
                m04.Pos[i].X = 9999;
                m05.Pos[i].X = 9999;
                m06.Pos[i].X = 9999;
                m07.Pos[i].X = 9999;
                m08.Pos[i].X = 9999;
                m09.Pos[i].X = 9999;
                m10.Pos[i].X = 9999;
                m11.Pos[i].X = 9999;
                m12.Pos[i].X = 9999;
                m13.Pos[i].X = 9999;
                m14.Pos[i].X = 9999;
                m15.Pos[i].X = 9999;
                m16.Pos[i].X = 9999;
                m17.Pos[i].X = 9999;
                m18.Pos[i].X = 9999;
                m19.Pos[i].X = 9999;
                m20.Pos[i].X = 9999;
                m21.Pos[i].X = 9999;
                m22.Pos[i].X = 9999;
                m23.Pos[i].X = 9999;
                m24.Pos[i].X = 9999;
                m25.Pos[i].X = 9999;
                m26.Pos[i].X = 9999;
                m27.Pos[i].X = 9999;
                m28.Pos[i].X = 9999;
                m29.Pos[i].X = 9999;
                m30.Pos[i].X = 9999;
                m31.Pos[i].X = 9999;
                m32.Pos[i].X = 9999;
                m33.Pos[i].X = 9999;
                m34.Pos[i].X = 9999;
                m35.Pos[i].X = 9999;
                m36.Pos[i].X = 9999;
                m37.Pos[i].X = 9999;
                m38.Pos[i].X = 9999;
                m39.Pos[i].X = 9999;
            }

            // Fresh arrays clear every IsStorm flag. The previous arrays are replaced, so anything
            // still holding a reference to them no longer affects this instance.
            IsStorm01 = new bool[BNum]; IsStorm02 = new bool[BNum]; IsStorm03 = new bool[BNum]; IsStorm04 = new bool[BNum]; IsStorm05 = new bool[BNum]; IsStorm06 = new bool[BNum]; IsStorm07 = new bool[BNum]; IsStorm08 = new bool[BNum]; IsStorm09 = new bool[BNum]; IsStorm10 = new bool[BNum]; 
            IsStorm11 = new bool[BNum]; IsStorm12 = new bool[BNum]; IsStorm13 = new bool[BNum]; IsStorm14 = new bool[BNum]; IsStorm15 = new bool[BNum]; IsStorm16 = new bool[BNum]; IsStorm17 = new bool[BNum]; IsStorm18 = new bool[BNum]; IsStorm19 = new bool[BNum]; IsStorm20 = new bool[BNum]; 
            IsStorm21 = new bool[BNum]; IsStorm22 = new bool[BNum]; IsStorm23 = new bool[BNum]; IsStorm24 = new bool[BNum]; IsStorm25 = new bool[BNum]; IsStorm26 = new bool[BNum]; IsStorm27 = new bool[BNum]; IsStorm28 = new bool[BNum]; IsStorm29 = new bool[BNum]; IsStorm30 = new bool[BNum];
            IsStorm31 = new bool[BNum]; IsStorm32 = new bool[BNum]; IsStorm33 = new bool[BNum]; IsStorm34 = new bool[BNum]; IsStorm35 = new bool[BNum]; IsStorm36 = new bool[BNum]; IsStorm37 = new bool[BNum]; IsStorm38 = new bool[BNum]; IsStorm39 = new bool[BNum];
        }

        /// <param name="_p">cast pos</param>
        /// <param name="_isHp0">TRUE是通关状态</param>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // The timer advances before the release loop, so the first frame with positive elapsed
            // time already releases slot 0.
            fTimes += AldeRen.MovTimeHlp.TElps * 10;
            // The release threshold grows with i, so once one slot fails the test every later slot
            // fails too, and the loop breaks at the first failure.
            for (int i = 0; i < BNum; i++)
            {
                // All emitters share the timer, so slot i of every emitter is released on the same
                // frame.
                if (fTimes > i * itv)
                {
                    // RoTimeCheck runs once per released slot, not once per frame, so an emitter
                    // with five released slots turns its aim index five steps per frame. A slot
                    // launched in this frame reads the index as already turned by the lower slots
                    // processed before it.
                    if (!IsStorm01[i]) { MovBlt(i, _p, m01); RoTimeCheck(m01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, m02); RoTimeCheck(m02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, m03); RoTimeCheck(m03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, m04); RoTimeCheck(m04); }
                    if (!IsStorm05[i]) { MovBlt(i, _p, m05); RoTimeCheck(m05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, m06); RoTimeCheck(m06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, m07); RoTimeCheck(m07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, m08); RoTimeCheck(m08); }
                    if (!IsStorm09[i]) { MovBlt(i, _p, m09); RoTimeCheck(m09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, m10); RoTimeCheck(m10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, m11); RoTimeCheck(m11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, m12); RoTimeCheck(m12); }
                    if (!IsStorm13[i]) { MovBlt(i, _p, m13); RoTimeCheck(m13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, m14); RoTimeCheck(m14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, m15); RoTimeCheck(m15); }
                    if (!IsStorm16[i]) { MovBlt(i, _p, m16); RoTimeCheck(m16); }
                    if (!IsStorm17[i]) { MovBlt(i, _p, m17); RoTimeCheck(m17); }
                    if (!IsStorm18[i]) { MovBlt(i, _p, m18); RoTimeCheck(m18); }
                    if (!IsStorm19[i]) { MovBlt(i, _p, m19); RoTimeCheck(m19); }
                    if (!IsStorm20[i]) { MovBlt(i, _p, m20); RoTimeCheck(m20); }
                    if (!IsStorm21[i]) { MovBlt(i, _p, m21); RoTimeCheck(m21); }
                    if (!IsStorm22[i]) { MovBlt(i, _p, m22); RoTimeCheck(m22); }
                    if (!IsStorm23[i]) { MovBlt(i, _p, m23); RoTimeCheck(m23); }
                    if (!IsStorm24[i]) { MovBlt(i, _p, m24); RoTimeCheck(m24); }
                    if (!IsStorm25[i]) { MovBlt(i, _p, m25); RoTimeCheck(m25); }
                    if (!IsStorm26[i]) { MovBlt(i, _p, m26); RoTimeCheck(m26); }
                    if (!IsStorm27[i]) { MovBlt(i, _p, m27); RoTimeCheck(m27); }
                    if (!IsStorm28[i]) { MovBlt(i, _p, m28); RoTimeCheck(m28); }
                    if (!IsStorm29[i]) { MovBlt(i, _p, m29); RoTimeCheck(m29); }
                    if (!IsStorm30[i]) { MovBlt(i, _p, m30); RoTimeCheck(m30); }
                    if (!IsStorm31[i]) { MovBlt(i, _p, m31); RoTimeCheck(m31); }
                    if (!IsStorm32[i]) { MovBlt(i, _p, m32); RoTimeCheck(m32); }
                    if (!IsStorm33[i]) { MovBlt(i, _p, m33); RoTimeCheck(m33); }
                    if (!IsStorm34[i]) { MovBlt(i, _p, m34); RoTimeCheck(m34); }
                    if (!IsStorm35[i]) { MovBlt(i, _p, m35); RoTimeCheck(m35); }
                    if (!IsStorm36[i]) { MovBlt(i, _p, m36); RoTimeCheck(m36); }
                    if (!IsStorm37[i]) { MovBlt(i, _p, m37); RoTimeCheck(m37); }
                    if (!IsStorm38[i]) { MovBlt(i, _p, m38); RoTimeCheck(m38); }
                    if (!IsStorm39[i]) { MovBlt(i, _p, m39); RoTimeCheck(m39); }
                }
                else
                {
                    break;
                }
            }
        }

        /// <param name="_p">cast pos</param>
        /// <param name="_isHp0">TRUE是通关状态</param>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // The timer freezes while _isHp0 is true. No new slots release then, but slots already
            // released keep moving, drawing and turning their emitters. Unlike Draw_Eny, the step
            // here comes from Cfg.ItvPlus rather than elapsed time.
            if (!_isHp0) fTimes += Cfg.ItvPlus/AldeRen.Res.W * 10;
            for (int i = 0; i < BNum; i++)
            {
                // Same release test and per-slot update as Draw_Eny, so a change to one loop has
                // to be copied to the other.
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i]) { MovBlt(i, _p, m01); RoTimeCheck(m01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, m02); RoTimeCheck(m02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, m03); RoTimeCheck(m03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, m04); RoTimeCheck(m04); }
                    if (!IsStorm05[i]) { MovBlt(i, _p, m05); RoTimeCheck(m05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, m06); RoTimeCheck(m06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, m07); RoTimeCheck(m07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, m08); RoTimeCheck(m08); }
                    if (!IsStorm09[i]) { MovBlt(i, _p, m09); RoTimeCheck(m09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, m10); RoTimeCheck(m10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, m11); RoTimeCheck(m11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, m12); RoTimeCheck(m12); }
                    if (!IsStorm13[i]) { MovBlt(i, _p, m13); RoTimeCheck(m13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, m14); RoTimeCheck(m14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, m15); RoTimeCheck(m15); }
                    if (!IsStorm16[i]) { MovBlt(i, _p, m16); RoTimeCheck(m16); }
                    if (!IsStorm17[i]) { MovBlt(i, _p, m17); RoTimeCheck(m17); }
                    if (!IsStorm18[i]) { MovBlt(i, _p, m18); RoTimeCheck(m18); }
                    if (!IsStorm19[i]) { MovBlt(i, _p, m19); RoTimeCheck(m19); }
                    if (!IsStorm20[i]) { MovBlt(i, _p, m20); RoTimeCheck(m20); }
                    if (!IsStorm21[i]) { MovBlt(i, _p, m21); RoTimeCheck(m21); }
                    if (!IsStorm22[i]) { MovBlt(i, _p, m22); RoTimeCheck(m22); }
                    if (!IsStorm23[i]) { MovBlt(i, _p, m23); RoTimeCheck(m23); }
                    if (!IsStorm24[i]) { MovBlt(i, _p, m24); RoTimeCheck(m24); }
                    if (!IsStorm25[i]) { MovBlt(i, _p, m25); RoTimeCheck(m25); }
                    if (!IsStorm26[i]) { MovBlt(i, _p, m26); RoTimeCheck(m26); }
                    if (!IsStorm27[i]) { MovBlt(i, _p, m27); RoTimeCheck(m27); }
                    if (!IsStorm28[i]) { MovBlt(i, _p, m28); RoTimeCheck(m28); }
                    if (!IsStorm29[i]) { MovBlt(i, _p, m29); RoTimeCheck(m29); }
                    if (!IsStorm30[i]) { MovBlt(i, _p, m30); RoTimeCheck(m30); }
                    if (!IsStorm31[i]) { MovBlt(i, _p, m31); RoTimeCheck(m31); }
                    if (!IsStorm32[i]) { MovBlt(i, _p, m32); RoTimeCheck(m32); }
                    if (!IsStorm33[i]) { MovBlt(i, _p, m33); RoTimeCheck(m33); }
                    if (!IsStorm34[i]) { MovBlt(i, _p, m34); RoTimeCheck(m34); }
                    if (!IsStorm35[i]) { MovBlt(i, _p, m35); RoTimeCheck(m35); }
                    if (!IsStorm36[i]) { MovBlt(i, _p, m36); RoTimeCheck(m36); }
                    if (!IsStorm37[i]) { MovBlt(i, _p, m37); RoTimeCheck(m37); }
                    if (!IsStorm38[i]) { MovBlt(i, _p, m38); RoTimeCheck(m38); }
                    if (!IsStorm39[i]) { MovBlt(i, _p, m39); RoTimeCheck(m39); }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Advances slot i of emitter _m by one frame: it launches the slot if it still carries the
        /// 9999 mark, steps it along its stored direction, draws it, and passes its position to the
        /// collision check.
        /// </summary>
        void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            // An exact compare against the mark means a slot is launched only on a frame when it
            // still carries it.
            if (_m.Pos[i].X == 9999)
            {
                // On launch, the slot moves to the cast position and gets its draw rotation from
                // the emitter's current aim index, with c0360.ro[90] added and the sum negated.
                // The (int) cast truncates the float index, so 1199.7 reads entry 1199.
                _m.Pos[i] = _p; _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                // The direction index is frozen here. Later RoTimeCheck calls change fRoTimes but
                // not this slot's path, so each slot flies in a straight line.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // The step is the direction table entry times Cfg.ItvPlus times spd, with no
            // acceleration term. The launch frame already takes one step away from _p.
            _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            // The slot is drawn after moving, so the sprite shows the stepped position, and the
            // collision check on the next line uses that same position.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }

        /// <summary>
        /// Turns emitter _m's aim index by roSpd times Cfg.ItvPlus / AldeRen.Res.W; the frame
        /// methods call it once per processed slot.
        /// </summary>
        void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes += Cfg.ItvPlus/AldeRen.Res.W * roSpd;
            // Resetting to 0 drops the overshoot: 3598 plus a step of 3 gives 3601, which becomes
            // 0. Values of 3599 or less are kept, so (int)fRoTimes, as read in MovBlt, stays
            // between 0 and 3599.
            if (_m.fRoTimes > 3599f) _m.fRoTimes = 0;
        }
    }
}
