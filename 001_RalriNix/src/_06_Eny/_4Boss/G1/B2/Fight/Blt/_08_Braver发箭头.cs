/*
 * A single emitter fires arrowhead-shaped volleys from the position passed to Draw. Each volley is
 * a center diamond flying in a random direction, with two wings of eight diamonds set back at ±135
 * degrees from that direction. Init must run before Draw, because it allocates the public position
 * and storm arrays and seeds bullet speeds. Draw first replays up to 100 sound-effect slots, one
 * every 0.2 time units. It then releases bullet j once bullet 0's distance reaches j·17·W and
 * hands each released bullet to DrawBAndDetectColl. That method draws the bullet, registers
 * collisions and advances the bullet's distance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    public class _08_Braver发箭头
    {
        static int BNum = 1000;
        /// <summary>
        /// One emitter, so every per-emitter array has a single row.
        /// </summary>
        const int ANum = 1;

        int[] BCount_AfterBossDestoryed;

        Vector2 pTmpB;

        //浮游炮的位置
        float[] fAArray;
        Vector2[] pA;
        Vector2[] pATmp;

        //子弹的位置
        Vector2[,] pBTmp;
        /// <summary>
        /// After each draw, pBL and pBR hold the outermost wing diamond of each bullet (offset
        /// 56·W); the matching IsStorm flags hide that bullet's whole wing.
        /// </summary>
        public Vector2[,] pBL;
        public bool[,] IsStormL;
        public Vector2[,] pBR;
        public bool[,] IsStormR;
        /// <summary>
        /// fBR is the distance travelled from the launch point along the bullet's direction;
        /// fBR[i,0] also serves as the release clock.
        /// </summary>
        float[,] fBR;//fBR记录从0坐标移动到pReal的距离
        float[,] fBRs;//fBR记录从0坐标移动到pReal的距离
        bool[,] isBNeedDraw;

        int[,] RanBRo;//随机角度

        bool[] isACanDraw;

        Rectangle[] recAColl;
        Rectangle[,] recBColl;

        float RoTmp = 0f;
        /// <summary>
        /// Release spacing in distance units before scaling by W; bullet j is released once bullet
        /// 0 has flown j·17·W.
        /// </summary>
        static float BItv = 17f;
        Rectangle recTmp = new Rectangle(9999, 9999, 2, 2);

        float[,] BSpd = new float[ANum, BNum];

        Color[] cTmp;

        /// <summary>
        /// 浮游炮摆脱boss的光束路径
        /// </summary>
        RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[] ptc2D_Arrow;
        Vector2 pTmpA;

        int RoL = 0;
        int RoR = 0;
        int RanDirPrm = 0;

        const int isPlaySEPrm = 1;
        bool[] isPlaySE;
        const int isPlaySE_Count = 100;
        float fTimeSE = 0f;
        const float fTimeSE_Itv = 0.2f;

        public _08_Braver发箭头()
        {
            BCount_AfterBossDestoryed = new int[ANum];
            pTmpB = new Vector2();
            fAArray = new float[ANum];
            pA = new Vector2[ANum];
            pATmp = new Vector2[ANum];

            fBR = new float[ANum, BNum];
            fBRs = new float[ANum, BNum];
            isACanDraw = new bool[ANum];
            recAColl = new Rectangle[ANum];
            recBColl = new Rectangle[ANum, BNum];
            RanBRo = new int[ANum, BNum];
        }

        public void Init()
        {
            cTmp = new Color[20];
            // isPlaySE_Count (100) is reused here as the green and blue components of the color.
            for (int i = 0; i < cTmp.Length; i++) cTmp[i] = new Color(255, isPlaySE_Count, isPlaySE_Count, 255);

            for (int i = 0; i < BCount_AfterBossDestoryed.Length; i++) BCount_AfterBossDestoryed[i] = 0;

            for (int i = 0; i < fAArray.Length; i++) fAArray[i] = 0f;
            for (int i = 0; i < pA.Length; i++) pA[i] = Vector2.Zero;
            for (int i = 0; i < fBR.GetLength(0); i++)
            {
                for (int j = 0; j < fBR.GetLength(1); j++)
                {
                    fBR[i, j] = 0f;
                    fBRs[i, j] = 0f;
                }
            }
            for (int i = 0; i < BSpd.GetLength(0); i++)
            {
                // Speeds are random integers with a lower bound of isPlaySE_Count (100) and an
                // upper bound of 120, scaled by W.
                for (int j = 0; j < BSpd.GetLength(1); j++) BSpd[i, j] = (AldeRen.RanHlp.Int(isPlaySE_Count, 120)) * AldeRen.Res.W;
            }

            RoTmp = 0f;

            isACanDraw[0] = true;
            for (int i = 1; i < ANum; i++) isACanDraw[i] = false;

            for (int i = 0; i < recAColl.Length; i++) { recAColl[i].X = 9999; recAColl[i].Y = 9999; recAColl[i].Width = 2; recAColl[i].Height = 2; }

            isPlaySE = new bool[isPlaySE_Count];
            pBTmp = new Vector2[ANum, BNum];
            pBL = new Vector2[ANum, BNum];
            IsStormL = new bool[ANum, BNum];
            pBR = new Vector2[ANum, BNum];
            IsStormR = new bool[ANum, BNum];
            for (int i = 0; i < pBTmp.GetLength(0); i++)
            {
                for (int j = 0; j < pBTmp.GetLength(1); j++)
                {
                    // A position with X of 9999 marks a bullet not yet launched;
                    // DrawBAndDetectColl sets its launch point on first use.
                    pBTmp[i, j] = new Vector2(9999, 9999);
                    pBL[i, j] = new Vector2(9999, 9999);
                    pBR[i, j] = new Vector2(9999, 9999);
                }
            }

            for (int i = 0; i < RanBRo.GetLength(0); i++)
            {
                for (int j = 0; j < RanBRo.GetLength(1); j++) RanBRo[i, j] = 0;
            }

            isBNeedDraw = new bool[ANum, BNum];
            for (int i = 0; i < isBNeedDraw.GetLength(0); i++)
            {
                for (int j = 0; j < isBNeedDraw.GetLength(1); j++) isBNeedDraw[i, j] = true;
            }

            for (int i = 0; i < recBColl.GetLength(0); i++)
            {
                for (int j = 0; j < recBColl.GetLength(1); j++)
                {
                    recBColl[i, j].X = 9999;
                    recBColl[i, j].Y = 9999;
                    recBColl[i, j].Width = 2;
                    recBColl[i, j].Height = 2;
                }
            }

            ptc2D_Arrow = new RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D_Laser[ANum];
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (_isHp0) return;

            fTimeSE += (Cfg.ItvPlus / AldeRen.Res.W);
            // Each slot i becomes eligible once fTimeSE passes i·0.2; ChkSE receives the slot
            // number and the flag array by ref.
            for (int i = 0; i < isPlaySE.Length; i++) if (fTimeSE > i * fTimeSE_Itv) Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

            for (int i = 0; i < ANum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // This is a return, not a continue, so reaching the first bullet whose flag is
                    // false ends Draw for the rest of that frame.
                    if (!isBNeedDraw[i, j]) return;

                    if (fBR[i, 0] >= j * BItv * AldeRen.Res.W)
                    {
                        // Records the highest bullet index that has been released so far.
                        BCount_AfterBossDestoryed[i] = j;

                        if (isACanDraw[i]) DrawBAndDetectColl(_p, i, j, _isHp0);
                    }
                }
            }
        }

        private void DrawBAndDetectColl(Vector2 _p, int _ANum, int _BNum, bool _isHp0)
        {
            if (pBTmp[_ANum, _BNum].X == 9999)
            {
                // A result of 0 picks directions 270..359, and any other result picks 0..89.
                RanDirPrm = AldeRen.RanHlp.Int(0, 2);
                RanBRo[_ANum, _BNum] = RanDirPrm == 0 ? AldeRen.RanHlp.Int(270, 359) : AldeRen.RanHlp.Int(0, 89);
                // The launch point is the emitter position on the frame the bullet is first drawn.
                pBTmp[_ANum, _BNum] = _p;
            }

            pTmpB.X = pBTmp[_ANum, _BNum].X + AldeRen.Cir.c0360.x[RanBRo[_ANum, _BNum]] * fBR[_ANum, _BNum];
            if (pTmpB.X > -10f * AldeRen.Res.W || pTmpB.X < AldeRen.Res.ScrW)
            {
                pTmpB.Y = pBTmp[_ANum, _BNum].Y + AldeRen.Cir.c0360.y[RanBRo[_ANum, _BNum]] * fBR[_ANum, _BNum];
                if (pTmpB.Y > -10f * AldeRen.Res.W || pTmpB.Y < AldeRen.Res.ScrW)
                {
                    RoTmp = -AldeRen.Cir.c0360.ro[RanBRo[_ANum, _BNum]] - AldeRen.Cir.c0360.ro[90];
                    // The center diamond is only drawn, never collided, and it is hidden if either
                    // wing is storm-flagged.
                    if (!IsStormL[_ANum, _BNum] && !IsStormR[_ANum, _BNum]) Game1.Ctt.c.draw菱形紫(pTmpB, RoTmp, Game1.sbBltA);

                    // The left wing sits at direction + 135 folded into 0..359. For example, a
                    // direction of 300 gives 435 − 360 = 75.
                    RoL = RanBRo[_ANum, _BNum] + 90 + 45 - (RanBRo[_ANum, _BNum] + 90 + 45) / 360 * 360;
                    // C# integer division truncates toward zero, so a negative value stays
                    // negative and needs the next line. For example, a direction of 30 gives −105,
                    // which becomes 255.
                    RoR = RanBRo[_ANum, _BNum] - 90 - 45 - (RanBRo[_ANum, _BNum] - 90 - 45) / 360 * 360;
                    if (RoR < 0) RoR = 360 + RoR;
                    // Eight steps of 7 put the wing diamonds at 7·W through 56·W from the center.
                    for (int i = 7; i <= 7 * 8; i += 7)
                    {
                        pTmpA.X = pTmpB.X + AldeRen.Cir.c0360.x[RoL] * i * AldeRen.Res.W;
                        pTmpA.Y = pTmpB.Y + AldeRen.Cir.c0360.y[RoL] * i * AldeRen.Res.W;
                        pBL[_ANum, _BNum] = pTmpA;
                        if (!IsStormL[_ANum, _BNum])
                        {
                            Game1.Ctt.c.draw菱形紫(pTmpA, RoTmp, Game1.sbBltA);
                            Game1.coll._04x04_ForBraver(pTmpA);
                        }
                        pTmpA.X = pTmpB.X + AldeRen.Cir.c0360.x[RoR] * i * AldeRen.Res.W;
                        pTmpA.Y = pTmpB.Y + AldeRen.Cir.c0360.y[RoR] * i * AldeRen.Res.W;
                        pBR[_ANum, _BNum] = pTmpA;
                        if (!IsStormR[_ANum, _BNum])
                        {
                            Game1.Ctt.c.draw菱形紫(pTmpA, RoTmp, Game1.sbBltA);
                            Game1.coll._04x04_ForBraver(pTmpA);
                        }
                    }

                    if (!_isHp0)
                    {
                        fBR[_ANum, _BNum] += (AldeRen.MovTimeHlp.TElps) * BSpd[_ANum, _BNum];
                        // fBRs holds the same distance divided by W.
                        fBRs[_ANum, _BNum] += (AldeRen.MovTimeHlp.TElps) * BSpd[_ANum, _BNum] / AldeRen.Res.W;
                    }
                }
                else
                {
                    isBNeedDraw[_ANum, _BNum] = false;
                }
            }
            else
            {
                isBNeedDraw[_ANum, _BNum] = false;
            }
        }
    }
}
