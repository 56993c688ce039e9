/*
 * Releases up to 120 bursts of 24 bullets from the position given to Draw, one burst every 0.05 s
 * of a timer that only runs while neither _isHp0 nor _isOutScreen is set. A burst is placed at the
 * current position plus jitter on its first draw, then moves outward along the 24 directions of
 * the c0024 tables. Each moving bullet is passed to Game1.coll._04x04_ForBraver and then drawn.
 * The draw flags come from BaseBlt2 and are cleared as bullets and bursts go off screen.
 */
using RalriNix._00_Hlp.Effect2D;


namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
    public class BltMov046_Old:BaseBlt2
    {
        public void Init()
        {
            // Sets up the base-class arrays for this size first; then X = 9999 marks every burst
            // as not yet placed.
            base.Init(intBGNum,intBNum);
            itv = 0f;

            for (int i = 0; i < intBGNum; i++)
                for (int j = 0; j < intBNum; j++)
                {
                    v2BPos[i, j].X = 9999f;
                    v2BPosAmend[i, j].X = AldeRen.RanHlp.Flt(-3f, 3f) * AldeRen.Res.W;
                    v2BPosAmend[i, j].Y = AldeRen.RanHlp.Flt(-3f, 3f) * AldeRen.Res.W;
                }
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _pos,bool _isHp0,bool _isOutScreen)
        {
            if (!_isHp0 && !_isOutScreen)
                itv += AldeRen.MovTimeHlp.TElps;

            // For example, with itv at 0.26, bursts 0 to 5 are active, since 5 × 0.05 = 0.25 <
            // 0.26. Burst 0 needs itv > 0, so it waits at least one running frame.
            for (int i = 0; i < intBGNum; i++)
                if (itv > i * itvParam)
                    if (isNeedDrawGrp[i])
                        DrawBullet(i,_pos);
        }
        private void DrawBullet(int _intBGNum,
            Microsoft.Xna.Framework.Vector2 _pos)
        {
            // Reads the flags written on the previous frame, so a burst is dropped one call after
            // its last bullet was found off screen.
            bool isTemp = false;
            for(int j =0; j < intBNum; j++)
            {
                if (isNeedDraw[_intBGNum, j])
                {
                    isTemp = true;
                    break; 
                }
            }
            if(!isTemp)
                isNeedDrawGrp[_intBGNum] = false;

            // On its first frame a burst is only placed, not moved or drawn.
            if (v2BPos[_intBGNum, 0].X == 9999f)
            {
                for (int i = 0; i < intBNum; i++)
                    v2BPos[_intBGNum, i] = _pos + v2BPosAmend[_intBGNum, i];
            }
            else
            {
                for (int i = 0; i < intBNum; i++)
                {
                    v2BPos[_intBGNum, i].X += AldeRen.Cir.c0024.x[i] * AldeRen.MovTimeHlp.TElps * intSpdParam;
                    v2BPos[_intBGNum, i].Y += AldeRen.Cir.c0024.y[i] * AldeRen.MovTimeHlp.TElps * intSpdParam;

                    // The off-screen flag is updated before drawing, so a bullet that just left is
                    // still drawn on this frame.
                    isNeedDraw[_intBGNum, i] = !AldeRen.IsOutScr.Chk020(v2BPos[_intBGNum, i]);

                    DrawBullets(v2BPos[_intBGNum, i]);
                }
            }
        }

        private void DrawBullets(Microsoft.Xna.Framework.Vector2 _v2Pos)
        {
            
            Game1.coll._04x04_ForBraver(_v2Pos);
            Game1.Ctt.Blt1.Draw_Sub3(Game1.sbBltA, _v2Pos);
            
        }

        float itvParam = 0.05f;
        const int intBGNum = 120;
        const int intBNum = 24;
        Microsoft.Xna.Framework.Vector2[,] v2BPos = new Microsoft.Xna.Framework.Vector2[intBGNum,intBNum];
        Microsoft.Xna.Framework.Vector2[,] v2BPosAmend = new Microsoft.Xna.Framework.Vector2[intBGNum,intBNum];
        float itv;
        /// <summary>
        /// Speed is scaled by the resolution width, like the spawn jitter.
        /// </summary>
        float intSpdParam = 300f * AldeRen.Res.W;
    }
}
