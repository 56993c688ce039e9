/*
 * Drives one boss enemy and the particle sprays anchored around its body. EN owns a Ctrl, which
 * moves and draws the enemy and its bullets. It also holds four Eye lists of EN_RedPtc emitters
 * and eight 触手 lists of EN_Ptc emitters. Each Draw draws the base enemy and the Ctrl, then
 * recomputes the twelve anchor points from the enemy position and draws the current emitter of
 * every list. An EN_RedPtc releases particles one by one from a given point, moves each one in a
 * random direction while it shrinks, and ends once its last slot is released.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_3 {
    public class EN:ENBase {
        float xAmend;
        float yAmend;
        public Ctrl.Ctrl ctrl;
        Vector2 EnyPos1 { get { return ctrl.init.p1.RealPos; } }
        _043_FA._1.FA1C eny1 { get { return ctrl.init.p1.eny1; } }
        _043_FA._2.FA2C eny2 { get { return ctrl.init.p1.eny2; } }

        public float EnyItv = 0.018f;
        float amendX = 5 * Res.W;

        /// <summary>
        /// Both sizes are 100, and the constructor, Init and DrawPtc1 loops index all twelve lists
        /// with ptcCount_Grp, so ptcCount_B must not be smaller.
        /// </summary>
        const Int32 ptcCount_Grp = 100;
        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        Vector2 posPtcEye1 = new Vector2();
        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        Vector2 posPtcEye2 = new Vector2();
        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        Vector2 posPtcEye3 = new Vector2();
        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        Vector2 posPtcEye4 = new Vector2();

        const Int32 ptcCount_B = 100;
        public List<EN_Ptc> listPtc触手1_L = new List<EN_Ptc>();
        Vector2 posPtc触手1_L = new Vector2();
        public List<EN_Ptc> listPtc触手1_R = new List<EN_Ptc>();
        Vector2 posPtc触手1_R = new Vector2();
        public List<EN_Ptc> listPtc触手2_L = new List<EN_Ptc>();
        Vector2 posPtc触手2_L = new Vector2();
        public List<EN_Ptc> listPtc触手2_R = new List<EN_Ptc>();
        Vector2 posPtc触手2_R = new Vector2();
        public List<EN_Ptc> listPtc触手3_L = new List<EN_Ptc>();
        Vector2 posPtc触手3_L = new Vector2();
        public List<EN_Ptc> listPtc触手3_R = new List<EN_Ptc>();
        Vector2 posPtc触手3_R = new Vector2();
        public List<EN_Ptc> listPtc触手4_L = new List<EN_Ptc>();
        Vector2 posPtc触手4_L = new Vector2();
        public List<EN_Ptc> listPtc触手4_R = new List<EN_Ptc>();
        Vector2 posPtc触手4_R = new Vector2();



        /// <summary>
        /// Builds 100 emitters per list, each with 100 particle slots, for 1200 emitters per EN;
        /// EN_RedPtc creates its arrays only in Init.
        /// </summary>
        public EN(float _hp, float _xAmend, float _yAmend) {
            hp = _hp;
            ctrl = new Ctrl.Ctrl();

            xAmend = _xAmend;
            yAmend = _yAmend;

            for (int c = 0; c < ptcCount_Grp; c++) {
                listPtcEye1.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye2.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye3.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye4.Add(new EN_RedPtc(ptcCount_Grp));
                listPtc触手1_L.Add(new EN_Ptc(ptcCount_B));
                listPtc触手1_R.Add(new EN_Ptc(ptcCount_B));
                listPtc触手2_L.Add(new EN_Ptc(ptcCount_B));
                listPtc触手2_R.Add(new EN_Ptc(ptcCount_B));
                listPtc触手3_L.Add(new EN_Ptc(ptcCount_B));
                listPtc触手3_R.Add(new EN_Ptc(ptcCount_B));
                listPtc触手4_L.Add(new EN_Ptc(ptcCount_B));
                listPtc触手4_R.Add(new EN_Ptc(ptcCount_B));
            }
        }
        public void Init(float _nextLmt, Vector2 _amend) {
            BaseInit();
            NextLmt = _nextLmt;

            for (int c = 0; c < ptcCount_Grp; c++) {
                listPtcEye1[c].Init();
                listPtcEye2[c].Init();
                listPtcEye3[c].Init();
                listPtcEye4[c].Init();
                listPtc触手1_L[c].Init();
                listPtc触手1_R[c].Init();
                listPtc触手2_L[c].Init();
                listPtc触手2_R[c].Init();
                listPtc触手3_L[c].Init();
                listPtc触手3_R[c].Init();
                listPtc触手4_L[c].Init();
                listPtc触手4_R[c].Init();
            }

            ctrl.Init(hp, EBrkType.s1, Spd.G4B1_Easy_10);
            ENBase_不处理IsMiss();
        }
        public void Draw(string _s) {
            if (!ctrl.init.p1.IsHp0) BaseDraw(ctrl.init.p1.IsHp0, EnyPos1, _s);
            // UpdatePtc runs after this call, so the 触手 positions passed here were set on the
            // previous Draw. They are zero vectors on the first Draw and keep their last values
            // once HP reaches zero or the path ends.
            ctrl.Draw(posPtc触手1_L, posPtc触手1_R, posPtc触手2_L, posPtc触手2_R, posPtc触手3_L, posPtc触手3_R, posPtc触手4_L, posPtc触手4_R);
            if (!ctrl.init.p1.IsHp0 && !ctrl.init.p1.IsOver) {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
        }
        /// <summary>
        /// Places each anchor at a fixed offset from the enemy position, scaled by Res.W
        /// horizontally and Res.H vertically; with _p = (500, 300) and both scales 1, Eye1 sits at
        /// (457, 246) and 触手1_L at (200, 386).
        /// </summary>
        void UpdatePtc(Vector2 _p) {
            posPtcEye1.X = _p.X - 43 * Res.W;
            posPtcEye1.Y = _p.Y - 54 * Res.H;
            posPtcEye2.X = _p.X + 74 * Res.W;
            posPtcEye2.Y = _p.Y - 54 * Res.H;
            posPtcEye3.X = _p.X - 35 * Res.W;
            posPtcEye3.Y = _p.Y + 5 * Res.H;
            posPtcEye4.X = _p.X + 74 * Res.W;
            posPtcEye4.Y = _p.Y + 5 * Res.H;

            posPtc触手1_L.X = _p.X - 300 * Res.W;
            posPtc触手1_L.Y = _p.Y + 86 * Res.H;
            posPtc触手1_R.X = _p.X + 350 * Res.W;
            posPtc触手1_R.Y = _p.Y + 86 * Res.H;
            posPtc触手2_L.X = _p.X - 330 * Res.W;
            posPtc触手2_L.Y = _p.Y + 156 * Res.H;
            posPtc触手2_R.X = _p.X + 360 * Res.W;
            posPtc触手2_R.Y = _p.Y + 156 * Res.H;
            posPtc触手3_L.X = _p.X - 200 * Res.W;
            posPtc触手3_L.Y = _p.Y + 176 * Res.H;
            posPtc触手3_R.X = _p.X + 230 * Res.W;
            posPtc触手3_R.Y = _p.Y + 176 * Res.H;
            posPtc触手4_L.X = _p.X - 135 * Res.W;
            posPtc触手4_L.Y = _p.Y + 226 * Res.H;
            posPtc触手4_R.X = _p.X + 165 * Res.W;
            posPtc触手4_R.Y = _p.Y + 226 * Res.H;
        }
        /// <summary>
        /// Finds the first index whose Eye1 emitter is not over, draws that index in all twelve
        /// lists, then stops. When that Eye1 emitter ends, later calls move to the next index,
        /// whatever the state of the other eleven lists. Once all 100 are over, nothing is drawn.
        /// </summary>
        void DrawPtc1() {
            for (int c = 0; c < ptcCount_Grp; c++) if (!listPtcEye1[c].IsOver) {
                    listPtcEye1[c].Draw(posPtcEye1);
                    listPtcEye2[c].Draw(posPtcEye2);
                    listPtcEye3[c].Draw(posPtcEye3);
                    listPtcEye4[c].Draw(posPtcEye4);
                    listPtc触手1_L[c].Draw(posPtc触手1_L);
                    listPtc触手1_R[c].Draw(posPtc触手1_R);
                    listPtc触手2_L[c].Draw(posPtc触手2_L);
                    listPtc触手2_R[c].Draw(posPtc触手2_R);
                    listPtc触手3_L[c].Draw(posPtc触手3_L);
                    listPtc触手3_R[c].Draw(posPtc触手3_R);
                    listPtc触手4_L[c].Draw(posPtc触手4_L);
                    listPtc触手4_R[c].Draw(posPtc触手4_R);
                    break;
                }
        }
    }



    /// <summary>
    /// Slot c is released once the accumulated time exceeds itv * c; with itv 0.07, slots open
    /// after 0, 0.07, 0.14 and so on.
    /// </summary>
    public class EN_RedPtc {
        const float spd0 = 10;

        Int32 count = 1000;
        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        const float fTimesLmt = 1.2f;
        float itv = 0.07f + 0.0f;
        Int32[] ranCir360;

        public bool IsOver;
        public OTT ottIsHp0 = new OTT(1);
        float fTime;

        const float scaleDecPrm = 0.5f;
        const float scaleDrawLmt = 0.02f;


        Color c1 = new Color(255, 255, 255, 255);

        public EN_RedPtc() { }
        public EN_RedPtc(Int32 _count) {
            count = _count;
        }

        public void Init() {
            IsOver = false;
            ottIsHp0.Init();

            // Arrays are rebuilt on every Init; X = 9999 marks a slot not yet released, and each
            // start scale comes from the 0.4 to 0.45 range passed to RanHlp.Flt.
            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new Int32[count];
            listScale = new float[count];

            fTime = 0;
            for (int c = 0; c < listBgPos.Length; c++) {
                listBgPos[c] = new Vector2(9999, 9999);
                listScale[c] = RanHlp.Flt(0.4f, 0.45f);
                fTimes[c] = 0;
            }
        }
        public void Draw(Vector2 _p) {
            // Once over, the emitter returns at once, so particles still in flight are no longer
            // moved or drawn.
            if (IsOver) return;


            fTime += MovTimeHlp.TElps;

            for (int c = 0; c < count; c++) {
                if (fTime > itv * c) {
                    if (listBgPos[c].X != 9999) {
                        // draw
                        if (fTimes[c] < fTimesLmt && listScale[c] >= scaleDrawLmt) {

                            listBgPos[c].X += Cir.c0360.cir[ranCir360[c]].X * Cfg.ItvPlus * spd0;
                            listBgPos[c].Y += Cir.c0360.cir[ranCir360[c]].Y * Cfg.ItvPlus * spd0;

                            // Age and scale change by the same step, scale at half rate, so scale
                            // falls below 0.02 at an age of about 0.76 to 0.86; that is well
                            // before the 1.2 age limit, so the scale test is what ends each
                            // particle.
                            fTimes[c] += Cfg.ItvPlus / Res.W;
                            listScale[c] -= Cfg.ItvPlus / Res.W * scaleDecPrm;

                            Draw_Sub(listBgPos[c], listScale[c]);
                        }
                    } else {
                        // A newly released slot is only placed and given a direction on this call;
                        // it is first moved and drawn on the next Draw.
                        listBgPos[c] = _p;
                        ranCir360[c] = RanHlp.Int(0, 360);
                    }
                } else {
                    break;
                }
            }
            // Passing 1 keeps the HP branch from firing, so the emitter ends when its last slot is
            // released, after itv * (count - 1) = 0.07 * 99 = 6.93 time units.
            IsOverChk(1);
        }
        public void Draw_Sub(Vector2 _p, float _scale) {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }
        void IsOverChk(float _hp) {

            if (_hp <= 0)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }

}
