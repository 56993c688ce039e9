/*
 * Runs a boss enemy that wraps a Ctrl for its path and bullets and adds twelve particle trails
 * around its body: four eye spots using EN_RedPtc and four left/right tentacle pairs using EN_Ptc.
 * The constructor fills each trail list with ptcCount_Grp emitters. Init resets every emitter and
 * then the Ctrl, and must run before Draw because the position properties read ctrl.init.p1. Each
 * Draw draws the body while it is alive, forwards the tentacle anchors to Ctrl.Draw, then
 * recomputes all anchors from the body position and draws one emitter index from every list.
 * EN_RedPtc releases particles from a point at fixed intervals, moves each one in a random
 * direction and shrinks it until it stops being drawn.
 */
using System.Collections.Generic;
using AldeRen;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G4.B1_5
{
	using RalriNix._043_FA._1;
	using RalriNix._043_FA._2;




	//***********************************************************************
	public class EN : ENBase
	{
		//*******************************************************************
		//*******************************************************************
		//*******************************************************************
		private Vector2 EnyPos1
		{
			get
			{     
				// Reads through ctrl.init.p1, which is null before Init. The other two properties
				// below have the same precondition.
				return ctrl.init.p1.RealPos;
			}
		}

		private FA1C eny1
		{
			get 
			{    
				return ctrl.init.p1.eny1;
			}
		}
		
		private FA2C eny2
		{
			get 
			{    
				return ctrl.init.p1.eny2;
			}
		}

        public Ctrl.Ctrl ctrl;
        public float EnyItv = 0.018f;
        float amendX = 5 * Res.W;
        float xAmend;
        float yAmend;

        //***************************************************************
        // C o n s t r u c t o r - 初期化
        //***************************************************************
        public EN(float _hp, float _xAmend, float _yAmend)
        {
            hp = _hp;
            // The Ctrl exists from here on, but its path is only built when Init calls ctrl.Init.
            ctrl = new Ctrl.Ctrl();

            xAmend = _xAmend;
            yAmend = _yAmend;

            // Each list gets ptcCount_Grp emitters, each built for ptcCount_Grp particles, so
            // every list holds 100 × 100 particle slots once Init allocates them.
            for (int c = 0; c < ptcCount_Grp; c++)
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
        /// <summary>
        /// Re-initializing every emitter reallocates its particle arrays and clears IsOver, so a
        /// repeated Init restarts all trails from the first emitter.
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
            
            // Builds the path from the HP stored by the constructor, with a fixed break type and
            // speed.
            ctrl.Init(hp, EBrkType.爆2_Toraiki, Spd.G4B1_Easy_10);
            ENBase_不处理IsMiss();
        }

        //***************************************************
        public void Draw(string _s)
        {
            // The body is drawn only while HP is above zero. Ctrl.Draw below still runs after
            // that, so the path and its bullets keep updating.
            if (!ctrl.init.p1.IsHp0) 
                BaseDraw(ctrl.init.p1.IsHp0, EnyPos1, _s);

            // These tentacle anchors were computed by UpdatePtc on the previous call. On the first
            // call they are all zero vectors, and once the particle branch below stops running
            // they keep their last values.
            ctrl.Draw(posPtc触手1_L, posPtc触手1_R,
                posPtc触手2_L, posPtc触手2_R,
                posPtc触手3_L, posPtc触手3_R,
                posPtc触手4_L, posPtc触手4_R);


            if (!ctrl.init.p1.IsHp0 && !ctrl.init.p1.IsOver)
            {
                // Anchors and particles are updated only while the enemy lives and its path is not
                // over.
                UpdatePtc(EnyPos1);

                DrawPtc1();
            }
        }
        //******************************************************************
        //******************************************************************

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


        /// <summary>
        /// Serves both as the number of emitters per list and as the particle count of each
        /// emitter.
        /// </summary>
        const int ptcCount_Grp = 100;
        const int ptcCount_B = 100;
        //***********************************
        void UpdatePtc(Vector2 _p)
        {
            // Offsets are in base pixels scaled by Res.W and Res.H. For example, with both at 1
            // and _p = (400, 300), eye 1 lands at (357, 246). Left and right offsets are not
            // mirror images: each right tentacle anchor sits 30 to 50 pixels further out than its
            // left partner.
            posPtcEye1.X = _p.X - 43 * Res.W;
            posPtcEye1.Y = _p.Y - 54 * Res.H;

            posPtcEye2.X = _p.X + 74 * Res.W;
            posPtcEye2.Y = _p.Y - 54 * Res.H;

            posPtcEye3.X = _p.X - 35 * Res.W;
            posPtcEye3.Y = _p.Y + 05 * Res.H;

            posPtcEye4.X = _p.X + 74 * Res.W;
            posPtcEye4.Y = _p.Y + 05 * Res.H;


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
        //****************************************************
        void DrawPtc1()
        {
            //************************************
            for (int c = 0; c < ptcCount_Grp; c++)
            {
                // Only the first index whose eye-1 emitter is not over is drawn, across all twelve
                // lists, and then the loop stops. When that emitter ends, the next call moves on
                // to the following index. The emitters therefore play one after another, and
                // nothing is drawn once all of them are over; emitters sharing an index advance
                // together because they are drawn on the same calls.
                if (!listPtcEye1[c].IsOver)
                {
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
    }

    /// <summary>
    /// Each particle slot waits at the 9999 position until it is spawned, and spawn times are
    /// spread out by itv.
    /// </summary>
    public class EN_RedPtc
    {
        float fTime;
        Vector2[] listBgPos;
        float[] fTimes;
        //*********************************
        float itv = 0.07f;
        /// <summary>
        /// The value 1000 only applies to the parameterless constructor; EN passes ptcCount_Grp.
        /// </summary>
        int count = 1000;
        public AldeRen.OTT ottIsHp0 = new OTT(1.0f);

        public EN_RedPtc() { }
        public EN_RedPtc(int _count)
        {
            count = _count;
        }
        /// <summary>
        /// Must run before Draw, since it allocates the arrays. It also clears IsOver, so a
        /// finished emitter can play again.
        /// </summary>
        public void Init()
        {
            IsOver = false;

            ottIsHp0.Init();
            
            listBgPos = new Vector2[count];
            fTimes = new float[count];

            ranCir360 = new int[count];

            listScale = new float[count];

            fTime = 0;
            for (int c = 0; c < listBgPos.Length; c++)
            {
                // An X of 9999 marks a slot that has not been spawned yet, and both Draw and
                // IsOverChk test for that value.
                listBgPos[c] = new Vector2(9999, 9999);
                listScale[c] = RanHlp.Flt(0.4f, 0.45f);
                fTimes[c] = 0;
            }
        }

        private const float spd0 = 10;
        public bool IsOver;
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int c = 0; c < count; c++)
            {
                // Particle c becomes eligible once fTime exceeds itv * c. For example, at fTime =
                // 0.15 particles 0, 1 and 2 qualify (0, 0.07, 0.14), and the loop breaks at 3
                // because every later slot starts later still.
                if (fTime > itv * c)
                {
                    if (listBgPos[c].X != 9999)
                    {
                        // A particle is drawn only while its age is under fTimesLmt and its scale
                        // is at least scaleDrawLmt. Age grows by Cfg.ItvPlus / Res.W and scale
                        // falls by half that, so a particle starting at scale 0.4 stops at age
                        // (0.4 - 0.02) / 0.5 = 0.76, before the 1.2 age limit. Slots that fail the
                        // test stay where they stopped and are skipped.
                        if (fTimes[c] < fTimesLmt && listScale[c] >= scaleDrawLmt)
                        {
                            listBgPos[c].X += Cir.c0360.cir[ranCir360[c]].X * Cfg.ItvPlus * spd0;   //随机点 * 方向.  移动.
                            listBgPos[c].Y += Cir.c0360.cir[ranCir360[c]].Y * Cfg.ItvPlus * spd0;   //随机点 * 方向.  移动.

                            fTimes[c] += Cfg.ItvPlus / Res.W;
                            listScale[c] -= Cfg.ItvPlus / Res.W * scaleDecPrm;

                            Draw_Sub(listBgPos[c], listScale[c]);
                        }
                    }
                    else
                    {
                        // A newly spawned particle gets its position and random direction index
                        // here, but it is not moved or drawn until the next call.
                        listBgPos[c] = _p;  //初始化为boss位置.
                        ranCir360[c] = RanHlp.Int(0, 360);
                    }
                }
                else
                    break;
            }
            // Called with 1, so only the last-slot test in IsOverChk can end the emitter.
            IsOverChk(1);
        }
        //*****************************************************
        //*****************************************************
        const float fTimesLmt = 1.2f;
        int[] ranCir360;

        Color c1 = new Color(255, 255, 255, 255);

        const float scaleDecPrm = 0.5f;
        const float scaleDrawLmt = 0.02f;

        float[] listScale;

        //***************************************
        public void Draw_Sub(Vector2 _p, float _scale)
        {
            // Every particle uses the same opaque white c1; only its position and scale vary.
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }
        //************************************
        //************************************
        //************************************
        void IsOverChk(float _hp)
        {
            if (_hp <= 0)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;

            // The emitter ends as soon as its last slot is spawned, which happens once fTime
            // exceeds itv * (count - 1), or 6.93 for 100 particles. Particles still in flight are
            // then no longer drawn, because Draw returns early.
            if (listBgPos[listBgPos.Length - 1].X != 9999)
                IsOver = true;
        }
    }
}
