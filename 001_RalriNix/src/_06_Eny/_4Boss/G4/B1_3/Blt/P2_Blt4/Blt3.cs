/*
 * Fires twenty rings of 32 purple shots from the enemy, one ring every 1.2 units of a clock that
 * runs at ten times MovTimeHlp.TElps, whatever the HP state. Each primary shot starts at radius 20
 * and moves outward, faster in X than in Y. After 0.1 of its own time, each primary also starts a
 * small red shot from its current position, moving along the direction eight table slots earlier.
 * Init must run first so that the 9999 markers trigger placement.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt4
{
    public class Blt3
    {
        private const int BGNum = 20;
        /// <summary>
        /// 每组子弹数
        /// </summary>
        private const int BNum = 32;
        private const int SNum = 2;
        /// <summary>
        /// Ring delay in fTimes units; since fTimes grows by ten times TElps, ring i starts after
        /// about 0.12·i of TElps time.
        /// </summary>
        private const float itv = 1.2f;
        /// <summary>
        /// Per-shot delay before its red shot starts.
        /// </summary>
        private const float itv2 = .1f;
        private const int spd = 240;
        private const int spd2 = 500;
        /// <summary>
        /// Per-shot timers; they keep counting after a shot is flagged, so that shot's red shot
        /// still appears.
        /// </summary>
        private float[,] fTime1 = new float[BGNum, BNum];
        public Vector2[,] Pos1 = new Vector2[BGNum, BNum];
        public bool[,] IsStorm1 = new bool[BGNum, BNum];
        private float fTimes;
        public Vector2[,,] Pos2_L = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormL = new bool[BGNum, BNum, SNum];
        public Vector2[,,] Pos2_R = new Vector2[BGNum, BNum, SNum];
        public bool[,,] IsStormR = new bool[BGNum, BNum, SNum];
        private int intTemp;
        public void Init()
        {
            // Fresh arrays reset every storm flag to false.
            IsStorm1 = new bool[BGNum, BNum];
            IsStormL = new bool[BGNum, BNum, SNum];
            IsStormR = new bool[BGNum, BNum, SNum];
            fTimes = 0;
            for (int i = 0; i < BGNum; i++)
            {
                for (int n = 0; n < BNum; n++)
                {
                    Pos1[i, n].X = 9999;
                    fTime1[i, n] = 0;
                    for (int k = 0; k < SNum; k++)
                    {
                        Pos2_L[i, n, k].X = 9999;
                        Pos2_R[i, n, k].X = 9999;
                    }
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            fTimes += MovTimeHlp.TElps * 10;
            // All twenty rings are checked each frame with no early exit, and rings that have
            // started stay active.
            for (int i = 0; i < BGNum; i++)
                if (fTimes > i * itv)
                    Draw_Sub(i, _enyPos);
        }
        private void Draw_Sub(int i, Vector2 _enyPos)
        {
            //第一次
            if (Pos1[i, 0].X == 9999)
            {
                for (int n = 0; n < BNum; n++)
                {
                    // Cir.c0032 gives 32 x and y entries; scaled by 20, they set each ring's start
                    // offset from the enemy.
                    Pos1[i, n].X = _enyPos.X + Cir.c0032.x[n] * 20;
                    Pos1[i, n].Y = _enyPos.Y + Cir.c0032.y[n] * 20;
                }
            }
            for (int n = 0; n < BNum; n++)
            {
                if (!IsStorm1[i, n])
                {
                    // X moves at 1.5·spd = 360 per TElps unit against 240 for Y, so the ring
                    // spreads wider than it is tall.
                    Pos1[i, n].X += Cir.c0032.x[n] * MovTimeHlp.TElps * spd * 1.5f;
                    Pos1[i, n].Y += Cir.c0032.y[n] * MovTimeHlp.TElps * spd;
                    Game1.Ctt.cShot.DrawBig紫(Pos1[i, n], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(Pos1[i, n]);
                }
                fTime1[i, n] += MovTimeHlp.TElps;
                if (fTime1[i, n] > itv2)
                    Draw_Sub_Sub(i, n, 0);
            }
        }
        private void Draw_Sub_Sub(int i, int n, int k)
        {
            //第一次
            if (Pos2_L[i, n, k].X == 9999)
            {
                // Both secondary slots copy the primary's position once, on the first call after
                // the delay.
                Pos2_L[i, n, k] = Pos1[i, n];
                Pos2_R[i, n, k] = Pos1[i, n];
            }
            if (!IsStormR[i, n, k])
            {
                // Direction index is n − 8, with 31 added when negative: n = 10 gives 2, and n = 3
                // gives 26.
                intTemp = n - 8;
                if (intTemp < 0) intTemp += 31;
                Pos2_R[i, n, k].X += Cir.c0032.x[intTemp] * MovTimeHlp.TElps * spd * 1.5f;
                Pos2_R[i, n, k].Y += Cir.c0032.y[intTemp] * MovTimeHlp.TElps * spd;
                Game1.Ctt.cShot.DrawSmall红(Pos2_R[i, n, k], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2_R[i, n, k]);
            }
        }
    }
}
