/*
 * Fires eight columns of bullets from the boss. Draw advances the shared timer fTime, and column i
 * starts once fTime passes i × 0.65, so column 7 starts after 4.55. Each column's head bullet (j =
 * 0) spawns at the boss and flies in a random direction. The other 74 bullets spawn at the head's
 * current position, one every 0.015 of the column's own timer, with a wider random spread and 0.8
 * of the speed. An X of 9999 marks a bullet not yet spawned. Blt1 reads IsLastSend to start the
 * next wave and sets IsStorm to remove bullets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Blt
{
    /// <summary>
    /// BOSS七非玩家操纵始发的攻击模式
    /// </summary>
    public class BossBltMov2_1_Up
    {
        //---------------------------------------
        private const int BGNum = 8;
        private const int SGNum = 75;  //实测某test真实眼严重不足,故修正.
        /// <summary>
        /// Per-bullet speed factor, drawn once per Init in the range 2.7–3.2 times Res.W. Head
        /// bullets use it as is, the others at 0.8 of it.
        /// </summary>
        public float[,] fRanSpdPrm = new float[BGNum, SGNum];
        public Vector2[,] Pos = new Vector2[BGNum, SGNum];
        private bool IsOver;


        /// <summary>
        /// Index into the Cir.c0360 direction tables, chosen when the bullet spawns and kept for
        /// its whole flight.
        /// </summary>
        private int[,] RanRo = new int[BGNum, SGNum];
        /// <summary>
        /// Per-column timers and the shared timer. Neither advances while the boss is at zero HP or
        /// Cfg.IsStatus_BraverCollided is set.
        /// </summary>
        private float[] fTimes = new float[BGNum];
        private float fTime;
        /// <summary>
        /// Cached draw rotation. 9999 means not computed yet, so it is set once on the bullet's
        /// first moving frame.
        /// </summary>
        private float[,] fRo = new float[BGNum, SGNum];
        /// <summary>
        /// Cleared once Chk030 finds a sub-bullet off screen. From then on it is never moved or
        /// drawn again.
        /// </summary>
        private bool[,] isNeedDraw1 = new bool[BGNum, SGNum];
        /// <summary>
        /// Becomes true once the very last bullet (column 7, index 74) has spawned.
        /// </summary>
        public bool IsLastSend;

        private const float fGItv = 0.65f;  //列间距  0.65
        private const float fBItv = 0.015f;  //次间距
        public bool[,] IsStorm;

        //------------------------------------------
        public void Init()
        {
                       
            IsOver = false;
            fTime = 0;
            IsLastSend = false;

            // Allocated fresh on every Init, so all storm flags start false.
            IsStorm = new bool[BGNum, SGNum];

            for (int i = 0; i < BGNum; i++)
            {
                fTimes[i] = 0;

                for (int j = 0; j < SGNum; j++)
                {
                    Pos[i, j].X = 9999;
                    fRo[i, j] = 9999;

                    fRanSpdPrm[i, j] = RanHlp.Flt(2.7f,3.2f) * Res.W;
                    isNeedDraw1[i, j] = true;
                }
            }
            
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            // Ends the pattern once the last-spawned bullet has moved below Y = 600 × Res.W.
            if (Pos[7, 74].Y > 600f * Res.W) IsOver = true;  //确定最后的子弹已经离开画面

            if (Pos[7, 74].X != 9999) IsLastSend = true;
            

            if (!_isHp0)
                if(!Cfg.IsStatus_BraverCollided)
                    fTime += Cfg.ItvPlus / Res.W;  //每次射击时间增加                

            for (int i = 0; i < BGNum; i++)  //列(时间刷新速度的机制不同,故分类写)
                if (fTime > i * fGItv) Draw_BG(i, _pos, _isHp0);           
        }

        private void Draw_BG(int i, Vector2 _pos, bool _isHp0)
        {            
            // On the first visit the head is placed at the boss position and given a direction. It
            // starts moving on the next frame.
            if (Pos[i, 0].X != 9999)  //闪烁起点[出现]
            {
                Pos[i, 0].X += Cir.c0360.x[RanRo[i, 0]] * fRanSpdPrm[i, 0] * Cfg.ItvPlus;
                Pos[i, 0].Y += Cir.c0360.y[RanRo[i, 0]] * fRanSpdPrm[i, 0] * Cfg.ItvPlus;


                // The rotation is the negated sum of the direction's table angle and the table's
                // 90 entry. It is computed once per bullet.
                if (fRo[i, 0] == 9999) fRo[i, 0] = -(Cir.c0360.ro[RanRo[i, 0]] + Cir.c0360.ro[90]);

                Draw_Blt(Pos[i, 0], fRo[i, 0]);


                // The column timer runs only after the head has spawned, so sub-bullet j appears
                // once fTimes[i] > j × 0.015. For example, j = 20 waits until 0.3.
                if (!_isHp0)
                    if (!Cfg.IsStatus_BraverCollided)
                        fTimes[i] += Cfg.ItvPlus / Res.W;

                //---------------- 
                for (int j = 1; j < SGNum; j++)
                {
                    if (!IsStorm[i, j])  
                        if (fTimes[i] > j * fBItv)
                            if (isNeedDraw1[i, j])
                                Draw_SG(i, j);
                }
            }
            else
            {
                Pos[i, 0] = _pos;
                RanRo[i, 0] = RanHlp.Int(0, 20, 340, 360);  //(+-20)*4=160
            }
        }
        //------------------------------------------
        private void Draw_SG(int i, int j)
        {
            if (Pos[i, j].X != 9999)  //闪烁起点[出现]
            {
                // The off-screen test runs before the move, so the bullet still draws this frame
                // and is dropped from the next one.
                if (IsOutScr.Chk030(Pos[i, j])) isNeedDraw1[i, j] = false;

                Pos[i, j].X += Cir.c0360.x[RanRo[i, j]] * fRanSpdPrm[i, j] * 0.8f * Cfg.ItvPlus;
                Pos[i, j].Y += Cir.c0360.y[RanRo[i, j]] * fRanSpdPrm[i, j] * 0.8f * Cfg.ItvPlus;

                //起始时的垂直角度
                if (fRo[i, j] == 9999) fRo[i, j] = -(Cir.c0360.ro[RanRo[i, j]] + Cir.c0360.ro[90]);

                Draw_Blt(Pos[i, j], fRo[i, j]);
            }
            else
            {
                // Spawns wherever the head is now, not at the boss, so the spray trails along the
                // head's path.
                Pos[i, j] = Pos[i, 0];
                RanRo[i, j] = RanHlp.Int(0, 45, 315, 360);  //(+-45)*4=180     
            }    
        }        
        /// <summary>
        /// Draws the bullet and registers a 4×4 hit check against Braver for this frame.
        /// </summary>
        private void Draw_Blt(Vector2 _pos, float _ro)
        {
            Game1.Ctt.c.draw菱形紫(_pos, _ro, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }
        
    }
}
