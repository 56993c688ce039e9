/*
 * Runs one boss stage: EN draws the enemy body, hands per-frame path and bullet work to its Ctrl,
 * and places glow particle emitters at fixed offsets around the enemy. The constructor builds Ctrl
 * and the emitter lists. Init must run before any Draw call, because it resets every emitter and
 * makes Ctrl create the enemy path that EnyPos1 reads. EN_RedPtc is a single emitter. It releases
 * its particles one by one at a given point, then moves each one outward in a random direction
 * while it shrinks.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix;

using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using File = System.IO.File;
namespace RalriNix._06_Eny._4Boss.G4.B1_4
{
    // 子关卡
    public class EN : ENBase
    {
        private float xAmend;
        private float yAmend;

        /// <summary>
        /// These three properties read through ctrl.init.enyPath1, which Init.InitPrm creates, so
        /// they are usable only after EN.Init has run.
        /// </summary>
        private Microsoft.Xna.Framework.Vector2 EnyPos1 { get { return ctrl.init.enyPath1.RealPos; } }
        private FA1C eny1 { get { return ctrl.init.enyPath1.eny1; } }
        private FA2C eny2 { get { return ctrl.init.enyPath1.eny2; } }

        public G4B1_4.Ctrl.Ctrl ctrl;
        public float EnyItv = 0.018f;

        private float amendX = 5 * Res.W;

        // Effect: 红光
        private const int ptcCount_Grp = 100;
        /// <summary>
        /// Each list holds ptcCount_Grp emitters, and each emitter is built with ptcCount_Grp
        /// particles, so 100 × 100 here. DrawPtc1 plays one emitter of each list at a time, so the
        /// same index in all twelve lists advances in lockstep.
        /// </summary>
        public List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        private Vector2 posPtcEye1 = new Vector2();
        public List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        private Vector2 posPtcEye2 = new Vector2();
        public List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        private Vector2 posPtcEye3 = new Vector2();
        public List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        private Vector2 posPtcEye4 = new Vector2();

        // Effect: 紫光触手
        private const int ptcCount_B = 100;
        /// <summary>
        /// The _L/_R lists pair up by number, and each one is drawn at its matching posPtc field,
        /// which UpdatePtc sets.
        /// </summary>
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

        /// <summary>
        /// Only allocates. The emitters' particle arrays stay null until Init calls Init on each
        /// emitter.
        /// </summary>
        public EN(float _hp, float _xAmend, float _yAmend)
        {
            hp = _hp;
            ctrl = new G4B1_4.Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;

            // Effect: 红光
            for (int c = 0; c < ptcCount_Grp; c++)
            {
                listPtcEye1.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye2.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye3.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye4.Add(new EN_RedPtc(ptcCount_Grp));
            }
            // Effect: 紫光触手
            for (int c = 0; c < ptcCount_B; c++)
            {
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
        /// Resets all emitters, then Ctrl, which builds a fresh enemy path with the stored hp. A
        /// second Init call therefore restarts both the effects and the enemy.
        /// </summary>
        public void Init(float _nextLmt,Microsoft.Xna.Framework.Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;

            // Effect
            for (int c = 0; c < ptcCount_Grp; c++)
            {
                listPtcEye1[c].Init();
                listPtcEye2[c].Init();
                listPtcEye3[c].Init();
                listPtcEye4[c].Init();
            }
            // Effect: 紫光触手
            for (int c = 0; c < ptcCount_B; c++)
            {
                listPtc触手1_L[c].Init();
                listPtc触手1_R[c].Init();
                listPtc触手2_L[c].Init();
                listPtc触手2_R[c].Init();
                listPtc触手3_L[c].Init();
                listPtc触手3_R[c].Init();
                listPtc触手4_L[c].Init();
                listPtc触手4_R[c].Init();
            }

            ctrl.Init(hp, EBrkType.爆2_Toraiki, Spd.G4B1_Easy_10);
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            // The body is drawn only while enyPath1 reports hp above zero. Once IsHp0 is set, only
            // ctrl.Draw keeps running, so its path and bullets can finish.
            if (!ctrl.init.enyPath1.IsHp0) BaseDraw(ctrl.init.enyPath1.IsHp0, EnyPos1, _s);
            // This runs before UpdatePtc, so Ctrl receives the positions from the previous frame.
            // They are (0,0) on the first frame and stay frozen once the enemy dies or its path is
            // over.
            ctrl.Draw(posPtc触手1_L, posPtc触手1_R, posPtc触手2_L, posPtc触手2_R, posPtc触手3_L, posPtc触手3_R, posPtc触手4_L, posPtc触手4_R);
            if (!ctrl.init.enyPath1.IsHp0 && !ctrl.init.enyPath1.IsOver)
            {
                UpdatePtc(EnyPos1);
                DrawPtc1();
            }
        }

        // Effect: 红光
        private void UpdatePtc(Vector2 _p)
        {
            // Offsets are in base units, scaled by Res.W/Res.H so the effects track the body at
            // any resolution. The two eye rows sit 54 units above and 5 units below the enemy
            // position.
            posPtcEye1.X = _p.X - 43 * Res.W;
            posPtcEye1.Y = _p.Y - 54 * Res.H;
            posPtcEye2.X = _p.X + 74 * Res.W;
            posPtcEye2.Y = _p.Y - 54 * Res.H;
            posPtcEye3.X = _p.X - 35 * Res.W;
            posPtcEye3.Y = _p.Y + 5 * Res.H;
            posPtcEye4.X = _p.X + 74 * Res.W;
            posPtcEye4.Y = _p.Y + 5 * Res.H;
            // Effect: 紫光触手
            posPtc触手1_L.X = _p.X - 300 * Res.W;
            posPtc触手1_L.Y = _p.Y + 86 * Res.H;
            // Right offsets are larger than left ones, so each pair is centred right of _p. For
            // example, pair 1 has its midpoint at (−300+350)/2 = +25 × Res.W.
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
        /// Draws index c of every list for the first c whose listPtcEye1 emitter is not over, then
        /// stops. Only listPtcEye1 is tested, so the other lists follow its timing.
        /// </summary>
        private void DrawPtc1()
        {
            for (int c = 0; c < ptcCount_Grp; c++) if (!listPtcEye1[c].IsOver)
                {
                    // Effect: 红光
                    listPtcEye1[c].Draw(posPtcEye1);
                    listPtcEye2[c].Draw(posPtcEye2);
                    listPtcEye3[c].Draw(posPtcEye3);
                    listPtcEye4[c].Draw(posPtcEye4);
                    // Effect: 紫光触手
                    listPtc触手1_L[c].Draw(posPtc触手1_L);
                    listPtc触手1_R[c].Draw(posPtc触手1_R);
                    listPtc触手2_L[c].Draw(posPtc触手2_L);
                    listPtc触手2_R[c].Draw(posPtc触手2_R);
                    listPtc触手3_L[c].Draw(posPtc触手3_L);
                    listPtc触手3_R[c].Draw(posPtc触手3_R);
                    listPtc触手4_L[c].Draw(posPtc触手4_L);
                    listPtc触手4_R[c].Draw(posPtc触手4_R);
                    // Without this break, every unfinished emitter index would be drawn in the
                    // same frame.
                    break;
                }
        }
    }

    // Effect: 红光
    public class EN_RedPtc
    {
        /// <summary>
        /// Per-frame move distance is a unit circle vector × Cfg.ItvPlus × 10.
        /// </summary>
        private const float spd0 = 10;
        public bool IsOver;
        private float fTime;

        private const float fTimesLmt = 1.2f;
        /// <summary>
        /// Holds one angle index into Cir.c0360.cir per particle, chosen when the particle is
        /// released.
        /// </summary>
        private int[] ranCir360;
        private const float scaleDecPrm = 0.5f;
        private const float scaleDrawLmt = 0.02f;
        /// <summary>
        /// Runs its countdown only when IsOverChk gets hp ≤ 0. Draw always passes 1, so here it is
        /// reset and nothing more.
        /// </summary>
        public OTT ottIsHp0 = new OTT(1);

        // 修正版本
        private Vector2[] listBgPos;
        /// <summary>
        /// Holds the age of each particle in seconds. A particle stops drawing once its age reaches
        /// fTimesLmt.
        /// </summary>
        private float[] fTimes;
        /// <summary>
        /// Particle d is released once the emitter's own time passes 0.07 × d. With count 100, the
        /// last one goes out after about 6.93 s.
        /// </summary>
        private float itv = 0.07f;
        /// <summary>
        /// Sets the length of every per-particle array. Init uses it, so changing it after Init
        /// breaks indexing.
        /// </summary>
        private int count = 1000;

        Color c1 = new Color(255, 255, 255, 255);
        private float[] listScale;

        public EN_RedPtc() { }

        public EN_RedPtc(int _count)
        {
            count = _count;// 默认1000个
        }

        /// <summary>
        /// Reallocates the arrays and clears the time, so it must run before the first Draw and
        /// again to replay the emitter.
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
                // An X of 9999 marks a particle that has not been released yet. Draw and IsOverChk
                // both test for it.
                listBgPos[c] = new Vector2(9999, 9999);

                // A particle starting at 0.42 and shrinking by 0.5 per second hits the 0.02 floor
                // after 0.8 s. This is earlier than the 1.2 s age limit, so the size usually ends
                // the particle first.
                listScale[c] = RanHlp.Flt(0.4f, 0.45f);

                fTimes[c] = 0;
            }
        }

        /// <summary>
        /// Each call advances the emitter by one frame. It releases every particle whose delay has
        /// passed and moves and draws those already released. _p is used only at release, so later
        /// particles start wherever the anchor is at that moment.
        /// </summary>
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int d = 0; d < count; d++)
            {
                if (fTime > itv * d)
                {
                    if (listBgPos[d].X != 9999)
                    {
                        // Draw: circle
                        if (fTimes[d] < fTimesLmt & listScale[d] >= scaleDrawLmt)
                        {
                            // Movement uses Cfg.ItvPlus while age and scale use MovTimeHlp.TElps.
                            listBgPos[d].X += Cir.c0360.cir[ranCir360[d]].X * Cfg.ItvPlus * spd0;
                            listBgPos[d].Y += Cir.c0360.cir[ranCir360[d]].Y * Cfg.ItvPlus * spd0;

                            fTimes[d] += MovTimeHlp.TElps;
                            listScale[d] -= MovTimeHlp.TElps * scaleDecPrm;
                            Draw_Sub(listBgPos[d], listScale[d]);
                        }
                    }
                    else
                    {
                        // On the release frame the particle is only placed and given a direction,
                        // and it is first drawn on the next call.
                        listBgPos[d] = _p;// first time: update init point
                        ranCir360[d] = RanHlp.Int(0, 360);
                    }
                }
                else
                {
                    // Particles are released in index order, so the first one still waiting means
                    // all later ones wait too. The check below is skipped until every delay has
                    // passed.
                    return;
                }
            }
            // Passing 1 means only the last-particle test below can end the emitter.
            IsOverChk(1);
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        private void IsOverChk(float _hp)
        {
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;

            // The emitter ends in the same call that releases its last particle. From then on Draw
            // returns at once, and particles still in flight are no longer drawn.
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;//current one is over
        }
    }
}
