/*
 * Ties together a two-bodied boss: it holds the controller whose init object owns both bodies, and
 * twelve particle pools that follow whichever body is alive. Init resets the base state, every
 * particle group and the controller. Draw then draws each body that has HP and runs the controller
 * with eight tentacle positions. Last, it emits particles at fixed offsets from the first body, or
 * from the second once the first is at zero HP. Particle groups play one index at a time across
 * all twelve pools.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._4Boss.G4.B1_2
{
    public class EN : ENBase
    {
        float xAmend, yAmend;

        #region Init

        /// <summary>
        /// Both are 100: each of the twelve pools holds 100 groups, and each group holds up to 100
        /// particles.
        /// </summary>
        const int ptcCount_Grp = 100;
        const int ptcCount_B = 100;

        /// <summary>
        /// Live body positions, read through ctrl.init on every access so they follow the bodies'
        /// paths.
        /// </summary>
        Vector2 EnyPos1 { get { return ctrl.init.enyP1.RealPos; } }
        Vector2 EnyPos2 { get { return ctrl.init.enyP2.RealPos; } }
        FA1C eny1 { get { return ctrl.init.enyP1.eny1; } }
        FA2C eny2 { get { return ctrl.init.enyP1.eny2; } }

        public float EnyItv = 0.018f;
        float amendX = 5f * Res.W;

        #endregion

        #region EN_Step

        public Ctrl.Ctrl ctrl;

        #region PathP1p2
        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        Vector2 posPtcEye1 = new Vector2();

        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        Vector2 posPtcEye2 = new Vector2();

        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        Vector2 posPtcEye3 = new Vector2();

        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        Vector2 posPtcEye4 = new Vector2();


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
        #endregion

        #region 生成

        /// <summary>
        /// Builds 100 groups per pool, 1,200 groups in total. EN_RedPtc groups allocate their
        /// per-particle arrays in their own Init, not here.
        /// </summary>
        public EN(float _xAmend, float _yAmend)
        {
            ctrl = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;
            for (int i = 0; i < ptcCount_Grp; i++)
            {
                listPtcEye1.Add(new EN_RedPtc(ptcCount_B)); 
                listPtcEye2.Add(new EN_RedPtc(ptcCount_B));
                listPtcEye3.Add(new EN_RedPtc(ptcCount_B));
                listPtcEye4.Add(new EN_RedPtc(ptcCount_B));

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
        #endregion

        #region Init

        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;
            for (int i = 0; i < ptcCount_Grp; i++)
            {
                listPtcEye1[i].Init();
                listPtcEye2[i].Init();
                listPtcEye3[i].Init();
                listPtcEye4[i].Init();

                listPtc触手1_L[i].Init();
                listPtc触手1_R[i].Init();
                listPtc触手2_L[i].Init();
                listPtc触手2_R[i].Init();
                listPtc触手3_L[i].Init();
                listPtc触手3_R[i].Init();
                listPtc触手4_L[i].Init();
                listPtc触手4_R[i].Init();
            }
            ctrl.Init(0f, AldeRen.EBrkType.爆2_Toraiki, Spd.G1B1_Easy_200);

            ENBase_不处理IsMiss();
        }
        #endregion

        #region Draw

        public void Draw(string _s)
        {
            // Each body goes through BaseDraw only while its IsHp0 is false.
            if (!ctrl.init.enyP1.IsHp0) BaseDraw(ctrl.init.enyP1.IsHp0, EnyPos1, _s);
            if (!ctrl.init.enyP2.IsHp0) BaseDraw(ctrl.init.enyP2.IsHp0, EnyPos2, _s);

            // The tentacle positions passed here are the ones UpdatePtc computed on the previous
            // frame, since UpdatePtc runs below; on the first frame they are still zero vectors.
            ctrl.Draw(posPtc触手1_L, posPtc触手1_R, posPtc触手2_L, posPtc触手2_R, posPtc触手3_L, posPtc触手3_R, posPtc触手4_L, posPtc触手4_R);

            // Particles anchor to the first body while it lives and to the second afterwards; with
            // both at zero HP, none are drawn.
            if (!ctrl.init.enyP1.IsHp0)
            {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
            else if (!ctrl.init.enyP2.IsHp0)
            {
                UpdatePtc(EnyPos2);
                DrawPtc1();
            }
        }


        /// <summary>
        /// Offsets are scaled by Res.W and Res.H. Example: a body at (400, 100) with both scales at
        /// 1 puts eye 1 at (357, 46) and tentacle 1 left at (100, 186).
        /// </summary>
        void UpdatePtc(Vector2 _p)
        {
            posPtcEye1.X = _p.X - 43f * Res.W;
            posPtcEye1.Y = _p.Y - 54f * Res.H;

            posPtcEye2.X = _p.X + 74f * Res.W;
            posPtcEye2.Y = _p.Y - 54f * Res.H;

            posPtcEye3.X = _p.X - 35f * Res.W;
            posPtcEye3.Y = _p.Y + 5f * Res.H;

            posPtcEye4.X = _p.X + 74f * Res.W;
            posPtcEye4.Y = _p.Y + 5f * Res.H;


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
        /// Finds the first index whose eye-1 group is not over, draws that index in all twelve
        /// pools, then returns. Only eye 1's IsOver decides progress, so when that group ends the
        /// next index takes over on the following frame. Once every eye-1 group is over, nothing is
        /// drawn.
        /// </summary>
        void DrawPtc1()
        {
            for (int i = 0; i < ptcCount_B; i++)
                if (!listPtcEye1[i].IsOver)
                {
                    listPtcEye1[i].Draw(posPtcEye1);
                    listPtcEye2[i].Draw(posPtcEye2);
                    listPtcEye3[i].Draw(posPtcEye3);
                    listPtcEye4[i].Draw(posPtcEye4);

                    listPtc触手1_L[i].Draw(posPtc触手1_L);
                    listPtc触手1_R[i].Draw(posPtc触手1_R);
                    listPtc触手2_L[i].Draw(posPtc触手2_L);
                    listPtc触手2_R[i].Draw(posPtc触手2_R);
                    listPtc触手3_L[i].Draw(posPtc触手3_L);
                    listPtc触手3_R[i].Draw(posPtc触手3_R);
                    listPtc触手4_L[i].Draw(posPtc触手4_L);
                    listPtc触手4_R[i].Draw(posPtc触手4_R);
                    return;
                }
        }


        #endregion

        #endregion
    }


}
