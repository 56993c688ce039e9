/*
 * Fires up to seven groups of 32 big red shots. Each group is released from the enemy position
 * plus its own random offset, and its shots move along one randomly chosen entry of the
 * Cir.Elps10_12_0032 table. The constructor creates the arrays. Init must run before Draw, so that
 * every slot is marked unlaunched with X = 9999 and the random per-group values are drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using ContentSys;
using PathSys;
using ContentCtrl = ContentSys.ContentCtrl;

/*
F,G4 B1_2，1*1*20*5爆散,一环连续散排，二环连续散排，三环连续散排，一二环气弹炸，一三环气弹炸，二三环气弹炸

固定螺旋，绕圈叠加为爆散，爆散3环

压抑至最后一枚
*/

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt1
{
    public class BossBltMov1_2
    {
        static int BGNum = 7;

        static int BNum = 32;
        /// <summary>
        /// 0.1 * 1000 * 0.0836 gives 8.36 units of fTimes between group starts.
        /// </summary>
        float itv = 0.1f * 1000 * 0.0836f;//单位：s 

        Boolean IsOver;

        float fTimes;

        const float spd = 0.1464f * 1000f;

        float fRo;

        //对螺轨上每条轨道
        float[] fAmendX;
        float[] fAmendY;
        float[] spdPrm;

        int[] ranRo;
        int[] ranColor;

        float[] fSttRadius_New;//某次某次红条发射起始半径

        public Vector2[,] Pos2;//位置
        public Boolean[,] IsStorm;//风暴

        public BossBltMov1_2()
        {
            fSttRadius_New = new float[BGNum];
            Pos2 = new Vector2[BGNum, BNum];
            IsStorm = new Boolean[BGNum, BNum];
            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            spdPrm = new float[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }

        public void Init()
        {
            IsStorm = new Boolean[BGNum, BNum];
            IsOver = false;
            // Starting at 20 releases groups 0 to 2 on the first Draw (thresholds 0, 8.36 and
            // 16.72). Group 3 waits until fTimes passes 25.08.
            fTimes = 20;
            fRo = 0;
            for (int j = 0; j < BGNum; j++)
            {
                fSttRadius_New[j] = 0;
                fAmendX[j] = RanHlp.Flt(-10, 10) * Res.W;
                fAmendY[j] = RanHlp.Flt(-10, 10) * Res.W;
                // Per-group speed factor, applied with Cfg.ItvPlus to that group's table vectors,
                // so each group spreads at its own rate.
                spdPrm[j] = RanHlp.Flt(0.6f, 0.7f) * Res.W * 200;
                ranRo[j] = RanHlp.Int(0, 36 * 2 - 1);
                ranColor[j] = RanHlp.Int(0, 7);

                for (int i = 0; i < BNum; i++)
                {
                    Pos2[j, i].X = 9999;
                }
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            if (IsOver) return;

            // The clock stops while _isHp0 is true, so groups not yet started stay held back;
            // started groups keep moving.
            if (_isHp0 == false) fTimes = fTimes + Cfg.ItvPlus / Res.W * spd;



            for (int gn = 0; gn < BGNum; gn++)
            {
                if (fTimes > (itv * gn))
                {
                    for (int i = 0; i < BNum; i++)
                    {

                        if (IsStorm[gn, i] == false)
                        {
                            // A slot's first active frame only places it, at the enemy position
                            // plus the group's offset. It is moved and drawn from the next frame
                            // on, and keeps going until its IsStorm entry is true.
                            if (Pos2[gn, i].X == 9999)
                            {
                                Pos2[gn, i].X = _enyPos.X + fAmendX[gn];
                                Pos2[gn, i].Y = _enyPos.Y + fAmendY[gn];
                            }
                            else
                            {
                                Pos2[gn, i].X = Pos2[gn, i].X + Cir.Elps10_12_0032[ranRo[gn]][i].X * spdPrm[gn] * Cfg.ItvPlus;
                                Pos2[gn, i].Y = Pos2[gn, i].Y + Cir.Elps10_12_0032[ranRo[gn]][i].Y * spdPrm[gn] * Cfg.ItvPlus;

                                DrawBullets(Pos2[gn, i], ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[gn]]);
                            }
                        }
                    }
                }
            }
        }

        private void DrawBullets(Vector2 _p, Rectangle _rec)
        {
            Game1.Ctt.cShot.DrawBig红(_p, Game1.sbBltA);

            Game1.coll._04x04_ForBraver(_p);
        }
    }
}
