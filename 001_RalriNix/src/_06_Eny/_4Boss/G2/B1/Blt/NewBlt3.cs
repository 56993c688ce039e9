/*
 * Fires a set of bullets from the enemy position one after another, each flying straight along its
 * own random heading, and steps and renders them once per frame from Draw. A bullet whose X is
 * 9999 has not launched, and the clock fTimes decides how many have launched. IsOver ends the
 * pattern once the last bullet has launched and every bullet not marked IsStorm is off-screen.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using AldeRen;using RalriNix._06_Eny;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B1.Blt
{
    public class NewBlt3
    {

        int BNum = 1;
        float spd = 155;

        public Vector2[] Pos;
        public bool[] IsStorm;

        public bool IsOver;
        public bool IsLastSend;

        float fTimes;//子弹循环时间
        const float itv = 0.28f;//子弹之间相差时间

        float[] bltRo;
        /// <summary>
        /// Per-bullet heading index into the Cir.c0360 tables, drawn at random in Init.
        /// </summary>
        int[] ro;
        float[] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        /// <summary>
        /// Must be called before Draw, with _bnum at least 1, because IsOverChk reads the last
        /// element of Pos.
        /// </summary>
        public void Init(int _bnum,int _ro)
        {
            BNum = _bnum;
            ro = new int[BNum];

            IsOver = false;
            IsLastSend = false;
            fTimes = 0;

            Pos = new Vector2[BNum];
            IsStorm = new bool[BNum];

            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < BNum; i++)
            {
                Pos[i] = new Vector2(9999, 9999);
                //角度不要规律排列 过于显然
                ro[i] = AldeRen.RanHlp.Int(0, 360);
                
                bltRo[i] = 0;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        /// <summary>
        /// Performs the same setup as the two-argument overload, with a random heading per bullet.
        /// </summary>
        public void Init(int _bnum)
        {
            BNum = _bnum;

            IsOver = false;
            IsLastSend = false;
            fTimes = 0;

            Pos = new Vector2[BNum];
            IsStorm = new bool[BNum];

            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            ro = new int[BNum];
            for (int i = 0; i < BNum; i++)
            {
                Pos[i] = new Vector2(9999, 9999);
                //角度不要规律排列 过于显然
                ro[i] = AldeRen.RanHlp.Int(0, 360);

                bltRo[i] = 0;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            IsOverChk();

            // The clock pauses while boss HP is zero, but launched bullets keep moving.
            if (!_isHp0) fTimes += (Cfg.ItvPlus / Res.W) * 10;//子弹循环时间 BOSS秒血为0时
            for (int i = 0; i < BNum; i++)
            {
                // Bullet i launches when fTimes passes i * 0.28; for example, bullet 10 launches
                // after 2.8.
                if (fTimes > i * itv)
                {
                    if (!IsStorm[i])
                    {
                        Draw_Sub(i, _enyPos);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void Draw_Sub(int _i, Vector2 _enyPos)
        {

            if (!IsStorm[_i])
            {
                // A bullet starts at the enemy's position on its first step and then moves along
                // its own heading at spd times Cfg.ItvPlus.
                if (Pos[_i].X == 9999) Pos[_i] = _enyPos;                           //中心点的绝对纯象素坐标
                bltRo[_i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i];
                Pos[_i].X += Cir.c0360.x[ro[_i]] * Cfg.ItvPlus * spd;
                Pos[_i].Y += Cir.c0360.y[ro[_i]] * Cfg.ItvPlus * spd;
            }

            #region 大红球
            Game1.Ctt.c.drawpicModel(Game1.sbBltA, Pos[_i], Game1.Ctt.cShot.Pic_BltBigRed, 0);
            Game1.coll._04x04_ForBraver(Pos[_i]);
            #endregion


        }

        /// <summary>
        /// Requires the last bullet to have launched, then returns at the first bullet that is both
        /// not IsStorm and still on-screen per Chk300. Bullets marked IsStorm count as finished.
        /// </summary>
        private void IsOverChk()
        {
            Vector2 _v = Pos[Pos.Length - 1];
            if (Pos[Pos.Length - 1].X != 9999)
            {
                for (int i = 0; i < Pos.Length; i++)
                    if (!IsStorm[i] && !IsOutScr.Chk300(Pos[i])) return;
                IsOver = true;
            }
        }
    }
}
