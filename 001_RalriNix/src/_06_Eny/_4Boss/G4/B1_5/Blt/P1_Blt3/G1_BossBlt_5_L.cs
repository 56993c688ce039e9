/*
 * Runs a pattern of 39 rotating emitters, each releasing up to 32 bullets that fly in a straight
 * line along the heading the emitter had at the moment of release. Init resets the shared release
 * clock fTimes, gives each emitter's rotation counter a staggered starting value, marks every
 * bullet slot as not yet placed and clears the per-slot flag arrays. Each frame the caller uses
 * Draw_Eny or Draw_Boss. Both advance fTimes, then walk the slot indices in rising order, handle
 * slot i once fTimes passes i times itv, and return at the first slot that is not yet due. For
 * every due, unflagged slot of every emitter, MovBlt places or moves the bullet, draws it and
 * submits it for collision, and RoTimeCheck then turns that emitter's counter one step.
 */
using RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt4;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3
{
    /// <summary>
    /// Each numbered model is paired with the flag array of the same number, and every per-emitter
    /// step in Init and both Draw methods is written out once per pair, so adding or removing an
    /// emitter means editing all four places.
    /// </summary>
    public class G1_BossBlt_5_L
    {
        /// <summary>
        /// Release clock shared by all emitters: slot i is due once fTimes is greater than i * itv,
        /// so slot 0 is due as soon as fTimes rises above 0. For example, at fTimes 1.0 the slots 0
        /// to 4 are due (4 * 0.22 = 0.88), and slot 5 (1.10) is not yet due.
        /// </summary>
        public float fTimes;
        /// <summary>
        /// Both Draw loops run i from 0 to BNum - 1 and index Pos, fRo, intRo and the flag arrays
        /// with it, so every model and flag array must hold at least BNum entries. The last slot,
        /// 31, is released once fTimes passes 31 * 0.22 = 6.82.
        /// </summary>
        private const int BNum = 32;                                            //配列の数で、表示する弾数や最大の弾数によって拡張します。
        /// <summary>
        /// Gap in fTimes units between consecutive slot releases. In Draw_Eny fTimes grows by TElps
        /// * 10, so one gap of 0.22 takes a TElps total of 0.022.
        /// </summary>
        private const float itv = 0.22f;
        /// <summary>
        /// Scales the per-call amount returned by MovTimeHlp in RoTimeCheck. For example, a
        /// returned amount of 0.1 turns a counter by 13 steps of its 3600-step cycle for each
        /// RoTimeCheck call.
        /// </summary>
        private const float roSpd = 130;
        /// <summary>
        /// Travel speed scaled by Res.W, used in both MovBlt move lines. Draw_Boss divides by Res.W
        /// when it advances fTimes, so there the release timing does not change with Res.W while
        /// the distance a bullet covers does.
        /// </summary>
        private float spd = 800 * AldeRen.Res.W;


        /// <summary>
        /// One emitter: per slot it stores position (Pos), drawing angle (fRo) and heading index
        /// (intRo), plus a single rotation counter fRoTimes that all of its slots share.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);        //1列目の1本目
        /// <summary>
        /// A true entry makes both Draw methods skip that slot completely: it is not moved, not
        /// drawn, not passed to collision and does not step the emitter's counter. This class only
        /// reads these flags and resets them in Init.
        /// </summary>
        public bool[] IsStorm01 = new bool[BNum];            						        //当たった相手はプレイヤー側なので、bool配列で当たり側が管理する
        /// <summary>
        /// Same layout as model01 and IsStorm01; the number in each name ties a model to its flag
        /// array in Init and both Draw methods.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model16 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm16 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model17 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm17 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model18 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm18 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model19 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm19 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model20 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm20 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model21 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm21 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model22 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm22 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model23 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm23 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model24 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm24 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model25 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm25 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model26 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm26 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model27 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm27 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model28 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm28 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model29 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm29 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model30 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm30 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model31 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm31 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model32 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm32 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model33 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm33 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model34 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm34 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model35 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm35 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model36 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm36 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model37 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm37 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model38 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm38 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model39 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm39 = new bool[BNum];

        /// <summary>
        /// Must run before the first Draw call, because MovBlt only takes a bullet's start position
        /// and heading when its X is 9999, and this is where that value is written.
        /// </summary>
        public void Init()
        {
            // Restarting the clock at 0 makes the release start again from slot 0 on the next Draw
            // call.
            fTimes = 0;
            // Starting counters fall in groups of three 10 steps apart, with groups 100 steps
            // apart: model34 to model36 start at 2399, 2389 and 2379, model37 to model39 at 2299
            // down to 2279, then model01 to model03 at 2199 down to 2179, and so on down to
            // model33 at 1179. The 13 groups therefore span 1220 steps of the 3600-step cycle, and
            // each emitter's first bullet leaves at its own starting heading.
            model34.fRoTimes = 2399;		//順番調整
            model35.fRoTimes = 2389;
            model36.fRoTimes = 2379;
            model37.fRoTimes = 2299;
            model38.fRoTimes = 2289;
            model39.fRoTimes = 2279;
            model01.fRoTimes = 2199;
            model02.fRoTimes = 2189;
            model03.fRoTimes = 2179;
            model04.fRoTimes = 2099;
            model05.fRoTimes = 2089;
            model06.fRoTimes = 2079;
            model07.fRoTimes = 1999;
            model08.fRoTimes = 1989;
            model09.fRoTimes = 1979;
            model10.fRoTimes = 1899;
            model11.fRoTimes = 1889;
            model12.fRoTimes = 1879;
            model13.fRoTimes = 1799;
            model14.fRoTimes = 1789;
            model15.fRoTimes = 1779;
            model16.fRoTimes = 1699;
            model17.fRoTimes = 1689;
            model18.fRoTimes = 1679;
            model19.fRoTimes = 1599;
            model20.fRoTimes = 1589;
            model21.fRoTimes = 1579;
            model22.fRoTimes = 1499;
            model23.fRoTimes = 1489;
            model24.fRoTimes = 1479;
            model25.fRoTimes = 1399;
            model26.fRoTimes = 1389;
            model27.fRoTimes = 1379;
            model28.fRoTimes = 1299;
            model29.fRoTimes = 1289;
            model30.fRoTimes = 1279;
            model31.fRoTimes = 1199;
            model32.fRoTimes = 1189;
            model33.fRoTimes = 1179;


            // Writes 9999 only into X of every slot of every emitter; Y needs no reset because
            // MovBlt replaces the whole position when it places the bullet.
            for (int i = 0; i < BNum; i++)
            {
                model01.Pos[i].X = 9999;		//位置の初期化、9999であることを確認してから位置を入れるようにしている。
                model02.Pos[i].X = 9999;
                model03.Pos[i].X = 9999;
                model04.Pos[i].X = 9999;
                model05.Pos[i].X = 9999;
                model06.Pos[i].X = 9999;
                model07.Pos[i].X = 9999;
                model08.Pos[i].X = 9999;
                model09.Pos[i].X = 9999;
                model10.Pos[i].X = 9999;
                model11.Pos[i].X = 9999;
                model12.Pos[i].X = 9999;
                model13.Pos[i].X = 9999;
                model14.Pos[i].X = 9999;
                model15.Pos[i].X = 9999;
                model16.Pos[i].X = 9999;
                model17.Pos[i].X = 9999;
                model18.Pos[i].X = 9999;
                model19.Pos[i].X = 9999;
                model20.Pos[i].X = 9999;
                model21.Pos[i].X = 9999;
                model22.Pos[i].X = 9999;
                model23.Pos[i].X = 9999;
                model24.Pos[i].X = 9999;
                model25.Pos[i].X = 9999;
                model26.Pos[i].X = 9999;
                model27.Pos[i].X = 9999;
                model28.Pos[i].X = 9999;
                model29.Pos[i].X = 9999;
                model30.Pos[i].X = 9999;
                model31.Pos[i].X = 9999;
                model32.Pos[i].X = 9999;
                model33.Pos[i].X = 9999;
                model34.Pos[i].X = 9999;
                model35.Pos[i].X = 9999;
                model36.Pos[i].X = 9999;
                model37.Pos[i].X = 9999;
                model38.Pos[i].X = 9999;
                model39.Pos[i].X = 9999;


            }
            // Assigns fresh arrays whose entries all default to false, so every slot can be
            // released again. These are new array instances, so any code that kept a reference to
            // an earlier array keeps reading that old one.
            IsStorm01 = new bool[BNum];	//配列の初期化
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
        /// Per-frame update in which the release clock always advances by the elapsed time from
        /// MovTimeHlp; the due slots of all 39 emitters are then moved, drawn and turned in the
        /// loop below.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {

            // For example, with TElps 0.016 each call adds 0.16, so slot 1 (0.22) becomes due on
            // the second call, when fTimes reaches 0.32.
            fTimes += MovTimeHlp.TElps * 10;



            //一定の間隔で発射する。
            for (int i = 0; i < BNum; i++)//弾幕の大きさはこれで変える、性能にも影響してくる
            {


                // Thresholds rise with i, so once one slot is not due no later slot can be, and
                // the else ends the whole method call rather than just this loop. For example, at
                // fTimes 0.5 slots 0, 1 and 2 are handled (0, 0.22, 0.44) and the call returns at
                // slot 3 (0.66).
                if (fTimes > i * itv)//タイム内にこね回す
                {

                    // For one slot index the emitters are handled in order 01 to 39, each on its
                    // own; a flagged slot of one emitter does not affect the same slot of the
                    // others.
                    if (IsStorm01[i] == false)//破壊されていなければ
                    {

                        // MovBlt runs before RoTimeCheck, so a freshly placed bullet takes the
                        // counter value from before this call's rotation step.
                        MovBlt(i, _p, model01);
                        // RoTimeCheck runs once for each due, unflagged slot, so an emitter turns
                        // further per frame the more of its slots are live. For example, with 10
                        // live slots and 13 steps per check it moves 130 steps in one frame, and
                        // each newly released bullet sees the value left by the checks for the
                        // slots before it.
                        RoTimeCheck(model01);
                    }

                    if (IsStorm02[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model02);
                        RoTimeCheck(model02);
                    }

                    if (IsStorm03[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }

                    if (IsStorm04[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }

                    if (IsStorm05[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }

                    if (IsStorm06[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }

                    if (IsStorm07[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }

                    if (IsStorm08[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }

                    if (IsStorm09[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }

                    if (IsStorm10[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }

                    if (IsStorm11[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }

                    if (IsStorm12[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }

                    if (IsStorm13[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }

                    if (IsStorm14[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }

                    if (IsStorm15[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }

                    if (IsStorm16[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model16);
                        RoTimeCheck(model16);
                    }

                    if (IsStorm17[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model17);
                        RoTimeCheck(model17);
                    }

                    if (IsStorm18[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model18);
                        RoTimeCheck(model18);
                    }

                    if (IsStorm19[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model19);
                        RoTimeCheck(model19);
                    }

                    if (IsStorm20[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model20);
                        RoTimeCheck(model20);
                    }

                    if (IsStorm21[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model21);
                        RoTimeCheck(model21);
                    }

                    if (IsStorm22[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model22);
                        RoTimeCheck(model22);
                    }

                    if (IsStorm23[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model23);
                        RoTimeCheck(model23);
                    }

                    if (IsStorm24[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model24);
                        RoTimeCheck(model24);
                    }

                    if (IsStorm25[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model25);
                        RoTimeCheck(model25);
                    }

                    if (IsStorm26[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model26);
                        RoTimeCheck(model26);
                    }

                    if (IsStorm27[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model27);
                        RoTimeCheck(model27);
                    }

                    if (IsStorm28[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model28);
                        RoTimeCheck(model28);
                    }

                    if (IsStorm29[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model29);
                        RoTimeCheck(model29);
                    }

                    if (IsStorm30[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model30);
                        RoTimeCheck(model30);
                    }

                    if (IsStorm31[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model31);
                        RoTimeCheck(model31);
                    }

                    if (IsStorm32[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model32);
                        RoTimeCheck(model32);
                    }

                    if (IsStorm33[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model33);
                        RoTimeCheck(model33);
                    }

                    if (IsStorm34[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model34);
                        RoTimeCheck(model34);
                    }

                    if (IsStorm35[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model35);
                        RoTimeCheck(model35);
                    }

                    if (IsStorm36[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model36);
                        RoTimeCheck(model36);
                    }

                    if (IsStorm37[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model37);
                        RoTimeCheck(model37);
                    }

                    if (IsStorm38[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model38);
                        RoTimeCheck(model38);
                    }

                    // The last emitter in the walk; model34 to model39 are handled after model01
                    // to model33 even though Init gives them the highest starting counters.
                    if (IsStorm39[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model39);
                        RoTimeCheck(model39);
                    }

                }
                else
                    return;
            }

        }
        /// <summary>
        /// Same walk as Draw_Eny, but the clock advances by Cfg.ItvPlus divided by Res.W, and only
        /// while _isHp0 is false. When _isHp0 is true no further slots become due, yet the slots
        /// already due keep moving, drawing and turning their emitters.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {



            // For example, with ItvPlus 0.5 and Res.W 1 each call adds 5, so on the first call
            // fTimes is 5 and slots 0 to 22 are due (22 * 0.22 = 4.84), while slot 23 (5.06) waits
            // for the next call.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;


            //一定の間隔で発射する。
            for (int i = 0; i < BNum; i++)//弾幕の大きさはこれで変える、性能にも影響してくる
            {


                // Same early return as in Draw_Eny: the first slot that is not yet due ends the
                // call.
                if (fTimes > i * itv)//タイム内にこね回す
                {

                    // The per-emitter blocks here mirror those in Draw_Eny in the same order, so a
                    // change to one method's handling must be repeated in the other to keep both
                    // paths alike.
                    if (IsStorm01[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model01);
                        RoTimeCheck(model01);
                    }

                    if (IsStorm02[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model02);
                            RoTimeCheck(model02);
                    }

                    if (IsStorm03[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model03);
                        RoTimeCheck(model03);
                    }

                    if (IsStorm04[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model04);
                        RoTimeCheck(model04);
                    }

                    if (IsStorm05[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model05);
                        RoTimeCheck(model05);
                    }

                    if (IsStorm06[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model06);
                        RoTimeCheck(model06);
                    }

                    if (IsStorm07[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model07);
                        RoTimeCheck(model07);
                    }

                    if (IsStorm08[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model08);
                        RoTimeCheck(model08);
                    }

                    if (IsStorm09[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model09);
                        RoTimeCheck(model09);
                    }

                    if (IsStorm10[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model10);
                        RoTimeCheck(model10);
                    }

                    if (IsStorm11[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model11);
                        RoTimeCheck(model11);
                    }

                    if (IsStorm12[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model12);
                        RoTimeCheck(model12);
                    }

                    if (IsStorm13[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model13);
                        RoTimeCheck(model13);
                    }

                    if (IsStorm14[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model14);
                        RoTimeCheck(model14);
                    }

                    if (IsStorm15[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model15);
                        RoTimeCheck(model15);
                    }

                    if (IsStorm16[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model16);
                        RoTimeCheck(model16);
                    }

                    if (IsStorm17[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model17);
                        RoTimeCheck(model17);
                    }

                    if (IsStorm18[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model18);
                        RoTimeCheck(model18);
                    }

                    if (IsStorm19[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model19);
                        RoTimeCheck(model19);
                    }

                    if (IsStorm20[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model20);
                        RoTimeCheck(model20);
                    }

                    if (IsStorm21[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model21);
                        RoTimeCheck(model21);
                    }

                    if (IsStorm22[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model22);
                        RoTimeCheck(model22);
                    }

                    if (IsStorm23[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model23);
                        RoTimeCheck(model23);
                    }

                    if (IsStorm24[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model24);
                        RoTimeCheck(model24);
                    }

                    if (IsStorm25[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model25);
                        RoTimeCheck(model25);
                    }

                    if (IsStorm26[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model26);
                        RoTimeCheck(model26);
                    }

                    if (IsStorm27[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model27);
                        RoTimeCheck(model27);
                    }

                    if (IsStorm28[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model28);
                        RoTimeCheck(model28);
                    }

                    if (IsStorm29[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model29);
                        RoTimeCheck(model29);
                    }

                    if (IsStorm30[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model30);
                        RoTimeCheck(model30);
                    }

                    if (IsStorm31[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model31);
                        RoTimeCheck(model31);
                    }

                    if (IsStorm32[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model32);
                        RoTimeCheck(model32);
                    }

                    if (IsStorm33[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model33);
                        RoTimeCheck(model33);
                    }

                    if (IsStorm34[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model34);
                        RoTimeCheck(model34);
                    }

                    if (IsStorm35[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model35);
                        RoTimeCheck(model35);
                    }

                    if (IsStorm36[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model36);
                        RoTimeCheck(model36);
                    }

                    if (IsStorm37[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model37);
                        RoTimeCheck(model37);
                    }

                    if (IsStorm38[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model38);
                        RoTimeCheck(model38);
                    }

                    // The final emitter of each slot; its RoTimeCheck is the last counter change
                    // made for that slot index in this call.
                    if (IsStorm39[i] == false)//破壊されていなければ
                    {

                        MovBlt(i, _p, model39);
                        RoTimeCheck(model39);
                    }

                }
                else
                    return;
            }

        }
        /// <summary>
        /// On a slot's first call it fixes the bullet's start point, drawing angle and heading
        /// index; on every call it then moves the bullet one step along that heading, draws it and
        /// passes its position to collision. The heading never changes after placement, so later
        /// turns of the emitter only affect bullets that have not been released yet.
        /// </summary>
        private void MovBlt(int i, Vector2 _p,G1_BossBlt_4_L_BltModel _m)
        {
            // Only X is tested, so a slot counts as placed as soon as its X differs from 9999;
            // Init must have written that value for placement to happen.
            if (_m.Pos[i].X == 9999)//9999はまだ入れていないことを示す
            {
                // The bullet starts at the _p given on the call that releases it; later changes to
                // _p do not move bullets that are already out.
                _m.Pos[i] = _p;
                // The drawing angle is the negated sum of the c3600.ro entry at the truncated
                // counter and the fixed c0360.ro entry at index 90. The cast truncates, so a
                // counter of 2399.7 reads index 2399.
                _m.fRo[i] = -(Cir.c3600.ro[(int)_m.fRoTimes] + Cir.c0360.ro[90]);		//角度を入れる
                // Stores the same truncated counter; every later move reads the x and y components
                // of c3600 at this index.
                _m.intRo[i] = (int)_m.fRoTimes;
            }

            // Step per call is the table component times Cfg.ItvPlus times spd. For example, with
            // a component of 1, ItvPlus 0.5 and Res.W 1 the bullet moves 400 along X in one call.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;    //移動するとき（１秒で動く分に（１ｆの）１から０．ｘを乗算
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawn after the move on every call, using the angle fixed at placement.
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // Collision gets the bullet's current position on every call; this method does not
            // change the slot's flag.
            Game1.coll._04x04_ForBraver(_m.Pos[i]);
        }
        /// <summary>
        /// Advances the emitter's counter by the MovTimeHlp amount, which depends on
        /// Game1.Braver.Bomb.IsBegin and Cfg.eBombType, times roSpd. When the result exceeds 3599
        /// it becomes 0 and the overshoot is dropped: 3590 plus 13 gives 3603, which resets to 0
        /// rather than 3. As long as the added amount is not negative, the counter stays between 0
        /// and 3599 for MovBlt's table lookups.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            //進行時間
            _m.fRoTimes += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;

            //一周したら最初へ戻す
            if (_m.fRoTimes > 3599) _m.fRoTimes = 0;
        }
    }
}
