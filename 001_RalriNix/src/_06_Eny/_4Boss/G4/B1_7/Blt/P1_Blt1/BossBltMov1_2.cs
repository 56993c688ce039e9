/*
 * Spawns seven groups of thirty-two bullets from an enemy position. Groups are released one at a
 * time, and each bullet in a group moves along its own entry of a shared direction-table row. Init
 * gives every group a random spawn offset, speed, table row and color index, and marks all bullets
 * as not launched. Each frame, Draw advances the release clock, then moves, draws and
 * collision-tests every released bullet.
 */
using ContentSys;

using Microsoft.Xna.Framework;



namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt1
{
    public class BossBltMov1_2

    {
        private static int BGNum = 7;   //大组数

        private static int BNum = 32;   //子弹数
        bool IsOver;
        /// <summary>
        /// Release clock. It starts at 20, so group 0 (threshold 0) launches on the first call;
        /// group 1 launches after 83.6 and group 6 after 501.6.
        /// </summary>
        float fTimes = 20;

        float spd = 128.4f + 18; //这个变量主要是为了更替顺序用的，如果两个一样的话，旋转的时候那个醒目的顺序差就不好玩了

        float fRo;



        float[] fAmendX;

        float[] fAmendY;



        float[] spdPrm;

        int[] ranRo;



        int[] ranColor;

        float[] fSttRadius_New;       

        public Vector2[,] Pos2;

        public bool[,] IsStorm;

        float itv = 83.6f;

        public BossBltMov1_2()
        {
            fSttRadius_New = new float[BGNum];

            Pos2 = new Vector2[BGNum, BNum];

            IsStorm = new bool[BGNum, BNum];
           

            fAmendX = new float[BGNum];

            fAmendY = new float[BGNum];

            spdPrm = new float[BGNum];

            ranRo = new int[BGNum];

            ranColor = new int[BGNum];
        }
        /// <summary>
        /// Must run before Draw. Without it, Pos2 holds zeros instead of the 9999 marker, so
        /// bullets would skip the spawn step and move from the origin.
        /// </summary>
        public void Init()

        {
            IsStorm = new bool[BGNum, BNum];

            IsOver = false;

            fTimes = 20;

            fRo = 0;

            for (int i = 0; i < BGNum; i++)

            {

                fSttRadius_New[i] = 0;
                #region 修正边界值

                {

                    // The whole group shares one spawn offset of up to 10 * Res.W on each axis
                    // from the enemy.
                    fAmendX[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;

                    fAmendY[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;

                }

                #endregion

                #region 速度系数随机

                {

                    spdPrm[i] = AldeRen.RanHlp.Flt(0.6f, 0.7f) * AldeRen.Res.W * 200;

                }

                #endregion

                #region 角度的随机

                {

                    // Picks the row of Cir.Elps10_12_0032 this group uses. Bullet j of the group
                    // takes entry j of that row as its step direction.
                    ranRo[i] = AldeRen.RanHlp.Int(0, 71);

                }

                #endregion

                #region 颜色随机



                ranColor[i] = AldeRen.RanHlp.Int(0, 7);

                #endregion
                for (int j = 0; j < BNum; j++)

                {

                    Pos2[i, j].X = 9999;

                }
            }
        }
        public void Draw(Vector2 _enyPos,bool _isHp0)

        {
            if (IsOver)

            {

                return;

            }
            if (!_isHp0)
            {
                fTimes += Cfg.ItvPlus / AldeRen.Res.W * spd;
            }
            for (int i = 0; i < BGNum; i++)

            {

                if (fTimes > itv * i)
                {
                    for (int j = 0; j < BNum; j++)

                    {

                        if (IsStorm[i, j] == false)

                        {

                            // On its first released frame a bullet is only placed at the enemy
                            // position plus the group offset. It is drawn from the next frame on.
                            if (Pos2[i, j].X == 9999)

                            {

                                Pos2[i, j].X =  _enyPos.X + fAmendX[i];

                                Pos2[i, j].Y =  _enyPos.Y + fAmendY[i];

                            }
                            else
                            {
                                // Step = table entry * group speed * Cfg.ItvPlus. For example, a
                                // group speed of 0.65 * 200 * Res.W gives 130 * Res.W times the
                                // entry per unit of Cfg.ItvPlus.
                                Pos2[i, j].X += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * (spdPrm[i])*Cfg.ItvPlus ;
                                Pos2[i, j].Y += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * (spdPrm[i])*Cfg.ItvPlus ;

                                DrawBullets(Pos2[i, j], ContentSys.ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);
                            }

                        }

                    }

                }

            }            

        }



        private void DrawBullets(Vector2 _pos, Rectangle _rec)
        { 
            Game1.Ctt.cShot.DrawBig红(_pos,Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);

        }

    }

}
