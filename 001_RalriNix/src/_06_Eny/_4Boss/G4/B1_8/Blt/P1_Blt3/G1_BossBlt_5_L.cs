/*
 * Fires a rotating burst from 39 bullet streams of 32 slots each, all launched from a point the
 * caller passes in every frame. Init sets each stream's starting angle index, marks every slot
 * unlaunched by writing 9999 into its X position, and resets the per-slot skip flags. Each call to
 * Draw_Eny or Draw_Boss advances one shared release timer, and slot i of every stream goes live
 * once that timer passes i times 0.22. For each live slot, MovBlt launches it along its stream's
 * current angle and then moves, draws and collision-checks it. RoTimeCheck then turns that
 * stream's angle, so later slots leave in a new direction.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3
{
    /// <summary>
    /// The 39 streams are separate fields m01 to m39, each paired with the IsStorm array of the
    /// same number; a model and its flag array are indexed by the same slot number.
    /// </summary>
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Release timer shared by all 39 streams. It is zeroed in Init and only grows in the Draw
        /// methods, so slots are released in index order and, once live, stay live until Init runs
        /// again.
        /// </summary>
        public float fTimes;
        /// <summary>
        /// Slot count per stream. It sizes every model and every IsStorm array, so any slot index i
        /// in the Draw loops is valid for all of them.
        /// </summary>
        private const int BNum = 32;
        /// <summary>
        /// Timer spacing between slot releases. Slot i needs fTimes above i * 0.22, so slot 0 goes
        /// out on the first call that makes fTimes positive and slot 31 needs fTimes above 6.82.
        /// </summary>
        private const float itv = 0.22f;
        /// <summary>
        /// Angle steps added to a stream's index for each processed slot, before scaling by the
        /// factor in RoTimeCheck. With a factor of 1, a stream turns 130 of its 3600 steps each
        /// time.
        /// </summary>
        private const float roSpd = 130;
        /// <summary>
        /// Bullet speed is scaled by AldeRen.Res.W, so travel distance follows the horizontal
        /// resolution factor.
        /// </summary>
        private float spd = 800 * AldeRen.Res.W;

        /// <summary>
        /// Each stream model holds a position, a draw rotation and a fixed direction index for
        /// every slot, plus one running angle index, fRoTimes, for the whole stream.
        /// </summary>
        public G1_BossBlt_4_L_BltModel m01=new G1_BossBlt_4_L_BltModel(BNum);
        /// <summary>
        /// While IsStorm01[i] is true, both Draw methods skip slot i of m01: it is not moved, drawn
        /// or collision-checked, and it does not turn m01's angle. The same pairing holds for each
        /// numbered array below.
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
        /// Builds the streams only through field initializers. Init must still run before the first
        /// Draw call, because in this class only Init writes the 9999 launch marker and the
        /// starting angles.
        /// </summary>
        public G1_BossBlt_5_L()
        {

        }
        /// <summary>
        /// Resets the pattern to its start: the timer to zero, each stream's angle to its starting
        /// index, every slot to unlaunched and every skip flag to false. Calling it mid-pattern
        /// makes all slots relaunch from the emitter as they become due again.
        /// </summary>
        public void Init()
        {
            // With the timer at zero, no slot is live until a Draw call adds a positive amount,
            // because the release test is strictly greater than i * itv.
            fTimes = 0;

            // Starting angles are indexes into the 3600-entry AldeRen.Cir.c3600 tables. Streams
            // come in groups of three spaced 10 steps apart (2399, 2389, 2379), and the groups
            // step down by 100 (2399, 2299, 2199 and so on). m34 to m39 hold the two highest
            // groups, so the assignment order does not follow the field numbering. Values must
            // stay between 0 and 3599 to stay in range after the cast to int.
            m34.fRoTimes = 2399f;
            m35.fRoTimes = 2389f;
            m36.fRoTimes = 2379f;
            m37.fRoTimes = 2299f;
            m38.fRoTimes = 2289f;
            m39.fRoTimes = 2279f;
            m01.fRoTimes = 2199f;
            m02.fRoTimes = 2189f;
            m03.fRoTimes = 2179f;
            m04.fRoTimes = 2099f;
            m05.fRoTimes = 2089f;
            m06.fRoTimes = 2079f;
            m07.fRoTimes = 1999f;
            m08.fRoTimes = 1989f;
            m09.fRoTimes = 1979f;
            m10.fRoTimes = 1899f;
            m11.fRoTimes = 1889f;
            m12.fRoTimes = 1879f;
            m13.fRoTimes = 1799f;
            m14.fRoTimes = 1789f;
            m15.fRoTimes = 1779f;
            m16.fRoTimes = 1699f;
            m17.fRoTimes = 1689f;
            m18.fRoTimes = 1679f;
            m19.fRoTimes = 1599f;
            m20.fRoTimes = 1589f;
            m21.fRoTimes = 1579f;
            m22.fRoTimes = 1499f;
            m23.fRoTimes = 1489f;
            m24.fRoTimes = 1479f;
            m25.fRoTimes = 1399f;
            m26.fRoTimes = 1389f;
            m27.fRoTimes = 1379f;
            m28.fRoTimes = 1299f;
            m29.fRoTimes = 1289f;
            m30.fRoTimes = 1279f;
            m31.fRoTimes = 1199f;
            m32.fRoTimes = 1189f;
            m33.fRoTimes = 1179f;

            // X = 9999 is the unlaunched marker that MovBlt checks. Y, rotation and direction are
            // left as they are, because MovBlt overwrites all of them when it launches the slot.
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
            // New arrays are created instead of clearing the old ones in place, so every flag
            // starts false. Outside code still holding a reference to an old array no longer
            // affects this class.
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

        /// <summary>
        /// Advances the timer by ten times AldeRen.MovTimeHlp.TElps and updates every live slot.
        /// _isHp0 is not read here, so release goes on regardless of it. For example, if TElps is
        /// 0.05 per call, fTimes is 0.5 after the first call and slots 0 to 2 are live, since 0,
        /// 0.22 and 0.44 are all below 0.5.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            fTimes += AldeRen.MovTimeHlp.TElps * 10;
            // The loop is slot-major: for each slot index, all 39 streams are handled before
            // moving to the next index. So within one call, a stream's angle has already been
            // turned by its earlier processed slots when a later slot launches.
            for (int i = 0; i < BNum; i++)
            {
                // Slots become due in index order, so the first slot that is not yet due ends the
                // whole loop, and slots beyond it are not checked in that call.
                if (fTimes > i * itv)
                {
                    // Only this stream's flag for slot i gates the work; a true flag leaves slot i
                    // of m01 unmoved and undrawn while the other streams' slot i still run.
                    if (!IsStorm01[i])
                    {
                        // MovBlt must run before RoTimeCheck. A slot launching in this call takes
                        // the angle before it is turned, and the stream's next slot gets the
                        // turned angle.
                        MovBlt(i, _p, m01); RoTimeCheck(m01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, m02); RoTimeCheck(m02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, m03); RoTimeCheck(m03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, m04); RoTimeCheck(m04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, m05); RoTimeCheck(m05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, m06); RoTimeCheck(m06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, m07); RoTimeCheck(m07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, m08); RoTimeCheck(m08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, m09); RoTimeCheck(m09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, m10); RoTimeCheck(m10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, m11); RoTimeCheck(m11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, m12); RoTimeCheck(m12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, m13); RoTimeCheck(m13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, m14); RoTimeCheck(m14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, m15); RoTimeCheck(m15);
                    }
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, m16); RoTimeCheck(m16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, m17); RoTimeCheck(m17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, m18); RoTimeCheck(m18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, m19); RoTimeCheck(m19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, m20); RoTimeCheck(m20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, m21); RoTimeCheck(m21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, m22); RoTimeCheck(m22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, m23); RoTimeCheck(m23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, m24); RoTimeCheck(m24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, m25); RoTimeCheck(m25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, m26); RoTimeCheck(m26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, m27); RoTimeCheck(m27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, m28); RoTimeCheck(m28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, m29); RoTimeCheck(m29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, m30); RoTimeCheck(m30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, m31); RoTimeCheck(m31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, m32); RoTimeCheck(m32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, m33); RoTimeCheck(m33);
                    }
                    if (!IsStorm34[i])
                    {
                        MovBlt(i, _p, m34); RoTimeCheck(m34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, m35); RoTimeCheck(m35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, m36); RoTimeCheck(m36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, m37); RoTimeCheck(m37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, m38); RoTimeCheck(m38);
                    }
                    if (!IsStorm39[i])
                    {
                        MovBlt(i, _p, m39); RoTimeCheck(m39);
                    }
                }
                else
                {
                    // Leaving here skips every remaining slot. This holds only because due times
                    // rise with i, so no later slot can be due when this one is not.
                    return;
                }
            }
        }
        /// <summary>
        /// Does the same per-slot work as Draw_Eny, but the timer grows by Cfg.ItvPlus divided by
        /// AldeRen.Res.W, times ten, and only while _isHp0 is false. When _isHp0 is true no new
        /// slots are released, yet slots already live keep moving, drawing and turning their
        /// stream's angle.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            // Example: with Cfg.ItvPlus at 0.016 and Res.W at 1, each call adds 0.16. Slot 1, due
            // above 0.22, goes live on the second call, when fTimes reaches 0.32.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;
            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i])
                    {
                        MovBlt(i, _p, m01); RoTimeCheck(m01);
                    }
                    if (!IsStorm02[i])
                    {
                        MovBlt(i, _p, m02); RoTimeCheck(m02);
                    }
                    if (!IsStorm03[i])
                    {
                        MovBlt(i, _p, m03); RoTimeCheck(m03);
                    }
                    if (!IsStorm04[i])
                    {
                        MovBlt(i, _p, m04); RoTimeCheck(m04);
                    }
                    if (!IsStorm05[i])
                    {
                        MovBlt(i, _p, m05); RoTimeCheck(m05);
                    }
                    if (!IsStorm06[i])
                    {
                        MovBlt(i, _p, m06); RoTimeCheck(m06);
                    }
                    if (!IsStorm07[i])
                    {
                        MovBlt(i, _p, m07); RoTimeCheck(m07);
                    }
                    if (!IsStorm08[i])
                    {
                        MovBlt(i, _p, m08); RoTimeCheck(m08);
                    }
                    if (!IsStorm09[i])
                    {
                        MovBlt(i, _p, m09); RoTimeCheck(m09);
                    }
                    if (!IsStorm10[i])
                    {
                        MovBlt(i, _p, m10); RoTimeCheck(m10);
                    }
                    if (!IsStorm11[i])
                    {
                        MovBlt(i, _p, m11); RoTimeCheck(m11);
                    }
                    if (!IsStorm12[i])
                    {
                        MovBlt(i, _p, m12); RoTimeCheck(m12);
                    }
                    if (!IsStorm13[i])
                    {
                        MovBlt(i, _p, m13); RoTimeCheck(m13);
                    }
                    if (!IsStorm14[i])
                    {
                        MovBlt(i, _p, m14); RoTimeCheck(m14);
                    }
                    if (!IsStorm15[i])
                    {
                        MovBlt(i, _p, m15); RoTimeCheck(m15);
                    }
                    if (!IsStorm16[i])
                    {
                        MovBlt(i, _p, m16); RoTimeCheck(m16);
                    }
                    if (!IsStorm17[i])
                    {
                        MovBlt(i, _p, m17); RoTimeCheck(m17);
                    }
                    if (!IsStorm18[i])
                    {
                        MovBlt(i, _p, m18); RoTimeCheck(m18);
                    }
                    if (!IsStorm19[i])
                    {
                        MovBlt(i, _p, m19); RoTimeCheck(m19);
                    }
                    if (!IsStorm20[i])
                    {
                        MovBlt(i, _p, m20); RoTimeCheck(m20);
                    }
                    if (!IsStorm21[i])
                    {
                        MovBlt(i, _p, m21); RoTimeCheck(m21);
                    }
                    if (!IsStorm22[i])
                    {
                        MovBlt(i, _p, m22); RoTimeCheck(m22);
                    }
                    if (!IsStorm23[i])
                    {
                        MovBlt(i, _p, m23); RoTimeCheck(m23);
                    }
                    if (!IsStorm24[i])
                    {
                        MovBlt(i, _p, m24); RoTimeCheck(m24);
                    }
                    if (!IsStorm25[i])
                    {
                        MovBlt(i, _p, m25); RoTimeCheck(m25);
                    }
                    if (!IsStorm26[i])
                    {
                        MovBlt(i, _p, m26); RoTimeCheck(m26);
                    }
                    if (!IsStorm27[i])
                    {
                        MovBlt(i, _p, m27); RoTimeCheck(m27);
                    }
                    if (!IsStorm28[i])
                    {
                        MovBlt(i, _p, m28); RoTimeCheck(m28);
                    }
                    if (!IsStorm29[i])
                    {
                        MovBlt(i, _p, m29); RoTimeCheck(m29);
                    }
                    if (!IsStorm30[i])
                    {
                        MovBlt(i, _p, m30); RoTimeCheck(m30);
                    }
                    if (!IsStorm31[i])
                    {
                        MovBlt(i, _p, m31); RoTimeCheck(m31);
                    }
                    if (!IsStorm32[i])
                    {
                        MovBlt(i, _p, m32); RoTimeCheck(m32);
                    }
                    if (!IsStorm33[i])
                    {
                        MovBlt(i, _p, m33); RoTimeCheck(m33);
                    }
                    if (!IsStorm34[i])
                    {
                        MovBlt(i, _p, m34); RoTimeCheck(m34);
                    }
                    if (!IsStorm35[i])
                    {
                        MovBlt(i, _p, m35); RoTimeCheck(m35);
                    }
                    if (!IsStorm36[i])
                    {
                        MovBlt(i, _p, m36); RoTimeCheck(m36);
                    }
                    if (!IsStorm37[i])
                    {
                        MovBlt(i, _p, m37); RoTimeCheck(m37);
                    }
                    if (!IsStorm38[i])
                    {
                        MovBlt(i, _p, m38); RoTimeCheck(m38);
                    }
                    if (!IsStorm39[i])
                    {
                        MovBlt(i, _p, m39); RoTimeCheck(m39);
                    }
                }
                else
                {
                    // Same early exit as in Draw_Eny: once one slot is not due, no later slot can
                    // be due.
                    return;
                }
            }
        }

        /// <summary>
        /// Launches slot i of _m on its first live call, then moves, draws and collision-checks it
        /// on every call, including the launch call itself.
        /// </summary>
        private void MovBlt(int i, Vector2 _p,G1_BossBlt_4_L_BltModel _m)
        {
            // A value of 9999 marks an unlaunched slot. Launching copies the emitter point _p and
            // fixes this bullet's direction from the stream's current angle.
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;
                // The draw rotation is the negated table rotation at the stream's angle index plus
                // entry 90 of the 360-entry table. It is set only at launch. The cast truncates
                // the float index, so 2399.8 reads entry 2399.
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                // The direction index is stored per slot, so the bullet keeps flying straight
                // while fRoTimes keeps turning for later slots. It uses the same truncation as the
                // rotation, so both read the same table entry.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // Each step is the direction's table entry times Cfg.ItvPlus times spd, and spd
            // already includes AldeRen.Res.W. For example, with an x entry of 1, ItvPlus at 0.016
            // and Res.W at 1, X grows by 12.8 per call.
            _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawing happens after the position update, so the bullet is drawn at its new
            // position for this frame, using the rotation fixed at launch and the Game1.sbBltA
            // batch.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // Collision is tested at the updated position on every call. Nothing in this method
            // clears the slot or sets an IsStorm flag, so the bullet keeps moving after the check.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Turns one stream's running angle index. It is called once after each processed slot of
        /// that stream, so a stream with k live, unflagged slots turns k times per Draw call.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            // The step is roSpd times the factor from MovFctPerSec_RoSpd_EnyBlt, which is given
            // the player's bomb start flag and the configured bomb type. For example, a factor of
            // 0.01 gives 1.3 steps per processed slot, so a stream at 2399 with 10 live slots
            // reaches 2412 after one call.
            _m.fRoTimes += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // The wrap sets the index to 0 instead of subtracting 3600, so any excess past 3599 is
            // dropped: 3595 plus 13 becomes 0, not 8. This keeps the cast in MovBlt within 0 to
            // 3599 as long as the factor is not negative.
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
