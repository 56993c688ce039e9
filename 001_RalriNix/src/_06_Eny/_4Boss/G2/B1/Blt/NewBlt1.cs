/*
 * Drives two boss bullet patterns, each stepped once per frame by Draw, which both moves and
 * renders the bullets. NewBlt1 fires a column of bullets one after another from the enemy position
 * along one fixed heading, and each bullet spins at its own random rate. NewBlt2 fires three
 * interleaved streams whose launch headings sweep around a 3600-step circle a third of a turn
 * apart, forming a three-armed spiral. In both classes a bullet whose X is 9999 has not launched
 * yet, and a shared clock fTimes decides how many bullets have launched. IsOver ends the pattern
 * once the final bullet has left the screen.
 */
using System.Linq;using System.Text;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using AldeRen;using RalriNix._06_Eny;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B1.Blt
{
    public class NewBlt1
    {
        /// <summary>
        /// Index into the Cir.c0360 direction tables, shared by every bullet, so all of them travel
        /// the same way. It must stay within the range of those tables.
        /// </summary>
        int ro = 0;

        int BNum = 85;
        float spd = 300;

        /// <summary>
        /// Per-bullet positions. An X of 9999 marks a bullet not yet launched, and Draw_Sub
        /// replaces it with the enemy position on that bullet's first step.
        /// </summary>
        public Vector2[] Pos;
        /// <summary>
        /// Set from outside. A true entry stops that bullet from being moved, drawn or hit-tested.
        /// </summary>
        public bool[] IsStorm;

        public bool IsOver;
        public bool IsLastSend;

        float fTimes;//子弹循环时间
        const float itv = 0.8f;//子弹之间相差时间

        /// <summary>
        /// Accumulated sprite rotation per bullet, grown each frame by a helper rate times that
        /// bullet's own factor in bltRoPrm, which lies between 35 and 45.
        /// </summary>
        float[] bltRo;
        float[] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        #region Sound
        const int isPlaySEPrm = 41;
        bool isPlaySE;
        #endregion

        /// <summary>
        /// Must run before Draw because it allocates every per-bullet array. _bnum must be at least
        /// 1, since IsOverChk reads the last element of Pos.
        /// </summary>
        public void Init(int _bnum, int _ro)
        {
            BNum = _bnum;
            ro = _ro;

            IsOver = false;
            IsLastSend = false;
            fTimes = 0;

            isPlaySE = false;

            Pos = new Vector2[BNum];
            IsStorm = new bool[BNum];

            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // Parks each bullet at the 9999 sentinel so Draw_Sub knows to launch it from the
                // enemy.
                Pos[i] = new Vector2(9999, 9999);
                bltRo[i] = 0;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // The end check runs before this frame's movement, so the frame that sets IsOver still
            // moves and draws each launched bullet once more.
            IsOverChk();

            // The launch clock pauses while boss HP is zero, so no new bullets appear, but bullets
            // already launched keep moving.
            if (!_isHp0) fTimes += (Cfg.ItvPlus / Res.W) * 10;//子弹循环时间 BOSS秒血为0时
            for (int i = 0; i < BNum; i++)
            {
                // Bullet i launches once fTimes passes i * 0.8. For example, bullet 3 starts when
                // fTimes exceeds 2.4, and with 85 bullets the last one starts after 67.2.
                if (fTimes > i * itv)
                {
                    if (!IsStorm[i])
                    {
                        Draw_Sub(i, _enyPos);
                    }
                }
                else
                {
                    // Thresholds rise with i, so the first unlaunched bullet means all later ones
                    // are unlaunched too.
                    return;
                }
            }
        }

        private void Draw_Sub(int _i, Vector2 _enyPos)
        {


            // On a bullet's first step it starts at the enemy's current position; later steps
            // ignore _enyPos.
            if (Pos[_i].X == 9999) Pos[_i] = _enyPos;

            // The spin rate comes from the helper, which takes bomb state and type, scaled by this
            // bullet's own factor.
            bltRo[_i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * bltRoPrm[_i];

            // Straight-line motion along the shared heading at speed spd, scaled by the frame step
            // Cfg.ItvPlus.
            Pos[_i].X += Cir.c0360.x[ro] * Cfg.ItvPlus * spd;
            Pos[_i].Y += Cir.c0360.y[ro] * Cfg.ItvPlus * spd;

            #region 正常模型边缘浮夸花纹的大黄球
            Game1.Ctt.c.drawpicModel(Game1.sbBltA, Pos[_i], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i]);
            // Hands the bullet position to the collision helper on every frame the bullet is
            // drawn.
            Game1.coll._04x04_ForBraver(Pos[_i]);
            #endregion
        }

        /// <summary>
        /// The pattern ends only when the last bullet has launched and IsOutScr.Chk300 reports it
        /// off-screen; earlier bullets are not checked.
        /// </summary>
        private void IsOverChk()
        {
            Vector2 _v = Pos[Pos.Length - 1];
            if (Pos[Pos.Length - 1].X != 9999)
                if (IsOutScr.Chk300(Pos[Pos.Length - 1])) IsOver = true;
        }
    }

    /// <summary>
    /// Streams 1, 2 and 3 share one launch clock and one bullet index. Each stream takes its
    /// heading from its own rotating angle.
    /// </summary>
    public class NewBlt2
    {
        /// <summary>
        /// Field initializers allocate these arrays once with the const BNum of 400. Init only
        /// resets them.
        /// </summary>
        public Vector2[] Pos1 = new Vector2[BNum];
        public bool[] IsStorm1 = new bool[BNum];
        float[] fRo1 = new float[BNum];
        /// <summary>
        /// Heading index into the Cir.c3600 tables, captured at launch. The bullet keeps it for the
        /// rest of its flight.
        /// </summary>
        int[] intRo1 = new int[BNum];
        bool[] isNeedDraw1 = new bool[BNum];

        public Vector2[] Pos2 = new Vector2[BNum];
        public bool[] IsStorm2 = new bool[BNum];
        float[] fRo2 = new float[BNum];
        int[] intRo2 = new int[BNum];
        bool[] isNeedDraw2 = new bool[BNum];

        public Vector2[] Pos3 = new Vector2[BNum];
        public bool[] IsStorm3 = new bool[BNum];
        float[] fRo3 = new float[BNum];
        int[] intRo3 = new int[BNum];
        bool[] isNeedDraw3 = new bool[BNum];

        float fTimes;//子弹循环时间
        /// <summary>
        /// At 0.017 per bullet, bullet 100 launches once fTimes exceeds 1.7, and bullet 399
        /// launches after about 6.78.
        /// </summary>
        const float itv = 0.017f;//子弹之间相差时间

        const int BNum = 400;
        float spd = 220;

        #region 判断是否向下一轨发射准备的时间计数器
        public bool IsOver;
        /// <summary>
        /// Time counted in TElps units since stream 1's first bullet launched; once it passes
        /// IsNextWave_TimeLmt, IsNextWave is raised.
        /// </summary>
        float IsNextWave_Time = 0;
        const float IsNextWave_TimeLmt = 1;
        public bool IsNextWave;
        #endregion

        /// <summary>
        /// Angle steps added per unit of TElps. On a 3600-step circle, 4800 steps per unit is one
        /// and a third turns.
        /// </summary>
        const int roSpd = 4800;//转速

        #region Sound
        const int isPlaySEPrm = 41;
        bool[] isPlaySE;
        #endregion

        public void Init()
        {
            fTimes = 0;
            // Start angles of 0, 1200 and 2400 are a third of the 3600-step circle apart, so the
            // three arms leave 120 degrees apart.
            fRoTimes1 = 0;
            fRoTimes2 = 1200;
            fRoTimes3 = 2400;
            IsOver = false;
            IsNextWave = false;
            IsNextWave_Time = 0;
            
            // Init replaces the IsStorm arrays, so references taken before Init no longer affect
            // this instance.
            IsStorm1 = new bool[BNum];
            IsStorm2 = new bool[BNum];
            IsStorm3 = new bool[BNum];

            isPlaySE = new bool[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // Only X is reset to the sentinel, because launch is detected by X alone.
                Pos1[i].X = 9999; Pos2[i].X = 9999; Pos3[i].X = 9999;

                isNeedDraw1[i] = true; isNeedDraw2[i] = true; isNeedDraw3[i] = true;
            }
        }
        /// <summary>
        /// Rotating launch angle per stream, in steps of the 3600-step circle.
        /// </summary>
        float fRoTimes1;
        float fRoTimes2;
        float fRoTimes3;

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // The clock pauses while boss HP is zero or while Cfg.IsStatus_BraverCollided is set.
            // The rotation below keeps turning regardless.
            if ((!_isHp0) && (!Cfg.IsStatus_BraverCollided)) fTimes += (Cfg.ItvPlus / Res.W) * 10;//子弹循环时间 BOSS秒血为0时

            #region 旋转角度
            //3600为圆形角度值

            fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;
            // The wrap resets to 0 instead of subtracting 3600, so any overshoot is dropped: 3590
            // plus 80 becomes 0, not 70. It also keeps the value at or below 3599, so the (int)
            // casts index 0 to 3599.
            if (fRoTimes1 > 3599) fRoTimes1 = 0;

            fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;

            fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;
            #endregion

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {

                    // Only stream 1 calls the sound check, passing index i and the shared isPlaySE
                    // flags.
                    if (isNeedDraw1[i] && !IsStorm1[i])
                    {
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);
                        MovBlt1(i, _enyPos);
                    }

                    if (isNeedDraw2[i] && !IsStorm2[i])
                    {
                        MovBlt2(i, _enyPos);
                    }

                    if (isNeedDraw3[i] && !IsStorm3[i])
                    {
                        MovBlt3(i, _enyPos);
                    }
                }
                else
                {
                    // Thresholds rise with i, so no later bullet can be due either.
                    break;
                }
            }

            #region 设置向下一轨发射准备的时机
            // Once stream 1's first bullet has launched, TElps accumulates each frame. After more
            // than 1 unit, IsNextWave is set, and only Init clears it again.
            if (Pos1 != null)
            {
                Vector2 _v = Pos1[0];

                if (Pos1[0].X != 9999)
                {
                    IsNextWave_Time += AldeRen.MovTimeHlp.TElps;

                    if (IsNextWave_Time > IsNextWave_TimeLmt)
                        IsNextWave = true;          //prepare for Boss3 A
                }
            }

            if (Pos1 != null)           //为最后一个小球判断是否出屏幕
            {
                Vector2 _v = Pos1[Pos1.Length - 1];
                // Only stream 1's last bullet decides the end. Streams 2 and 3 launch on the same
                // frames at the same speed.
                if (Pos1[Pos1.Length - 1].X != 9999)
                    if (IsOutScr.Chk300(Pos1[Pos1.Length - 1])) IsOver = true;//本BOSS作战周期正常结束
            }
            #endregion
        }

        #region 子弹
        private void MovBlt1(int i, Vector2 _enyPos)
        {
            if (Pos1[i].X == 9999)
            {
                Pos1[i] = _enyPos;//中心点的绝对纯象素坐标
                fRo1[i] = -(Cir.c3600.ro[(int)fRoTimes1] + Cir.c0360.ro[90]);
                // The launch heading is the stream's angle at the moment of launch, truncated to
                // an index. Successive bullets therefore leave at different headings and form the
                // spiral arm.
                intRo1[i] = (int)fRoTimes1;
            }

            // Movement uses the captured intRo1 index, not the still-turning fRoTimes1.
            Pos1[i].X += Cir.c3600.x[intRo1[i]] * Cfg.ItvPlus * spd;
            Pos1[i].Y += Cir.c3600.y[intRo1[i]] * Cfg.ItvPlus * spd;

            #region 大紫球
            Game1.Ctt.cShot.DrawBig紫(Pos1[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos1[i]);
            #endregion
        }
        /// <summary>
        /// Works like MovBlt1 but reads stream 2's position, angle and rotation; MovBlt3 does the
        /// same for stream 3.
        /// </summary>
        private void MovBlt2(int i, Vector2 _enyPos)
        {
            if (Pos2[i].X == 9999)
            {
                Pos2[i] = _enyPos;
                fRo2[i] = -(Cir.c3600.ro[(int)fRoTimes2] + Cir.c0360.ro[90]);
                intRo2[i] = (int)fRoTimes2;
            }

            Pos2[i].X += Cir.c3600.x[intRo2[i]] * Cfg.ItvPlus * spd;
            Pos2[i].Y += Cir.c3600.y[intRo2[i]] * Cfg.ItvPlus * spd;

            #region 大紫球
            Game1.Ctt.cShot.DrawBig紫(Pos2[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos2[i]);
            #endregion
        }
        private void MovBlt3(int i, Vector2 _enyPos)
        {
            if (Pos3[i].X == 9999)
            {
                Pos3[i] = _enyPos;
                fRo3[i] = -(Cir.c3600.ro[(int)fRoTimes3] + Cir.c0360.ro[90]);
                intRo3[i] = (int)fRoTimes3;
            }

            Pos3[i].X += Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd;
            Pos3[i].Y += Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

            #region 大紫球
            Game1.Ctt.cShot.DrawBig紫(Pos3[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(Pos3[i]);
            #endregion
        }
        #endregion
    }
}
