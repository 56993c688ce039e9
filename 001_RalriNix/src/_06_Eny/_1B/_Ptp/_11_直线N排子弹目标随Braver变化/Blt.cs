/*
 * Fires a set number of single bullets one after another from points near the enemy. Each bullet
 * is aimed at the player's position at the moment it is created, and the class reports when the
 * last bullet has left the screen. The constructor fixes the count, the interval, and each
 * bullet's offset and spin factor. Init must run before Draw, since Draw's loop uses the mover,
 * angle and flag arrays that Init creates. Draw advances a timer, follows the last bullet from
 * fired to off screen, and spawns, spins and draws every due bullet that IsStorm does not flag.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标随Braver变化
{
    public class Blt
    {
        int BNum = -1;
        float Itv = -1f;
        float spd;
        float tempX;
        float tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRo;
        float[] bltRoPrm;
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        /// <summary>
        /// This class never sets these flags. A true entry stops that bullet from being created,
        /// rotated or drawn.
        /// </summary>
        public bool[] IsStorm;
        public _04_PtpHlp_Blt.BltMov002_001Way[] listBltMov;//子弹轨迹管理对象
        /// <summary>
        /// Turns true once the last mover exists and its X is no longer 9999. The off-screen check
        /// waits for this.
        /// </summary>
        public bool IsLastShot;
        public bool IsOver;

        #region 优化用内存
        Vector2 v2Temp = new Vector2();
        #endregion


        #region Com
        public Blt(int _BNum, float _Itv)
        {

            BNum = _BNum;
            Itv = _Itv;

            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                // Each axis is drawn from [-5, 5] and then scaled by AldeRen.Res.V2.
                tempX = AldeRen.RanHlp.Flt(-5, 5);
                tempY = AldeRen.RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) *
                                AldeRen.Res.V2;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            this.IsLastShot = false;
            this.IsOver = false;
            this.fTimes = 0;
            this.spd = _spd;
            listBltMov = new _04_PtpHlp_Blt.BltMov002_001Way[BNum];
            IsStorm = new bool[BNum];
            bltRo = new float[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver == true)
                return;

            if (_isHp0 == false)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            // This works in two stages. First it waits until the last bullet's X is no longer
            // 9999, then it ends the pattern once Chk050 reports that position off screen. An
            // IsOver set here only takes effect on the next call, because the loop below still
            // runs this frame.
            if (IsLastShot == false)//记录最后1发子弹是否发出
                if (listBltMov != null)
                    if (listBltMov[listBltMov.Length - 1] != null)
                    {
                        if (listBltMov[listBltMov.Length - 1].RealPos.X != 9999)
                            IsLastShot = true;
                    }

            if (IsLastShot == true && IsOver == false)//记录最后1发子弹离开屏幕
                if (listBltMov != null)
                    if (listBltMov[listBltMov.Length - 1] != null)
                    {
                        if (listBltMov[listBltMov.Length - 1].RealPos.X != 9999)
                            if (AldeRen.IsOutScr.Chk050(listBltMov[listBltMov.Length - 1].RealPos))
                                IsOver = true;
                    }

            for (int i = 0; i < listBltMov.Length; i++)
            {
                // Bullet i starts once fTimes exceeds i × Itv. With an Itv of 0.05, bullet 0 fires
                // on the first advance past 0 and bullet 6 after 0.3. Later bullets have later
                // thresholds, so the first bullet that is not yet due ends the loop.
                if (fTimes > i * Itv)
                {
                    if (IsStorm[i] == false)
                    {
                        if (listBltMov[i] == null)
                        {
                            // Vector2 is a struct, so reusing v2Temp does not change the start
                            // points already passed to earlier movers.
                            v2Temp.X = _enyPos.X + ranPosAmend[i].X;
                            v2Temp.Y = _enyPos.Y + ranPosAmend[i].Y;
                            // The player position is read only once, here. Each bullet heads for
                            // where the player was when it spawned, so later bullets follow the
                            // player's newer position.
                            listBltMov[i] = new _04_PtpHlp_Blt.BltMov002_001Way(v2Temp,
                           Game1.Braver.PReal, this.spd);
                        }

                        this.bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                        Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];

                        listBltMov[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
                    }
                }
                else
                    return;
            }
        }

        #endregion
    }
}
