/*
 * Eight turrets orbit the screen center on a circle of radius ScrW / 3.5, and each sprays up to
 * 3000 bullets in fixed random directions. Init must run before Draw, because it allocates
 * RealPos, IsStorm and APtc2D and seeds every bullet's speed and angle. Draw is then called each
 * frame: it moves each visible turret through DrawA and each released bullet through DrawBlt.
 * Turret i joins once turret 0's orbit counter reaches 450·i, and bullet j of a turret is released
 * when that turret's bullet-0 counter reaches j·BItv. A true entry in the public IsStorm array
 * stops that bullet from being moved, drawn or collided.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    /// <summary>
    /// 子弹随机飞行的浮游炮
    /// </summary>
    public class _06_360随机
    {
        const int ACount = 8;
        /// <summary>
        /// Bullets per turret, and so the second dimension of every per-bullet array.
        /// </summary>
        const int BCount = 3000;

        /// <summary>
        /// Orbit counter used as an index into the c3600 tables; DrawA wraps it to 0 at 3600, so it
        /// stays in 0..3599.
        /// </summary>
        float[] AArray;//记录A的时间（例如20角度的时候时间为20，100角度的时候时间为100，单位是度）
        Vector2[] APos;//记录A的位置
        _043_FA.Ptc._2.FACtrlPtcType2[] ptcCtrl;

        //子弹间隔指的是，每隔多少长度射一颗子弹
        public Vector2[,] RealPos;
        public bool[,] IsStorm;
        /// <summary>
        /// Orbit radius; for example, a 1280-wide screen gives about 365.7.
        /// </summary>
        static float ARPrm = AldeRen.Res.ScrW / 3.5f;
        bool[] isCanDraw;//浮游炮检测是否可以出现了
        //是否通知子弹开始射击
        bool[] isBeginDrawBlt;

        /// <summary>
        /// Orbit counter units gained per unit of TElps; if TElps were 0.016 a frame, that is 16
        /// units a frame, so one lap takes 225 frames.
        /// </summary>
        const int ASpd = 1000;//A的移动角速度 (大圆上A的移动速度)
        float[,] BSpd = new float[ACount, BCount];
        float[,] fBltTimes;//检测子弹是否动了
        int[,] RanBRo;//子弹的随机角度
        /// <summary>
        /// Bullet j of a turret is released once that turret's bullet-0 counter reaches j·3; for
        /// example, bullet 10 is released at 30.
        /// </summary>
        static float BItv = 3.0f;//设置子弹发射间隔
        const float BSpdPrmMin = 42f;//设置子弹的发射最小速度
        const float BSpdPrmMax = 42f;//设置子弹的发射最大速度

        RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] APtc2D;

        /// <summary>
        /// 子弹延迟发射的时间
        /// </summary>
        float fBltDelay = 0.0f;
        /// <summary>
        /// Draw raises fBltDelay by ItvPlus / W each frame, and no bullet is drawn until fBltDelay
        /// is above this limit.
        /// </summary>
        const float fBltDelayLmt = 1.0f;

        public _06_360随机()
        {
            APos = new Vector2[ACount];

            ptcCtrl = new _043_FA.Ptc._2.FACtrlPtcType2[ACount];
            for (int i = 0; i < ACount; i++) ptcCtrl[i] = new _043_FA.Ptc._2.FACtrlPtcType2();

            AArray = new float[ACount];
            fBltTimes = new float[ACount, BCount];
            isCanDraw = new bool[ACount];
            isBeginDrawBlt = new bool[ACount];
            RanBRo = new int[ACount, BCount];
        }

        public void Init()
        {
            fBltDelay = 0.0f;
            for (int i = 0; i < ACount; i++)
            {
                AArray[i] = 0f;
                APos[i] = Vector2.Zero;
                ptcCtrl[i].Init();
                for (int j = 0; j < BCount; j++)
                {
                    fBltTimes[i, j] = 0f;
                    BSpd[i, j] = AldeRen.RanHlp.Flt(BSpdPrmMin, BSpdPrmMax);
                }
            }

            // Only turret 0 starts visible; DrawA enables the others from turret 0's progress.
            isCanDraw[0] = true;
            for (int i = 1; i < ACount; i++) isCanDraw[i] = false;

            for (int i = 0; i < ACount; i++) isBeginDrawBlt[i] = false;

            RealPos = new Vector2[ACount, BCount];
            IsStorm = new bool[ACount, BCount];
            for (int i = 0; i < RealPos.GetLength(0); i++)
            {
                // An X of 9999 marks a bullet that has not launched yet; DrawBlt replaces it with
                // the turret position on its first call.
                for (int j = 0; j < RealPos.GetLength(1); j++) RealPos[i, j].X = 9999f;
            }

            for (int i = 0; i < RanBRo.GetLength(0); i++)
            {
                // Each bullet's direction is fixed here as an index into the c0360 tables.
                for (int j = 0; j < RanBRo.GetLength(1); j++) RanBRo[i, j] = AldeRen.RanHlp.Int(359);
            }

            APtc2D = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ACount];
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            //A角度 浮游炮的移动角度
            if (fBltDelay < fBltDelayLmt) fBltDelay += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < ACount; i++)
            {
                DrawA(i, _isHp0);
                if (isBeginDrawBlt[i])
                {
                    for (int j = 0; j < BCount; j++)
                    {
                        // Bullet 0's counter is the release clock for the whole turret. The else
                        // belongs to the innermost if, so a storm-flagged bullet 0 still advances
                        // the clock, and later bullets keep being released after bullet 0 is gone.
                        if (fBltTimes[i, 0] >= j * BItv)
                            if (fBltDelay > fBltDelayLmt)
                                if (isCanDraw[i])
                                    if (!IsStorm[i, j]) DrawBlt(i, j, _isHp0);
                                    else if (j == 0 && !_isHp0) fBltTimes[i, 0] += (AldeRen.MovTimeHlp.TElps) * BSpd[i, 0];
                    }
                }
            }
        }

        private void DrawA(int i, bool _isHp0)
        {
            // When hp is 0, turrets are neither drawn nor advanced, so their orbit and the
            // activation of new turrets freeze.
            if (_isHp0) return;

            if (isCanDraw[i])
            {
                //圆上的随机点的位置
                APos[i] = AldeRen.Cir.c3600.cir[(int)AArray[i]] * ARPrm + AldeRen.Res.ScrCenter;
                //浮游炮
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, APos[i], -(AldeRen.Cir.c3600.ro[(int)AArray[i]] - AldeRen.Cir.c3600.ro[900]));//ro[900] 900的时候圆心是朝下的
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, APos[i], Cfg.ArrowPtcScalePrm, 2);
                ptcCtrl[i].Draw(APos[i]);

                AArray[i] += AldeRen.MovTimeHlp.TElps * ASpd;
                if (AArray[i] >= 3600f) AArray[i] = 0f;

                // After the first advance the counter is above 0, so firing begins on the turret's
                // first visible frame.
                if (!isBeginDrawBlt[i]) if (AArray[i] > 0f) isBeginDrawBlt[i] = true;
            }
            else
            {
                // Eight turrets × 450 = 3600, so the turrets end up an eighth of a lap apart;
                // turret 7 appears when turret 0 reaches 3150.
                if (AArray[0] >= 450f * i)
                {
                    isCanDraw[i] = true;
                }
            }
        }

        private void DrawBlt(int _ANum, int _BNum, bool _isHp0)
        {
            // The launch point is the turret's position on the frame when the bullet is first
            // drawn.
            if (RealPos[_ANum, _BNum].X == 9999) RealPos[_ANum, _BNum] = APos[_ANum];

            // The step is direction × the bullet's speed × ItvPlus on each axis, so the path is a
            // straight line.
            RealPos[_ANum, _BNum].X += AldeRen.Cir.c0360.x[RanBRo[_ANum, _BNum]] * BSpd[_ANum, _BNum] * Cfg.ItvPlus;
            RealPos[_ANum, _BNum].Y += AldeRen.Cir.c0360.y[RanBRo[_ANum, _BNum]] * BSpd[_ANum, _BNum] * Cfg.ItvPlus;

            Game1.Ctt.c.draw菱形红(RealPos[_ANum, _BNum], -AldeRen.Cir.c0360.ro[RanBRo[_ANum, _BNum]] - AldeRen.Cir.c0360.ro[90], Game1.sbBltA);

            // Movement continues while hp is 0; only the release counter stops.
            if (!_isHp0) fBltTimes[_ANum, _BNum] += (AldeRen.MovTimeHlp.TElps) * BSpd[_ANum, _BNum];
            Game1.coll._04x04_ForBraver(RealPos[_ANum, _BNum]);
        }
    }
}
