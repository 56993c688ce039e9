/*
 * Fires a spiral of 45 rings from an enemy position, each ring holding 19 bullets spread over 19
 * consecutive degrees. Init, which the constructor also runs, seeds a jitter and a speed for each
 * bullet and marks everything with 9999. Draw is called each frame and advances a chain of ring
 * timers, so each ring starts once the one before has run long enough. It then moves, draws and
 * collision-checks every started bullet. Because fAngle keeps growing, each later ring starts at a
 * larger angle.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt32_A
    {
        /// <summary>
        /// BGC rings of BC bullets; spd is how fast the ring timers fill, and itv is the value a
        /// ring's timer must pass before the next ring begins.
        /// </summary>
        static int BGC = 45;
        static int BC = 19;
        static int spd = 300;
        static int itv = 40;

        public Vector2[,] Pos = new Vector2[BGC, BC];
        public bool[,] IsStorm = new bool[BGC, BC];
        int intAngle;
        int[] sttAngle = new int[BGC];
        float[] fTimes = new float[BGC];
        Vector2[,] ranPos = new Vector2[BGC, BC];
        float[,] ranSpd = new float[BGC, BC];
        float fAngle;
        const float fAnglePrm = 80f;
        public bool IsArrayDone;

        public Blt32_A(int _angle)
        {
            this.Init(_angle);
        }
        
        public void Init(int _angle)
        {
            // A fresh array clears every storm flag left over from before a restart.
            this.IsStorm = new bool[BGC, BC];
            
            IsArrayDone = false;
            fAngle = 0;
            intAngle = _angle;
            for (int i = 0; i < BGC; i++)
            {
                fTimes[i] = 10;
                sttAngle[i] = 9999;
                for (int j = 0; j < BC; j++)
                {
                    Pos[i, j].X = 9999;
                    
                    ranPos[i, j].X = AldeRen.RanHlp.Flt(-8f, 8f);
                    ranPos[i, j].Y = AldeRen.RanHlp.Flt(-8f, 8f);
                    // Per-frame step length between 5 and 5.25; the movement is not scaled by
                    // frame time.
                    ranSpd[i, j] = AldeRen.RanHlp.Flt(1.0f, 1.05f) * 5;
                }
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Both sums use Cfg.ItvPlus / AldeRen.Res.W. Each timer starts at 10, so ring i begins
            // once ring i-1 has gained more than 30. While _isHp0 is true only ring 0's timer
            // grows, so no ring beyond those already started can begin.
            fAngle += Cfg.ItvPlus / AldeRen.Res.W * fAnglePrm;
            fTimes[0] += Cfg.ItvPlus / AldeRen.Res.W * spd;


            for (int i = 1; i < BGC; i++)
                if (fTimes[i - 1] > itv)
                    if (!_isHp0)
                        fTimes[i] += Cfg.ItvPlus / AldeRen.Res.W * spd;

            DrawBullet(_enyPos);


        }

        int temp;
        void DrawBullet(Vector2 _pos)
        {

            // A ring's start angle is fixed on its first drawn frame, so each later ring picks up
            // a larger fAngle.
            if (sttAngle[0] == 9999) sttAngle[0] = intAngle + (int)fAngle;

            for (int i = 0; i < BC; i++)
            {
                // Ring 0 wraps by subtracting 360 once, so a start of 350 with i of 15 gives 5.
                // The other rings remove whole multiples of 360, so 725 becomes 5.
                if (sttAngle[0] + i < 360) temp = sttAngle[0] + i;
                else temp = sttAngle[0] + i - 360;
                // On its first frame a bullet is placed at the enemy position plus its ±8 jitter;
                // after that it steps along its table direction.
                if (Pos[0, i].X == 9999)
                {
                    Pos[0, i] = _pos + ranPos[0, i];
                }
                else
                {
                    Pos[0, i].X += AldeRen.Cir.c0360.x[temp] * ranSpd[0, i];
                    Pos[0, i].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[0, i];
                }

                // Bullets flagged in IsStorm keep moving but are neither drawn nor passed to the
                // collision check.
                if (!IsStorm[0, i]) DrawBullets(0, i);
            }


            for (int i = 1; i < BGC; i++)
                if (fTimes[i - 1] > itv)
                {
                    // Set once the last ring has started.
                    if (i == BGC - 1) IsArrayDone = true;

                    if (sttAngle[i] == 9999) sttAngle[i] = intAngle + (int)fAngle;
                    for (int j = 0; j < BC; j++)
                    {
                        if ((sttAngle[i] + j) / 360 == 0)
                            temp = sttAngle[i] + j;
                        else
                            temp = sttAngle[i] + j - (sttAngle[i] + j) / 360 * 360;
                        if (Pos[i, j].X == 9999)
                        {
                            Pos[i, j] = _pos + ranPos[i, j];
                        }
                        else
                        {
                            Pos[i, j].X += AldeRen.Cir.c0360.x[temp] * ranSpd[i, j];
                            Pos[i, j].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[i, j];
                        }

                        if (!IsStorm[i, j]) DrawBullets(i, j);
                    }
                }
        }

        void DrawBullets(int _BGC, int _BC)
        {
            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, Pos[_BGC, _BC]);
            Game1.coll._04x04_ForBraver(Pos[_BGC, _BC]);
        }
    }
}
