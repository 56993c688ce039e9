/*
 * Releases seven groups of 32 large red bullets around the enemy position, one group each time
 * fTimes climbs another 83.6. In Init, each group gets a random offset, a speed factor, one of the
 * Elps10_12_0032 patterns and a colour index. All 32 bullets of a group start at the same offset
 * point, then each steps along its own entry of that pattern. The constructor allocates the
 * arrays, and Init must run before Draw to mark every bullet unplaced.
 */
using Microsoft.Xna.Framework;
using ContentSys;
using ContentCtrl = ContentSys.ContentCtrl;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1_6.Blt.P1_Blt1
    {
        public class BossBltMov1_2
        {

            float itv = 83.6f;
            const float spd = 146.4f;
            const int BGNum = 7;
            const int BNum = 32;

            float fTimes;
            float fRo;


            bool IsOver;



            float[] fSttRadius_New;
            float[] fAmendX;
            float[] fAmendY;
            float[] spdPrm;
            int[] ranRo;
            int[] ranColor;

            public Vector2[,] Pos2;
            public bool[,] IsStorm;




      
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


            public void Init()
            {
                IsStorm = new bool[BGNum, BNum];


                IsOver = false;


                // Starts at 20 rather than 0, so group 0 (threshold 0) is placed on the first
                // Draw. Group 1 then needs another 63.6, and group 2 another 147.2.
                fTimes = 20;

                fRo = 0;

                for (int i = 0; i < BGNum; i++)
                {

                    fSttRadius_New[i] = 0;

                    // The offset lies in -10 to 10 times Res.W on each axis, and the speed factor
                    // also scales with Res.W.
                    fAmendX[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;
                    fAmendY[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;

                    spdPrm[i] = AldeRen.RanHlp.Flt(0.6f, 0.7f)  * AldeRen.Res.W * 200;

                    // Used as the first index into AldeRen.Cir.Elps10_12_0032. ranColor picks the
                    // rectangle handed to DrawBullets.
                    ranRo[i] = AldeRen.RanHlp.Int(0, 71);

                    ranColor[i] = AldeRen.RanHlp.Int(0, 7);


                    for (int i1 = 0; i1 < BNum; i1++) Pos2[i, i1].X = 9999;



                }
            }


            public void Draw(Vector2 _enyPos, bool _isHp0)
            {
                if (IsOver) return;


                // While _isHp0 is true, no further group starts, but groups already out keep
                // moving.
                if (!_isHp0)
                    fTimes += Cfg.ItvPlus / AldeRen.Res.W  * spd;


                for (int i = 0; i < BGNum; i++)
                    if (fTimes > itv * i)
                    {
                        for (int j = 0; j < BNum; j++)
                            if (!IsStorm[i, j])
                            {
                                // A bullet's first turn only places it and draws nothing. From the
                                // next call on it is moved, drawn and collided on every call.
                                if (Pos2[i, j].X == 9999)
                                {
                                    Pos2[i, j].X = _enyPos.X + fAmendX[i];
                                    Pos2[i, j].Y = _enyPos.Y + fAmendY[i];
                                }
                                else
                                {

                                    Pos2[i, j].X += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * spdPrm[i] * Cfg.ItvPlus;
                                    Pos2[i, j].Y += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * spdPrm[i] * Cfg.ItvPlus;

                                    DrawBullets(Pos2[i, j],
                                                ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);

                                }

                            }


                    }


            }


        
            

            /// <summary>
            /// Draws the large red shot through sbBltA and registers the position with
            /// Game1.coll._04x04_ForBraver.
            /// </summary>
            void DrawBullets(Vector2 _pos, Rectangle _rec)
            {
                Game1.Ctt.cShot.DrawBig红(_pos, Game1.sbBltA);


                Game1.coll._04x04_ForBraver(_pos);
            }


        }
    }
}
