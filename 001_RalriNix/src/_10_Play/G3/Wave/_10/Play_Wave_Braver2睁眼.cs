/*
 * Plays a short scene in which the open-eyed portrait moves into place and then leaves, while the
 * scene also drives the player position, dialogue steps 3 to 5 and a background fade. On its first
 * call Draw builds two movers: one takes the portrait from the given point to edPos1, and the
 * other takes the player from its current spot to Game1.PBraverDef. While both are still moving,
 * Draw_Sub1 runs. After that, Draw_Sub2 runs dialogue 3, then shrinks the portrait and moves it
 * onto the player. Once that mover ends, Draw_Sub2_1 hides the player and changes stage after
 * dialogue 5, the fade and tc1 have all finished.
 */
using RalriNix._00_Hlp.Effect2D;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave._10
{
    /// <summary>
    /// G3波数10的角色布雷弗.
    /// </summary>
    public class Play_Wave_Braver2睁眼
    {
        //是否绘制
        private bool isDraw;
        //主要的绘制量.
        private float scale = 1;
        /// <summary>
        /// After dialogue 3 ends, scale drops by Cfg.ItvPlus / Res.W * 0.175 each frame, so
        /// starting from 1 it reaches 0 once the summed Cfg.ItvPlus / Res.W reaches about 5.71.
        /// </summary>
        private const float scaleDecPrm = 0.175f;

        //色调
        private Color cBraver = new Color(255, 255, 255, 255);
        //图像ds绘制点修正坐标
        private Vector2 amend = new Vector2(10, 0) * Res.V2;
        /// <summary>
        /// Null means not built yet, and Draw builds it on its first call.
        /// </summary>
        Ptp.PtpOneTime ptp1_braver上 = null;
        Ptp.PtpOneTime ptp1_braver下 = null;
        Vector2 edPos1 = new Vector2(407, 165) * Res.V2;

        //*****出走
        Ptp.PtpOneTime ptp2_braver上 = null;
        /// <summary>
        /// Its Draw and IsOver are used only in the final phase.
        /// </summary>
        TimeCompress tc1 = new TimeCompress();

        /// <summary>
        /// 
        /// </summary>
        public Play_Wave_Braver2睁眼()
        {
            // The constructor and a restart share the same reset.
            Init();
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            //初始化.
            scale = 1;
            // Setting the movers back to null makes Draw rebuild them from fresh start points on
            // the next run.
            ptp1_braver上 = null;
            ptp1_braver下 = null;
            ptp2_braver上 = null;
            isDraw = true;
            tc1.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        /// <param name="_c"></param>
        /// <param name="_pBg"></param>
        /// <param name="_pEd"></param>
        public void Draw(Play _c, Vector2 _pBg, Vector2 _pEd)
        {
            // Runs until the crystal background reports a set position. The point passed to it is
            // divided by Res.W.
            if (!Game1.bg3.cCrystal.bg.isSetPos)
            {
                Game1.bg3.cCrystal.SetBegin();
                Game1.bg3.cCrystal.SetPos((_pBg + amend) / Res.W);
            }
            // Called on every frame of the scene, not just once.
            Game1.SetBraverDisable();
            // Both movers are created together, so testing one of them is enough.
            if (ptp1_braver上 == null)
            {
                ptp1_braver上 = new Ptp.PtpOneTime(_pBg + amend, edPos1);
                ptp1_braver下 = new Ptp.PtpOneTime(Game1.Braver.PReal, Game1.PBraverDef);
            }
            // The leaving phase begins as soon as either mover finishes.
            if (!ptp1_braver上.IsOver && !ptp1_braver下.IsOver) Draw_Sub1(); else Draw_Sub2(_c);
        }

        /// <summary>
        /// 移动至.
        /// </summary>
        void Draw_Sub1()
        {
            //上
            ptp1_braver上.Update_Q(Spd.E0045);
            // The portrait is drawn at the mover's position after this frame's step.
            Game1.Ctt.c.DrawBraver正面睁眼(Game1.sbNM, ptp1_braver上.RealPos, cBraver);
            //下
            ptp1_braver下.Update_Q(Spd.E0045);
            // Writes the mover's position back to the player on every frame.
            Game1.Braver.PReal = ptp1_braver下.RealPos;
        }

        /// <summary>
        /// 离开.
        /// </summary>
        void Draw_Sub2(Play _c)
        {
            // Built once, from where the portrait stopped to where the player is when this phase
            // first runs.
            if (ptp2_braver上 == null) ptp2_braver上 = new Ptp.PtpOneTime(ptp1_braver上.RealPos, Game1.Braver.PReal);
            // The portrait uses scale only in this phase, and isDraw turns off once the mover
            // ends.
            if (isDraw) Game1.Ctt.c.DrawBraver正面睁眼(Game1.sbNM, ptp2_braver上.RealPos, cBraver, scale);
            // Called on every frame of this phase.
            _c.talk.SetBegin3();
            if (_c.talk.GetIsLast3)
            {
                背景逐渐变暗();
                scale -= Cfg.ItvPlus / Res.W * scaleDecPrm;
                // The portrait moves only after dialogue 3 ends, and faster than in the first
                // phase.
                ptp2_braver上.Update_Q(Spd.E0200);
            }
            if (ptp2_braver上.IsOver)
            {
                // From here on Draw_Sub2_1 runs every frame and the portrait is no longer drawn.
                isDraw = false;
                Draw_Sub2_1(_c);
            }
        }

        /// <summary>
        /// 结束.
        /// </summary>
        /// <param name="_c"></param>
        void Draw_Sub2_1(Play _c)
        {
            _c.talk.SetBegin4();
            Game1.Braver.IsDraw = false;
            // tc1 is drawn at the player's position, which the first phase moved.
            tc1.Draw(Game1.Braver.PReal, true);
            if (_c.talk.GetIsLast4) _c.talk.SetBegin5();
            // The stage jump needs dialogue 5 to be done, the background fade to be over and tc1
            // to be over, all on the same frame.
            if (_c.talk.GetIsLast5 && Game1.bg3._04_TranToB.GetIsOver && tc1.IsOver) Game1_ElvJump.跳转_G3ToG4();
        }

        /// <summary>
        /// 背景逐渐变暗处理.
        /// </summary>
        void 背景逐渐变暗()
        {
            // SetBegin is called every frame. Once the fade reports over, each listed background
            // part is set over.
            Game1.bg3._04_TranToB.SetBegin();
            if (Game1.bg3._04_TranToB.GetIsOver)
            {
                Game1.bg3.cCrystal.SetOver();
                Game1.bg3.c1.SetOver();
                Game1.bg3.c2.SetOver();
                Game1.bg3.c3.SetOver();
                Game1.bg3.c4.SetOver();
                Game1.bg3.c5.SetOver();
                Game1.bg3.c梅.SetOver();
            }
        }
    }
}
