/*
 * Fires up to 100 rings of 64 diamond bullets from a position given by the caller, ring i once the
 * clock passes 0.5 * i, and reports progress through the public IsNextWave and IsOver flags. The
 * clock only advances while _isHp0 is false, so a zero-HP state stops new rings but lets launched
 * ones keep flying. Callers may set entries of the public IsStorm array to hold bullets, which are
 * then neither moved, drawn nor checked for collision.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_6
    {
        public bool IsOver;

        private float IsNextWave_Time = 0;
        private const float IsNextWave_TimeLmt = 5.15f;
        public bool IsNextWave = false;


        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;

        private const int BGNum = 100;
        private const int BNum = 64;
        private const float itv = 0.5f;
        private const float spd = 1.8f;


        /// <summary>
        /// An X of 9999 marks an unlaunched bullet; the last entry changing from 9999 means every
        /// ring has launched.
        /// </summary>
        public Vector2[,] Pos = new Vector2[BGNum, BNum];
        public bool[,] IsStorm = new bool[BGNum, BNum];
        private bool[,] isNeedDraw1 = new bool[BGNum, BNum];
        private float[,] fRo1 = new float[BGNum, BNum];
        private int[,] intRo1 = new int[BGNum, BNum];

        private Vector2[,] v2RanAmend = new Vector2[BGNum, BNum];

        public void Init()
        {

            this.IsOver = false;

            IsNextWave = false;
            IsNextWave_Time = 0;
            fTimes = 0;

            for (int i = 0; i < BGNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    Pos[i, j].X = 9999;
                    this.isNeedDraw1[i, j] = true;


                    // The launch offset is ±8 times the resolution scale on each axis.
                    v2RanAmend[i, j].X = AldeRen.RanHlp.Flt(-8f, 8f)
                        * AldeRen.Res.W;
                    v2RanAmend[i, j].Y = AldeRen.RanHlp.Flt(-8f, 8f)
                        * AldeRen.Res.H;



                }
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            // The clock step is ItvPlus / W * 10 per call, not TElps.
            if (!_isHp0)
                fTimes += (Cfg.ItvPlus / AldeRen.Res.W) * 10;

            for (int i = 0; i < BGNum; i++)
            {

                if (fTimes > i * itv)
                {

                    for (int j = 0; j < BNum; j++)
                    {
                        if (isNeedDraw1[i, j])
                        {

                            if (Pos[i, j].X == 9999)
                            {
                                Pos[i, j] = _pos + v2RanAmend[i, j];

                                // Each bullet of a ring takes its own entry j of the 64-entry
                                // table for both rotation and direction.
                                fRo1[i, j] = -(AldeRen.Cir.c0064.ro[j] + AldeRen.Cir.c0360.ro[90]);
                            }

                            if (!IsStorm[i, j])
                            {
                                // The step is 1.8 per call and is not scaled by time.
                                Pos[i, j].X += AldeRen.Cir.c0064.x[j] * spd;
                                Pos[i, j].Y += AldeRen.Cir.c0064.y[j] * spd;

                                Game1.Ctt.c.draw菱形紫(Pos[i, j], fRo1[i, j], Game1.sbBltA);

                                Game1.coll._04x04_ForBraver(Pos[i, j]);
                            }

                        }
                    }
                }
            }

            if (Pos != null)
            {
                // IsNextWave turns true 5.15 units of TElps after the first bullet launches.
                if (Pos[0, 0].X != 9999)
                {
                    IsNextWave_Time += AldeRen.MovTimeHlp.TElps;

                    if (IsNextWave_Time > IsNextWave_TimeLmt)
                        IsNextWave = true;
                }
            }

            if (Pos != null)
            {
                // Once the last bullet has launched and is outside the Chk300 area, IsOver makes
                // every later Draw call return at the top.
                if (Pos[BGNum - 1, BNum - 1].X != 9999)
                {

                    //最後の弾が画面外に出たらBoss本体終了。
                    if (AldeRen.IsOutScr.Chk300(
                        Pos[BGNum - 1, BNum - 1]
                        ))
                        IsOver = true;

                }

            }

        }
    }
}
