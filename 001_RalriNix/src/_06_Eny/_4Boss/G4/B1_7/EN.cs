/*
 * Presents the enemy on screen. EN owns a Ctrl that runs the path and Blt groups, plus twelve
 * parallel lists of particle objects: four eye lists and eight 触手 lists, placed around the enemy.
 * The constructor allocates every particle object, and Init resets them and the Ctrl. Draw is then
 * called repeatedly. It shows the base enemy, runs the Ctrl with the 触手 positions, and, while the
 * enemy has hit points and is not over, recomputes every emitter position from the enemy's current
 * position and draws one particle set.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl;

namespace RalriNix._06_Eny._4Boss.G4.B1_7
{
    public class EN : ENBase
    {
        private float xAmend;
        private float yAmend;

        public Ctrl.Ctrl ctrl;

        /// <summary>
        /// ptcCount_Grp is both the number of objects in each list and the slot count given to each
        /// EN_RedPtc; ptcCount_B is the count given to each EN_Ptc.
        /// </summary>
        private const int ptcCount_Grp = 100;
        private const int ptcCount_B = 100;

        /// <summary>
        /// Reads through ctrl.init.p1, so it is valid only after Init has built the path.
        /// </summary>
        private Vector2 EnyPos1 { get { return ctrl.init.p1.RealPos; } }
        
        private FA1C eny1 { get { return ctrl.init.p1.eny1; } } 
        private FA2C eny2 { get { return ctrl.init.p1.eny2; } }

        public float EnyItv = 0.018f;

        private float amendX = 5 * Res.W;

        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        private Vector2 posPtcEye1 = new Vector2();
        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        private Vector2 posPtcEye2 = new Vector2();
        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        private Vector2 posPtcEye3 = new Vector2();
        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        private Vector2 posPtcEye4 = new Vector2();

        public List<EN_Ptc> listPtc触手1_L = new List<EN_Ptc>();
        private Vector2 posPtc触手1_L = new Vector2();
        public List<EN_Ptc> listPtc触手1_R = new List<EN_Ptc>();
        private Vector2 posPtc触手1_R = new Vector2();

        public List<EN_Ptc> listPtc触手2_L = new List<EN_Ptc>();
        private Vector2 posPtc触手2_L = new Vector2();
        public List<EN_Ptc> listPtc触手2_R = new List<EN_Ptc>();
        private Vector2 posPtc触手2_R = new Vector2();

        public List<EN_Ptc> listPtc触手3_L = new List<EN_Ptc>();
        private Vector2 posPtc触手3_L = new Vector2();
        public List<EN_Ptc> listPtc触手3_R = new List<EN_Ptc>();
        private Vector2 posPtc触手3_R = new Vector2();

        public List<EN_Ptc> listPtc触手4_L = new List<EN_Ptc>();
        private Vector2 posPtc触手4_L = new Vector2();
        public List<EN_Ptc> listPtc触手4_R = new List<EN_Ptc>();
        private Vector2 posPtc触手4_R = new Vector2();

        public EN(float _hp, float _xAmend, float _yAmend)
        {
            hp = _hp;
            ctrl = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;

            // Index i refers to the same set in all twelve lists, and DrawPtc1 relies on every
            // list holding ptcCount_Grp entries.
            for (int i = 0; i < ptcCount_Grp; i++)
            {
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

        public void Init(float _nextLmt, Vector2 _amend)
        {
            this.BaseInit();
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

            // Passes the hp stored by the constructor, so each Init restarts the path with that
            // value.
            ctrl.Init(hp, EBrkType.爆3_Toraiki_1_2, Spd.G4B1_Easy_20);
            this.ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            if(!ctrl.init.p1.IsHp0)
                this.BaseDraw(ctrl.init.p1.IsHp0, EnyPos1, _s);

            // These 触手 positions come from UpdatePtc on the previous call, so the Ctrl lags by one
            // call. On the first call they are still zero vectors, and once the enemy loses its
            // hit points or is over they stop changing.
            ctrl.Draw(posPtc触手1_L, posPtc触手1_R, posPtc触手2_L, posPtc触手2_R, posPtc触手3_L, posPtc触手3_R, posPtc触手4_L, posPtc触手4_R);
            
            if (!ctrl.init.p1.IsHp0 && !ctrl.init.p1.IsOver)
            {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
        }

        private void UpdatePtc(Vector2 _p)
        {
            // Offsets are base units scaled by Res.W and Res.H. With both equal to 1 and _p at
            // (500, 300), eye 1 sits at (457, 246), and 触手1 left and right sit at (200, 386) and
            // (850, 386).
            posPtcEye1.X = _p.X - 43 * Res.W;
            posPtcEye1.Y = _p.Y - 54 * Res.H;
            posPtcEye2.X = _p.X +74 * Res.W;
            posPtcEye2.Y = _p.Y - 54 * Res.H;
            posPtcEye3.X = _p.X - 35 * Res.W;
            posPtcEye3.Y = _p.Y +  5 * Res.H;
            posPtcEye4.X = _p.X +74 * Res.W;
            posPtcEye4.Y = _p.Y +  5 * Res.H;


            // The right-hand offsets are larger than the left ones (350 against 300 for 触手1), so
            // each pair is not mirrored around _p.
            posPtc触手1_L.X = _p.X - 300 * Res.W;
            posPtc触手1_L.Y = _p.Y +  86 * Res.H;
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
        /// Draws only the first index whose eye 1 emitter is not over, across all twelve lists, and
        /// then stops. The eye 1 emitter alone decides when the whole set moves to the next index.
        /// If every eye 1 emitter is over, nothing is drawn.
        /// </summary>
        private void DrawPtc1()
        {
            for (int i = 0; i < ptcCount_Grp; i++)
            {
                // An EN_RedPtc with 100 slots becomes over once its last slot launches, after its
                // elapsed time passes 6.93 (0.07 × 99), so each index stays in use for about that
                // long.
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
                    break;
                }
            }
        }
    }
}
