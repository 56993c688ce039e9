/*
 * Releases seven groups of 32 shots from random offsets around the enemy, one more group each time
 * the timer passes another multiple of 83.6. Init picks a random offset, speed, pattern row and
 * colour for each group, and marks every shot as unplaced with X 9999. Draw places a released shot
 * on its first call. After that it moves the shot on each call along entry j of the group's
 * Cir.Elps10_12_0032 row, then draws and collision-tests it. Shots flagged in the public IsStorm
 * array are skipped.
 */
using Microsoft.Xna.Framework; using ContentSys; using AldeRen;
using ContentCtrl = ContentSys.ContentCtrl;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt1 {
    public class BossBltMov1_2 {
        /// <summary>
        /// Timer gap between groups. Because fTimes starts at 20, group 0 is released on the first
        /// Draw, and group 1 only after fTimes passes 83.6.
        /// </summary>
        private float itv = 83.6f;
        private const float spd = 146.40001f;
        private bool IsOver;
        private float fTimes;
        private static int BGNum = 7;
        private static int BNum = 32;
        private float fRo;
        private float[] fAmendX;
        private float[] fAmendY;
        private float[] spdPrm;
        private int[] ranRo;
        private int[] ranColor;
        private float[] fSttRadius_New;
        public Vector2[,] Pos2;
        public bool[,] IsStorm;

        public BossBltMov1_2() {
            fSttRadius_New = new float[BGNum];

            Pos2 = new Vector2[BGNum, BNum];
            IsStorm = new bool[BGNum, BNum];

            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            spdPrm = new float[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }
        
        public void Init() {
            // IsStorm is replaced, so a reference taken before Init no longer tracks this object's
            // flags.
            IsStorm = new bool[BGNum, BNum];

            IsOver = false;
            fTimes = 20f;
            fRo = 0;
            for (int i = 0; i < BGNum; i++) {
                fSttRadius_New[i] = 0;
                fAmendX[i] = RanHlp.Flt(-10, 10) * Res.W;
                fAmendY[i] = RanHlp.Flt(-10, 10) * Res.W;
                // Speed factor for each group: 0.6 to 0.7 times 200 gives 120 to 140 times Res.W.
                spdPrm[i] = RanHlp.Flt(0.6f, 0.7f) * Res.W * 200;
                // Picks the Cir.Elps10_12_0032 row that the whole group follows; entry j of that
                // row moves shot j.
                ranRo[i] = RanHlp.Int(0, 71);
                ranColor[i] = RanHlp.Int(0, 7);

                for (int j = 0; j < BNum; j++) {
                    Pos2[i, j].X = 9999;
                }
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if(IsOver) return;
                
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * spd;

            for (int i = 0; i < BGNum; i++) {
                if (fTimes > itv * i) {
                    for (int j = 0; j < BNum; j++) {
                        if (!IsStorm[i, j]) {
                            // The placing call only sets the position; the shot is first moved,
                            // drawn and tested on the next call.
                            if (Pos2[i, j].X == 9999) {
                                Pos2[i, j].X = _enyPos.X + fAmendX[i];
                                Pos2[i, j].Y = _enyPos.Y + fAmendY[i];
                            } else {
                                Pos2[i, j].X += Cir.Elps10_12_0032[ranRo[i]][j].X * spdPrm[i] * Cfg.ItvPlus;
                                Pos2[i, j].Y += Cir.Elps10_12_0032[ranRo[i]][j].Y * spdPrm[i] * Cfg.ItvPlus;

                                DrawBullets(Pos2[i, j],ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every shot is drawn with DrawBig红 into Game1.sbBltA, followed by the collision check at
        /// its position.
        /// </summary>
        private void DrawBullets(Vector2 _pos,Rectangle _rec) {
            Game1.Ctt.cShot.DrawBig红(_pos, Game1.sbBltA);
            
            Game1.coll._04x04_ForBraver(_pos);
        }
    }
}
