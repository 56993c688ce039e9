/*
 * Fires one ring of 90 orange bullets from the enemy, in which bullet speeds repeat in a cycle of
 * 9. Init stores the speed and interval, and rolls per-bullet offsets and spin factors. Draw runs
 * a health-gated timer and calls MovBlt once the group is due. MovBlt lays out the ring on its
 * first call and then moves, spins, draws and collision-checks every bullet.
 */
using Microsoft.Xna.Framework;

using AldeRen;

using ContentSys;

namespace RalriNix._01_BltCtrl_2.Circle
{
    public class BltMov010_90
    {
        public BltMov010_90()
        {
        }

        public void Init(float _spd, float _fItv)
        {
            isLastGrpStart = false;

            fTimes = 0;

            spd0 = _spd;
            itv = _fItv;

            for (int i = 0; i < GrpNum; i++)
                for (int j = 0; j < BltNum; j++)
                {
                    // The offsets lie between -4 and 4 on each axis, scaled by Res.V2. This is a
                    // smaller scatter than the 360-bullet ring.
                    ranPosAmend[i, j] = new Vector2(RanHlp.Flt(-4f, 4f), RanHlp.Flt(-4f, 4f))*Res.V2;

                    bltRo[i, j] = 0;
                    bltRoPrm[i, j] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);

                    listPoss[i, j] = new Vector2(9999, 9999);
                }
        }


        public bool IsLastGrpStart { get { return isLastGrpStart; } }


        public int GrpNum { get { return grpNum; } }                           //新增数据（自定义每组组数）
        public int BltNum { get { return cirNum; } }                          //新增数据（自定义每组子弹数量）

        private bool isLastGrpStart;

        private float itv = 0.05f;       // 子弹组与组发射间隔
        private float spd0 = 300; // 子弹初速度


        private const int grpNum = 1;
        private const int cirNum = 90;

        public Vector2[,] listPoss = new Vector2[1, 90];
        public bool[,] IsStorm = new bool[1, 90];

        private Vector2[,] ranPosAmend = new Vector2[1, 90];     // 每组多个子弹组的偏移值

        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        private float fTimes;
        private float[,] bltRo = new float[1, 90];           // relative angle to Circle.ro[Deg]
        private float[,] bltRoPrm = new float[1, 90];
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < GrpNum; i++)
                if (fTimes > i * itv)
                    MovBlt(i, _enyPos);
                else
                    return;
        }


        private void MovBlt(int i, Vector2 _enyPos)
        {

            // The ring is laid out only while the first bullet still carries the 9999 marker. It
            // is placed with radius factor 20 around where the enemy stands at that moment.
            if (listPoss[i, 0].X == 9999)  //Init
                for (int j = 0; j < cirNum; j++)
                {
                    listPoss[i, j].X = _enyPos.X + Cir.c0090.x[j] * 20 + ranPosAmend[i, j].X;
                    listPoss[i, j].Y = _enyPos.Y + Cir.c0090.y[j] * 20 + ranPosAmend[i, j].Y;
                }



            // This movement loop sits outside the check above and runs on every call.
            for (int j = 0; j < cirNum; j++)            //  cirNum = 90
            {
                // Only k = j mod 9 passes the test, so the speed factor 1 + 0.04k ranges from 1.0
                // to 1.32. Example: j = 50 gives k = 5 and factor 1.2, so spd0 = 300 becomes 360
                // times TElps per frame.
                for (int k = 0; k < 9; k++)
                    if ((j - k) % 9 == 0)
                    {
                        listPoss[i, j] += Cir.c0090.cir[j] * MovTimeHlp.TElps * ( spd0 * (1.0f + 0.04f * k) );        
                    }

                // The spin step combines the bullet's factor (35 to 45) with the bomb-dependent
                // rate from MovTimeHlp.
                bltRo[i, j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i, j];                                     // get moving rad per tElps

                Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPoss[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i, j]);


                Game1.coll._04x04_ForBraver(listPoss[i, j]);

            }
        }
    }
}
