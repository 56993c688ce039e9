/*
 * Fires 80 rings of 28 red diamond bullets around the anchor passed to Draw, releasing one ring
 * every tenth of a second and pushing each ring outward at a fixed speed. Init must run first so
 * every ring is marked unspawned. Draw is then called each frame and moves, draws and
 * collision-tests every released bullet.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt40 : BaseBlt
    {
        private const int intBGNum = 80;
        private const int intBNum = 28;
        private const float itv = 1f;
        private const int intSpd = 190;
        private float fRo;
        /// <summary>
        /// An X of 9999 marks a ring as not yet spawned. Only element [i,0] is tested, so a whole
        /// ring spawns at once.
        /// </summary>
        private Vector2[,] v2Pos = new Vector2[intBGNum, intBNum];
        private Vector2[,] v2RanPos = new Vector2[intBGNum, intBNum];
        public void Init()
        {
            BaseInit();
            for (int i = 0; i < intBGNum; i++)
            {
                for (int j = 0; j < intBNum; j++)
                {
                    v2Pos[i, j].X = 9999;
                    v2RanPos[i, j].X = RanHlp.Flt(-11, -3, 3, 11);
                    v2RanPos[i, j].Y = RanHlp.Flt(-11, -3, 3, 11);
                }
            }
        }
        public void Draw(Vector2 v2APos)
        {
            if (!isNeedDrawFinalSmall)
            {
                if (FNeedDrawFinal < fNeedDrawFinalLmt)
                {
                    FNeedDrawFinal += MovTimeHlp.TElps;
                }
                else
                {
                    isNeedDrawFinal = false;
                }
            }
            // fTimes grows ten times faster than elapsed time, so with itv 1 ring i is released
            // once fTimes > i; for example, ring 30 appears 3 seconds in.
            if (!isOver) fTimes += MovTimeHlp.TElps * 10;
            for (int i = 0; i < intBGNum; i++) if (fTimes > i * itv)
                {
                    MovBullet(i, v2APos);
                    // Reaching the last ring, index 79, clears isNeedDrawFinalSmall. From the next
                    // frame this lets the block above count FNeedDrawFinal up to its limit and
                    // then clear isNeedDrawFinal.
                    if (i == 79)
                    {
                        isNeedDrawFinalSmall = false;
                    }
                }
        }
        private void MovBullet(int i, Vector2 v2APos)
        {
            if (v2Pos[i, 0].X == 9999)
            {
                for (int j = 0; j < intBNum; j++)
                {
                    // On spawn, bullet j is placed 20 units out along ring direction j plus its
                    // random jitter. The same call then moves and draws it, so a ring is visible
                    // on its first frame.
                    v2Pos[i, j].X = v2APos.X + v2RanPos[i, j].X + Cir.c0028.x[j] * 20;
                    v2Pos[i, j].Y = v2APos.Y + v2RanPos[i, j].Y + Cir.c0028.y[j] * 20;
                }
            }
            for (int j = 0; j < intBNum; j++)
            {
                v2Pos[i, j].X += Cir.c0028.x[j] * MovTimeHlp.TElps * intSpd;
                v2Pos[i, j].Y += Cir.c0028.y[j] * MovTimeHlp.TElps * intSpd;
                fRo = -(Cir.c0028.ro[j] + Cir.c0360.ro[90]);
                Game1.Ctt.c.draw菱形红(v2Pos[i, j], fRo, Game1.sbNM);
                Game1.coll._04x04_ForBraver(v2Pos[i, j]);
            }
        }
    }
}
