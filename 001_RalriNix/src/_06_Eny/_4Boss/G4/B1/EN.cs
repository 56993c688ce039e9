/*
 * Drives one boss enemy: a Ctrl instance runs the enemy itself, and this class adds twelve
 * particle effects anchored to its body. Four effects sit at eye points and eight along left and
 * right tentacles. The constructor allocates 100 particle objects per effect, and Init resets them
 * and configures Ctrl. Each frame, Draw runs the base drawing and Ctrl.Draw, re-anchors every
 * effect to the enemy's current position, then draws the particles with the enemy's HP.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using AldeRen;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._043_FA.Ptc;

namespace RalriNix._06_Eny._4Boss.G4.B1
{
    public class EN : ENBase
    {
        #region 私有属性

        /// <summary>
        /// Read from Ctrl on every access, so the anchors computed in UpdatePtc follow the enemy as
        /// it moves.
        /// </summary>
        Vector2 EnyPos { get { return ctrl.init.enyP1.RealPos; } }

        /// <summary>
        /// Draw takes HP from eny1 when it is non-null, otherwise from eny2.
        /// </summary>
        FA1C eny1 { get { return ctrl.init.enyP1.eny1; } }
        FA2C eny2 { get { return ctrl.init.enyP1.eny2; } }

        #endregion

        //4个“花”
        #region  花 成员

        //用于绘制【粒子】对应的变量**********************************
        List<EN_RedPtc> listPtcEye1 = new List<EN_RedPtc>();
        /// <summary>
        /// Anchor point shared by all particles in listPtcEye1; UpdatePtc recomputes it each frame.
        /// The other position fields work the same way for their lists.
        /// </summary>
        Vector2 posPtcEye1 = new Vector2();

        List<EN_RedPtc> listPtcEye2 = new List<EN_RedPtc>();
        Vector2 posPtcEye2 = new Vector2();

        List<EN_RedPtc> listPtcEye3 = new List<EN_RedPtc>();
        Vector2 posPtcEye3 = new Vector2();

        List<EN_RedPtc> listPtcEye4 = new List<EN_RedPtc>();
        Vector2 posPtcEye4 = new Vector2();
        //**************************************用于绘制【粒子】对应的变量
        #endregion

        //用于绘制【触手粒子】对应的变量**********************************
        #region 左右 各4 共8根触角

        List<PtcBoss1> listPtc触手1_L = new List<PtcBoss1>();
        Vector2 posPtc触手1_L = new Vector2();

        List<PtcBoss1> listPtc触手1_R = new List<PtcBoss1>();
        Vector2 posPtc触手1_R = new Vector2();


        List<PtcBoss1> listPtc触手2_L = new List<PtcBoss1>();
        Vector2 posPtc触手2_L = new Vector2();

        List<PtcBoss1> listPtc触手2_R = new List<PtcBoss1>();
        Vector2 posPtc触手2_R = new Vector2();

        List<PtcBoss1> listPtc触手3_L = new List<PtcBoss1>();
        Vector2 posPtc触手3_L = new Vector2();

        List<PtcBoss1> listPtc触手3_R = new List<PtcBoss1>();
        Vector2 posPtc触手3_R = new Vector2();

        List<PtcBoss1> listPtc触手4_L = new List<PtcBoss1>();
        Vector2 posPtc触手4_L = new Vector2();

        List<PtcBoss1> listPtc触手4_R = new List<PtcBoss1>();
        Vector2 posPtc触手4_R = new Vector2();

        #endregion
        //**************************************用于绘制【触手粒子】对应的变量

        //对象
        public Ctrl.Ctrl ctrl;//核心控制类

        float xAmend;//左右调整位置
        float yAmend;//上下调整位置

        public float EnyItv = 0.018f;

        float amendX = 5 * Res.W;

        /// <summary>
        /// Passed to every particle constructor below.
        /// </summary>
        private const int ptcCount_Grp = 100;
        private const int ptcCount_B = 100;

        /// <summary>
        /// Each of the twelve lists gets exactly 100 objects. Init and DrawPtc also loop to 100, so
        /// these counts must change together or indexing goes out of range.
        /// </summary>
        public EN(float _xAmend, float _yAmend)
        {

            ctrl = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;

            for (int i = 0; i < 100; i++)
            {
                listPtcEye1.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye2.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye3.Add(new EN_RedPtc(ptcCount_Grp));
                listPtcEye4.Add(new EN_RedPtc(ptcCount_Grp));

                listPtc触手1_L.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手1_R.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手2_L.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手2_R.Add(new PtcBoss1(ptcCount_Grp));

                listPtc触手3_L.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手3_R.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手4_L.Add(new PtcBoss1(ptcCount_Grp));
                listPtc触手4_R.Add(new PtcBoss1(ptcCount_Grp));
            }
        }

        /// <summary>
        /// BaseInit runs first, then every particle in all twelve lists is reset, then Ctrl
        /// receives its spawn settings and the _amend offset.
        /// </summary>
        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;

            //初始化 - 12种【粒子】
            for (int i = 0; i < 100; i++)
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

            ctrl.Init
                (0, EBrkType.爆2_Toraiki, Spd.G1B1_Easy_55, _amend);

            ENBase_不处理IsMiss();
        }
        public void Draw(string _s)
        {
            // Base drawing gets the HP-zero flag and current position before Ctrl draws. UpdatePtc
            // must run before DrawPtc so the particles use this frame's anchors.
            BaseDraw(ctrl.init.enyP1.IsHp0, EnyPos, _s);

            ctrl.Draw();
            UpdatePtc();
            if (eny1 != null) DrawPtc(eny1.HP);
            else DrawPtc(eny2.HP);
        }

        /// <summary>
        /// Only listPtcEye1 decides what is drawn. The first index whose eye-1 particle isn't over
        /// is drawn in all twelve lists, and the method then returns, so at most one object per
        /// list is drawn each frame. If every eye-1 particle is over, nothing is drawn.
        /// </summary>
        private void DrawPtc(float _hp)
        {
            for (int i = 0; i < 100; i++)
                if (!listPtcEye1[i].IsOver)
                {
                    listPtcEye1[i].Draw(posPtcEye1, _hp);
                    listPtcEye2[i].Draw(posPtcEye2, _hp);
                    listPtcEye3[i].Draw(posPtcEye3, _hp);
                    listPtcEye4[i].Draw(posPtcEye4, _hp);

                    listPtc触手1_L[i].Draw(posPtc触手1_L, _hp);
                    listPtc触手1_R[i].Draw(posPtc触手1_R, _hp);
                    listPtc触手2_L[i].Draw(posPtc触手2_L, _hp);
                    listPtc触手2_R[i].Draw(posPtc触手2_R, _hp);

                    listPtc触手3_L[i].Draw(posPtc触手3_L, _hp);
                    listPtc触手3_R[i].Draw(posPtc触手3_R, _hp);
                    listPtc触手4_L[i].Draw(posPtc触手4_L, _hp);
                    listPtc触手4_R[i].Draw(posPtc触手4_R, _hp);
                    return;
                }
        }

        /// <summary>
        /// Offsets are base units scaled by Res.W horizontally and Res.H vertically. With both
        /// scales at 1 and the enemy at (640, 200), eye 1 sits at (597, 146) and tentacle 1 left at
        /// (340, 286).
        /// </summary>
        private void UpdatePtc()
        {
            posPtcEye1.X = EnyPos.X - 43 * Res.W;
            posPtcEye1.Y = EnyPos.Y - 54 * Res.H;

            posPtcEye2.X = EnyPos.X + 74 * Res.W;
            posPtcEye2.Y = EnyPos.Y - 54 * Res.H;

            posPtcEye3.X = EnyPos.X - 35 * Res.W;
            // Same value as EnyPos.Y, read straight from Ctrl.
            posPtcEye3.Y = ctrl.init.enyP1.RealPos.Y + 5 * Res.H; ;

            posPtcEye4.X = EnyPos.X + 74 * Res.W;
            posPtcEye4.Y = EnyPos.Y + 5 * Res.H;

            // Tentacle anchors descend in rows at 86, 156, 176 and 226 below the enemy. Each right
            // offset lies 30 to 50 units further out than its left partner, e.g. -300 against
            // +350.
            posPtc触手1_L.X = EnyPos.X - 300 * Res.W;
            posPtc触手1_L.Y = EnyPos.Y + 86 * Res.H;

            posPtc触手1_R.X = EnyPos.X + 350 * Res.W;
            posPtc触手1_R.Y = EnyPos.Y + 86 * Res.H;

            posPtc触手2_L.X = EnyPos.X - 330 * Res.W;
            posPtc触手2_L.Y = EnyPos.Y + 156 * Res.H;

            posPtc触手2_R.X = EnyPos.X + 360 * Res.W;
            posPtc触手2_R.Y = EnyPos.Y + 156 * Res.H;

            posPtc触手3_L.X = EnyPos.X - 200 * Res.W;
            posPtc触手3_L.Y = EnyPos.Y + 176 * Res.H;

            posPtc触手3_R.X = EnyPos.X + 230 * Res.W;
            posPtc触手3_R.Y = EnyPos.Y + 176 * Res.H;

            posPtc触手4_L.X = EnyPos.X - 135 * Res.W;
            posPtc触手4_L.Y = EnyPos.Y + 226 * Res.H;

            posPtc触手4_R.X = EnyPos.X + 165 * Res.W;
            posPtc触手4_R.Y = EnyPos.Y + 226 * Res.H;
        }

    }

}
