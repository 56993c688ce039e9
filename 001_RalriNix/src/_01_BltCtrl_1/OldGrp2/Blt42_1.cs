/*
 * Emits 50 volleys from the boss position passed to Draw, one every half second. Each volley is 5
 * red shots mirrored into a left fan and a right fan, all collision-tested. After the last shot
 * spawns, FNeedDrawFinal counts up and freezes releases at 5. Once the count passes 5, Draw
 * returns at once and nothing more is drawn.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt42_1 : BaseBlt
    {
        private const int intBGNum = 50;
        private const int intBNum = 5;
        private const float itv = 0.5f;
        private const int intSpd = 145;
        private Vector2[,] v2BPosLeft = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2BPosRight = new Vector2[intBGNum, intBNum];
        private bool[] isNeedDraw = new bool[intBGNum];
        public void Init()
        {
            fTimes = 0;
            for (int i = 0; i < intBGNum; i++)
            {
                isNeedDraw[i] = true;
                for (int j = 0; j < intBNum; j++)
                {
                    v2BPosLeft[i, j].X = 9999;
                    v2BPosRight[i, j].X = 9999;
                }
            }
            BaseInit();
        }
        public void Draw(Vector2 v2BossPos)
        {
            if (FNeedDrawFinal > 5) return;
            // Index [49,4] is the final shot of the final volley, so this timer starts only once
            // every shot has spawned.
            if (v2BPosLeft[49, 4].X != 9999) FNeedDrawFinal += MovTimeHlp.TElps;
            if (FNeedDrawFinal < 5) fTimes += MovTimeHlp.TElps;
            // Volley i is released once fTimes > i * 0.5, so volley 4 comes after 2 seconds. Once
            // cleared, isNeedDraw drops a volley permanently.
            for (int i = 0; i < intBGNum; i++) if (fTimes > i * itv)
                    if (isNeedDraw[i])
                    {
                        drawBullets(i, v2BossPos);
                    }
        }
        private void drawBullets(int i, Vector2 v2BossPos)
        {
            for (int j = 0; j < intBNum; j++)
            {
                if (v2BPosLeft[i, j].X == 9999)
                {
                    v2BPosLeft[i, j] = v2BossPos;
                    v2BPosRight[i, j] = v2BossPos;
                }
                else
                {
                    v2BPosLeft[i, j].X += Cir.c0016.x[j] * MovTimeHlp.TElps * intSpd;
                    v2BPosLeft[i, j].Y += Cir.c0016.y[j] * MovTimeHlp.TElps * intSpd;
                    // The right fan reads direction 15 - j of Cir.c0016 while the left fan reads
                    // j, so shot 0 pairs with direction 15 and shot 4 with direction 11.
                    v2BPosRight[i, j].X += Cir.c0016.x[15 - j] * MovTimeHlp.TElps * intSpd;
                    v2BPosRight[i, j].Y += Cir.c0016.y[15 - j] * MovTimeHlp.TElps * intSpd;
                    drawBullets(i, j);
                }
            }
        }
        private void drawBullets(int i, int j)
        {
            // Only the left copy is bounds-checked, but clearing isNeedDraw stops both fans of the
            // volley from the next frame. This frame still draws and tests them.
            if (v2BPosLeft[i, j].X > 710f || v2BPosLeft[i, j].X < -230 || v2BPosLeft[i, j].Y > 710f || v2BPosLeft[i, j].Y < -230)
            {
                isNeedDraw[i] = false;
            }
            Game1.Ctt.cShot.DrawBig红(v2BPosLeft[i, j], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2BPosLeft[i, j]);
            Game1.Ctt.cShot.DrawBig红(v2BPosRight[i, j], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2BPosRight[i, j]);
        }
    }
}
