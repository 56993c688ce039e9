/*
 * Drives the boss on screen. It owns the Ctrl that runs the path and bullet schedule, plus twelve
 * particle channels: four eye lists and eight tentacle lists, each holding 100 emitters of 100
 * particles. The constructor allocates everything once. Init resets the emitters and the
 * controller, and must come before Draw. Each Draw shows the boss and its HP bar and runs the
 * controller with the tentacle anchors. While the boss lives, it then moves the anchors to the
 * boss and draws one emitter per channel.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_8
{
    public class EN : ENBase
    {
        private float xAmend, yAmend;
        public Ctrl.Ctrl ctrl;

        private Vector2 EnyPos1 => ctrl.init.p1.RealPos;
        private _043_FA._1.FA1C eny1 => ctrl.init.p1.eny1;
        private _043_FA._2.FA2C eny2 => ctrl.init.p1.eny2;

        public float EnyItv = 0.018f;
        private float amendX = 5 * AldeRen.Res.W;


        #region ptc setting
        /// <summary>
        /// Emitters per channel. DrawPtc1 works through them one index at a time.
        /// </summary>
        private const int ptcCount_Grp = 100;
        /// <summary>
        /// Particles per emitter, passed to each emitter's constructor.
        /// </summary>
        private const int ptcCount_B = 100;

        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        /// <summary>
        /// Anchor positions start at (0,0) and are changed only by UpdatePtc.
        /// </summary>
        private Vector2 pPtcEye1 = new Vector2();

        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        private Vector2 pPtcEye2 = new Vector2();

        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        private Vector2 pPtcEye3 = new Vector2();

        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        private Vector2 pPtcEye4 = new Vector2();

        public List<EN_Ptc> listPtc触手1_L = new List<EN_Ptc>();
        private Vector2 pPtc触手1_L = new Vector2();

        public List<EN_Ptc> listPtc触手1_R = new List<EN_Ptc>();
        private Vector2 pPtc触手1_R = new Vector2();

        public List<EN_Ptc> listPtc触手2_L = new List<EN_Ptc>();
        private Vector2 pPtc触手2_L = new Vector2();

        public List<EN_Ptc> listPtc触手2_R = new List<EN_Ptc>();
        private Vector2 pPtc触手2_R = new Vector2();

        public List<EN_Ptc> listPtc触手3_L = new List<EN_Ptc>();
        private Vector2 pPtc触手3_L = new Vector2();

        public List<EN_Ptc> listPtc触手3_R = new List<EN_Ptc>();
        private Vector2 pPtc触手3_R = new Vector2();

        public List<EN_Ptc> listPtc触手4_L = new List<EN_Ptc>();
        private Vector2 pPtc触手4_L = new Vector2();

        public List<EN_Ptc> listPtc触手4_R = new List<EN_Ptc>();
        private Vector2 pPtc触手4_R = new Vector2();

        #endregion



        /// <summary>
        /// Allocates all 12 × 100 emitters. Their particle arrays are created only later, by each
        /// emitter's Init.
        /// </summary>
        public EN(float _hp, float _xAmend, float _yAmend)
        {
            hp = _hp;
            ctrl = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;

            for (int c = 0; c < ptcCount_Grp; c++)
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

        /// <summary>
        /// Resets every emitter, then re-initializes the controller with this boss's HP. That
        /// builds a new Path1, so movement restarts from its first waypoint.
        /// </summary>
        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;

            for (int c = 0; c < ptcCount_Grp; c++)
            {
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
            // The EBrkType value 15 and speed G4B1_Easy_10 are fixed here, not passed in.
            ctrl.Init(hp, (AldeRen.EBrkType)15, AldeRen.Spd.G4B1_Easy_10);
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            // BaseDraw is skipped once HP reaches zero, but the HP bar is drawn every frame.
            if (!ctrl.init.p1.IsHp0) BaseDraw(ctrl.init.p1.IsHp0, EnyPos1, _s);
            Game1.bossHp.Draw_G4B1(ctrl.init.p1.eny1.HP);

            // The tentacle anchors passed here are last frame's values, since UpdatePtc runs after
            // this call. On the first Draw they are all (0,0). Ctrl_Path1 uses only the fourth
            // pair.
            ctrl.Draw(pPtc触手1_L, pPtc触手1_R, pPtc触手2_L, pPtc触手2_R,
            pPtc触手3_L, pPtc触手3_R, pPtc触手4_L, pPtc触手4_R);

            // Particles stop updating and drawing once the path reports zero HP or is over.
            if (!ctrl.init.p1.IsHp0 && !ctrl.init.p1.IsOver)
            {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
        }


        /// <summary>
        /// Places each anchor at a fixed offset from the boss, with X scaled by Res.W and Y by
        /// Res.H. With both at 1 and the boss at (400, -43), the first eye sits at (357, -97).
        /// </summary>
        private void UpdatePtc(Vector2 _p)
        {
            pPtcEye1.X = _p.X - 43 * AldeRen.Res.W;
            pPtcEye1.Y = _p.Y - 54 * AldeRen.Res.H;

            pPtcEye2.X = _p.X + 74 * AldeRen.Res.W;
            pPtcEye2.Y = _p.Y - 54 * AldeRen.Res.H;

            pPtcEye3.X = _p.X - 35 * AldeRen.Res.W;
            pPtcEye3.Y = _p.Y + 5 * AldeRen.Res.H;


            pPtcEye4.X = _p.X + 74 * AldeRen.Res.W;
            pPtcEye4.Y = _p.Y + 5 * AldeRen.Res.H;

            pPtc触手1_L.X = _p.X - 300 * AldeRen.Res.W;
            pPtc触手1_L.Y = _p.Y + 86 * AldeRen.Res.H;

            pPtc触手1_R.X = _p.X + 350 * AldeRen.Res.W;
            pPtc触手1_R.Y = _p.Y + 86 * AldeRen.Res.H;

            pPtc触手2_L.X = _p.X - 330 * AldeRen.Res.W;
            pPtc触手2_L.Y = _p.Y + 156 * AldeRen.Res.H;

            pPtc触手2_R.X = _p.X + 360 * AldeRen.Res.W;
            pPtc触手2_R.Y = _p.Y + 156 * AldeRen.Res.H;

            pPtc触手3_L.X = _p.X - 200 * AldeRen.Res.W;
            pPtc触手3_L.Y = _p.Y + 176 * AldeRen.Res.H;

            pPtc触手3_R.X = _p.X + 230 * AldeRen.Res.W;
            pPtc触手3_R.Y = _p.Y + 176 * AldeRen.Res.H;

            pPtc触手4_L.X = _p.X - 135 * AldeRen.Res.W;
            pPtc触手4_L.Y = _p.Y + 226 * AldeRen.Res.H;

            pPtc触手4_R.X = _p.X + 165 * AldeRen.Res.W;
            pPtc触手4_R.Y = _p.Y + 226 * AldeRen.Res.H;
        }

        /// <summary>
        /// Finds the first index whose eye-1 emitter isn't over, draws that index in all twelve
        /// channels, then stops. So only one emitter per channel is active at a time. Eye 1 alone
        /// decides when the next index takes over. Once all 100 are over, nothing is drawn.
        /// </summary>
        private void DrawPtc1()
        {
            for (int c = 0; c < ptcCount_Grp; c++)
                if (!listPtcEye1[c].IsOver)
                {
                    listPtcEye1[c].Draw(pPtcEye1);
                    listPtcEye2[c].Draw(pPtcEye2);
                    listPtcEye3[c].Draw(pPtcEye3);
                    listPtcEye4[c].Draw(pPtcEye4);

                    listPtc触手1_L[c].Draw(pPtc触手1_L);
                    listPtc触手1_R[c].Draw(pPtc触手1_R);
                    listPtc触手2_L[c].Draw(pPtc触手2_L);
                    listPtc触手2_R[c].Draw(pPtc触手2_R);
                    listPtc触手3_L[c].Draw(pPtc触手3_L);
                    listPtc触手3_R[c].Draw(pPtc触手3_R);
                    listPtc触手4_L[c].Draw(pPtc触手4_L);
                    listPtc触手4_R[c].Draw(pPtc触手4_R);
                    return;
                }
        }
    }
}
