/*
 * Spreads seven groups of 32 big red bullets from near the boss. Init picks each group's random
 * spawn offset, speed and pattern row. Draw releases group i once fTimes passes itv*i and places
 * all 32 of its bullets at the offset spawn point on that first frame. From then on, each frame
 * moves bullet j along entry j of the chosen Cir.Elps10_12_0032 row, draws it and registers it for
 * collision until its IsStorm entry is set.
 */
using RalriNix._06_Eny._4Boss.G4.B1;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using ContentCtrl = ContentSys.ContentCtrl;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt1
{
    public class BossBltMov1_2
    {
        static int BGNum = 7;
        static int BNum = 32;
        float itv = 83.6f;
        bool IsOver = false;
        /// <summary>
        /// Starts at 20, which is above itv*0, so group 0 is released on the first Draw; group 1
        /// waits until fTimes exceeds 83.6.
        /// </summary>
        float fTimes = 20f;
        const float spd = 146.40001f;
        float fRo = 0f;

        float[] fAmendX;
        float[] fAmendY;
        float[] spdPrm;
        int[] ranRo;
        int[] ranColor;

        float[] fSttRadius_New;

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

        /// <summary>
        /// Must run before Draw, since only Init sets the X positions to the 9999 sentinel; the
        /// constructor leaves them at 0, and bullets would then move from there without first being
        /// placed near the boss.
        /// </summary>
        public void Init()
        {
            IsStorm = new bool[BGNum, BNum];
            IsOver = false;
            fTimes = 20f;
            fRo = 0f;
            for (int i = 0; i < BGNum; i++)
            {
                fSttRadius_New[i] = 0f;
                fAmendX[i] = RanHlp.Flt(-10f, 10f) * Res.W;
                fAmendY[i] = RanHlp.Flt(-10f, 10f) * Res.W;
                // With a Res.W of 1 this gives speeds from 120 to 140 per unit of Cfg.ItvPlus.
                spdPrm[i] = RanHlp.Flt(0.6f, 0.7f) * Res.W * 200f;
                ranRo[i] = RanHlp.Int(0, 71);
                ranColor[i] = RanHlp.Int(0, 7);
                for (int j = 0; j < BNum; j++) Pos2[i, j].X = 9999f;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W) * spd;

            for (int i = 0; i < BGNum; i++)
            {
                if (fTimes > itv * i)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        if (IsStorm[i, j] == false)
                        {
                            // All 32 bullets of a group are placed at the same point in the same
                            // frame; after that each one moves by its own entry j of the row.
                            if (Pos2[i, j].X == 9999f)
                            {
                                Pos2[i, j].X = _enyPos.X + fAmendX[i];
                                Pos2[i, j].Y = _enyPos.Y + fAmendY[i];
                            }
                            else
                            {
                                Pos2[i, j].X += Cir.Elps10_12_0032[ranRo[i]][j].X * spdPrm[i] * Cfg.ItvPlus;
                                Pos2[i, j].Y += Cir.Elps10_12_0032[ranRo[i]][j].Y * spdPrm[i] * Cfg.ItvPlus;

                                DrawBullets(Pos2[i, j], ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);
                            }
                        }
                    }
                }
            }
        }

        void DrawBullets(Vector2 _pos, Rectangle _rec)
        {
            Game1.Ctt.cShot.DrawBig红(_pos, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }
    }
}
