/*
 * Represents the boss on screen. It owns the Ctrl that moves the boss and fires its bullets, plus
 * twelve lists of particle emitters: four at eye points and eight at left and right tentacle
 * points, each at a fixed offset from the body. The constructor allocates the emitters, Init
 * resets them and the controller, and Draw renders the body, runs the controller with the tentacle
 * anchors, then moves the anchors and draws one emitter from each list. Only the first eye list
 * decides which emitter index is active.
 */
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl;
using RalriNix._06_Eny._4Boss.G4.B1_6.Path;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_6
{
    public class EN : ENBase
    {
        Vector2 EnyPos1 { get { return ctrl.init.p1.RealPos; } }
        FA1C eny1 { get { return ctrl.init.p1.eny1; } }
        FA2C eny2 { get { return ctrl.init.p1.eny2; } }
        float xAmend;
        float yAmend;
        /// <summary>
        /// This value is both the number of emitters in each list and the particle count given to
        /// each emitter, so each list holds 100 × 100 particle slots.
        /// </summary>
        const int ptcCount_Grp = 100;

        const int ptcCount_B = 100;
        public float EnyItv = 0.018f;
        float amendX = 5f * Res.W;
        
        public Ctrl.Ctrl ctrl;
        public EN(float _hp, float _xAmend, float _yAmend)
        {
            hp = _hp;
            ctrl = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;

            // Emitters are created only here and Init only resets them, so Init can be called
            // repeatedly without the lists growing.
            for (int i = 0; i < ptcCount_Grp; i++)
            {
                listPtcEye1.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye2.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye3.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye4.Add(new EN_RedPtc(ptcCount_Grp));

                listPtc触手1_L.Add(new EN_Ptc(ptcCount_Grp));
                listPtc触手1_R.Add(new EN_Ptc(ptcCount_Grp));

                listPtc触手2_L.Add(new EN_Ptc(ptcCount_Grp));
                listPtc触手2_R.Add(new EN_Ptc(ptcCount_Grp));

                listPtc触手3_L.Add(new EN_Ptc(ptcCount_Grp));
                listPtc触手3_R.Add(new EN_Ptc(ptcCount_Grp));

                listPtc触手4_L.Add(new EN_Ptc(ptcCount_Grp));
                listPtc触手4_R.Add(new EN_Ptc(ptcCount_Grp));
            }
            
        }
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

                listPtc触手1_L[i].Init(); ;
                listPtc触手1_R[i].Init();

                listPtc触手2_L[i].Init();
                listPtc触手2_R[i].Init();

                listPtc触手3_L[i].Init();
                listPtc触手3_R[i].Init();

                listPtc触手4_L[i].Init();
                listPtc触手4_R[i].Init();
            }

            // Passes the hp stored by the constructor, so the path body built in Init.InitPrm gets
            // that health.
            ctrl.Init(hp, EBrkType.爆2_Toraiki, Spd.G4B1_Easy_10);


            ENBase_不处理IsMiss();
        }
        Vector2 pPtcEye1 = new Vector2();
        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        Vector2 pPtcEye2 = new Vector2();
        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        Vector2 pPtcEye3 = new Vector2();
        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        Vector2 pPtcEye4 = new Vector2();
        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();

        Vector2 pPtc触手1_L = new Vector2();
        public List<EN_Ptc> listPtc触手1_L = new List<EN_Ptc>();
        Vector2 pPtc触手1_R = new Vector2();
        public List<EN_Ptc> listPtc触手1_R = new List<EN_Ptc>();

        Vector2 pPtc触手2_L = new Vector2();
        public List<EN_Ptc> listPtc触手2_L = new List<EN_Ptc>();
        Vector2 pPtc触手2_R = new Vector2();
        public List<EN_Ptc> listPtc触手2_R = new List<EN_Ptc>();

        Vector2 pPtc触手3_L = new Vector2();
        public List<EN_Ptc> listPtc触手3_L = new List<EN_Ptc>();
        Vector2 pPtc触手3_R = new Vector2();
        public List<EN_Ptc> listPtc触手3_R = new List<EN_Ptc>();

        Vector2 pPtc触手4_L = new Vector2();
        public List<EN_Ptc> listPtc触手4_L = new List<EN_Ptc>();
        Vector2 pPtc触手4_R = new Vector2();
        public List<EN_Ptc> listPtc触手4_R = new List<EN_Ptc>();
        /// <summary>
        /// Must follow Init, since ctrl.init.p1 does not exist before it.
        /// </summary>
        public void Draw(string _s)
        {
            if (ctrl.init.p1.IsHp0 == false) BaseDraw(ctrl.init.p1.IsHp0, EnyPos1, _s);
            // The anchors passed here are the ones UpdatePtc computed on the previous call,
            // because UpdatePtc runs afterwards. On the first call they are still zero vectors.
            ctrl.Draw(pPtc触手1_L, pPtc触手1_R, pPtc触手2_L, pPtc触手2_R, pPtc触手3_L, pPtc触手3_R, pPtc触手4_L, pPtc触手4_R);
            // Particles stop moving and drawing once the body reaches zero hp or its path is over.
            if (ctrl.init.p1.IsHp0 == false && ctrl.init.p1.IsOver == false)
            {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
        }

        /// <summary>
        /// Places each anchor at a fixed offset from the body, scaled by Res.W and Res.H. For
        /// example, with the body at (500, 300) and both scales 1, eye 1 is at (457, 246) and the
        /// first left tentacle is at (200, 386).
        /// </summary>
        void UpdatePtc(Vector2 _p)
        {
            pPtcEye1.X = _p.X - 43f * Res.W;
            pPtcEye1.Y = _p.Y - 54f * Res.H;

            pPtcEye2.X = _p.X + 74f * Res.W;
            pPtcEye2.Y = _p.Y - 54f * Res.H;

            pPtcEye3.X = _p.X - 35f * Res.W;
            pPtcEye3.Y = _p.Y + 5f * Res.H;

            pPtcEye4.X = _p.X + 74f * Res.W;
            pPtcEye4.Y = _p.Y + 5f * Res.H;

            
            pPtc触手1_L.X = _p.X - 300f * Res.W;
            pPtc触手1_L.Y = _p.Y + 86f * Res.H;

            pPtc触手1_R.X = _p.X + 350f * Res.W;
            pPtc触手1_R.Y = _p.Y + 86f * Res.H;

            
            pPtc触手2_L.X = _p.X - 330f * Res.W;
            pPtc触手2_L.Y = _p.Y + 156f * Res.H;

            pPtc触手2_R.X = _p.X + 360f * Res.W;
            pPtc触手2_R.Y = _p.Y + 156f * Res.H;

            
            pPtc触手3_L.X = _p.X - 200f * Res.W;
            pPtc触手3_L.Y = _p.Y + 176f * Res.H;

            pPtc触手3_R.X = _p.X + 230f * Res.W;
            pPtc触手3_R.Y = _p.Y + 176f * Res.H;

            
            pPtc触手4_L.X = _p.X - 135f * Res.W;
            pPtc触手4_L.Y = _p.Y + 226f * Res.H;

            pPtc触手4_R.X = _p.X + 165f * Res.W;
            pPtc触手4_R.Y = _p.Y + 226f * Res.H;
        }
        /// <summary>
        /// Finds the first index whose eye-1 emitter is not over, draws that index in all twelve
        /// lists, then breaks, so one emitter per list runs at a time. When eye-1 emitter i
        /// finishes, the next call moves every list to i + 1; once all 100 are over, nothing is
        /// drawn.
        /// </summary>
        void DrawPtc1()
        {
            for (int i = 0; i < ptcCount_Grp; i++) if (listPtcEye1[i].IsOver == false)
            {
                listPtcEye1[i].Draw(pPtcEye1);
                listPtcEye2[i].Draw(pPtcEye2);
                listPtcEye3[i].Draw(pPtcEye3);
                listPtcEye4[i].Draw(pPtcEye4);

                listPtc触手1_L[i].Draw(pPtc触手1_L);
                listPtc触手1_R[i].Draw(pPtc触手1_R);

                listPtc触手2_L[i].Draw(pPtc触手2_L);
                listPtc触手2_R[i].Draw(pPtc触手2_R);

                listPtc触手3_L[i].Draw(pPtc触手3_L);
                listPtc触手3_R[i].Draw(pPtc触手3_R);

                listPtc触手4_L[i].Draw(pPtc触手4_L);
                listPtc触手4_R[i].Draw(pPtc触手4_R);
                break;
            }
        }
    }
}
