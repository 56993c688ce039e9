/*
 * Fires 100 waves of 12 bullets each from the boss position, with a new wave starting every 0.15
 * time units, and each bullet has a mirrored twin. On its first drawn frame a wave takes the boss
 * position plus a random X offset; after that it moves by table directions and no longer follows
 * the boss. A wave stops drawing once any of its bullets leaves the bounds. Draw counts time after
 * the last bullet spawns and stops all work once that count passes 5.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt42_2 : BaseBlt
    {
        private Vector2[,] v2BPosLeft = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2PosAmendLeft = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2BPosRight = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2PosAmendRight = new Vector2[intBGNum, intBNum];

        /// <summary>
        /// Set to false for a whole wave as soon as any of its left or right bullets leaves the
        /// bounds, so that wave is skipped on every later frame.
        /// </summary>
        private bool[] isNeedDraw = new bool[intBGNum];

        /// <summary>
        /// 100 waves × 0.15 means the last wave starts once fTimes passes 99 × 0.15 = 14.85.
        /// </summary>
        const int intBGNum = 100;
        const int intBNum = 12;
        const float itv = 0.15f;
        const int intSpd = 180;

        /// <summary>
        /// Only X is reset to the 9999 sentinel; the offsets get a random X in [-20, 20] and keep Y
        /// at its default 0.
        /// </summary>
        public void Init()
        {
            fTimes = 0f;

            for (int i = 0; i < intBGNum; i++)
            {
                isNeedDraw[i] = true;
                for (int j = 0; j < intBNum; j++)
                {
                    v2BPosLeft[i, j].X = 9999f;
                    v2PosAmendLeft[i, j].X = RanHlp.Flt(-20f, 20f);

                    v2BPosRight[i, j].X = 9999f;
                    v2PosAmendRight[i, j].X = RanHlp.Flt(-20f, 20f);
                }
            }

            BaseInit();
        }

        public void Draw(Vector2 v2BossPos)
        {
            // Once FNeedDrawFinal passes 5, nothing is moved, drawn or collided.
            if (FNeedDrawFinal > 5f) return;

            // Bullet [99, 11] is the last one spawned, so the closing count starts only after the
            // final wave has taken its position.
            if (!(v2BPosLeft[99, 11].X == 9999f)) FNeedDrawFinal += MovTimeHlp.TElps;
            if (FNeedDrawFinal < 5f) fTimes += MovTimeHlp.TElps;

            // Wave i starts when fTimes > i × 0.15, so wave 2 begins once fTimes passes 0.3.
            for (int i = 0; i < intBGNum; i++) if (fTimes > i * itv) if (isNeedDraw[i])
                    {
                        drawBullets(i, v2BossPos);
                    }

        }

        private void drawBullets(int i, Vector2 v2BossPos)
        {
            for (int j = 0; j < intBNum; j++)
            {
                // The spawn frame only places the bullets; they are not moved, drawn or checked
                // for hits until the next frame.
                if (v2BPosLeft[i, j].X == 9999f)
                {
                    v2BPosLeft[i, j] = v2BossPos + v2PosAmendLeft[i, j];
                    v2BPosRight[i, j] = v2BossPos + v2PosAmendRight[i, j];
                }
                else
                {
                    // Left bullet j steps along table entry j at TElps × 180 per frame.
                    v2BPosLeft[i, j].X += Cir.c0032.x[j] * MovTimeHlp.TElps * intSpd;
                    v2BPosLeft[i, j].Y += Cir.c0032.y[j] * MovTimeHlp.TElps * intSpd;

                    drawBulletsLeft(i, j, -Cir.c0032.ro[j] + Cir.c0360.ro[90]);

                    // Right bullet j uses entry 31 − j, so j = 0 to 11 read entries 31 down to 20,
                    // a mirror of the left fan.
                    v2BPosRight[i, j].X += Cir.c0032.x[31 - j] * MovTimeHlp.TElps * intSpd;
                    v2BPosRight[i, j].Y += Cir.c0032.y[31 - j] * MovTimeHlp.TElps * intSpd;

                    drawBulletsRight(i, j, -Cir.c0032.ro[31 - j] + Cir.c0360.ro[90]);
                }

            }
        }



        private void drawBulletsLeft(int i, int j, float fRotation)
        {
            // A bullet outside [-230, 710] on either axis ends its wave, but it is still drawn and
            // collided on this frame.
            if (v2BPosLeft[i, j].X > 710f || v2BPosLeft[i, j].X < -230f
                || v2BPosLeft[i, j].Y > 710f || v2BPosLeft[i, j].Y < -230f)
            {
                isNeedDraw[i] = false;
            }

            Game1.Ctt.c.draw菱形紫(v2BPosLeft[i, j], fRotation, Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2BPosLeft[i, j]);
                
        }

        private void drawBulletsRight(int i, int j, float _fRo)
        {
            if (v2BPosRight[i, j].X > 710f || v2BPosRight[i, j].X < -230f
                || v2BPosRight[i, j].Y > 710f || v2BPosRight[i, j].Y < -230f)
            {
                isNeedDraw[i] = false;
            }

            Game1.Ctt.c.draw菱形紫(v2BPosRight[i, j], _fRo, Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2BPosRight[i, j]);

          }
    }
}
