/*
 * Fires four pairs of arc volleys, left then right, each made of 130 purple diamonds fanned across
 * a range of directions. Each bullet spawns near the enemy with a random offset and speed. Draw
 * advances a clock, and as the clock passes staggered thresholds it keeps calling drawL and drawR
 * for each group. Each group moves, draws and collision-tests its bullets until its last bullet
 * fails the Chk300 check. The pattern ends after the last right group's last bullet has spawned
 * and then failed that check, and Init must run before Draw to seed the offsets and clear the
 * flags.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._09_左右30间隔圆弧弹幕
{
    public class BltMov015_1
    {
        private static int grpNum = 4;
        private static int num = 130;
        /// <summary>
        /// Static initializers run in textual order, so num is already 130 here and the left arc
        /// starts at index 230. The left arc covers Cir.c0360 entries 230..359, and the right arc
        /// uses 0..129.
        /// </summary>
        private static int intStartL = 360 - num;

        /// <summary>
        /// Per-group done flags; drawL and drawR skip a group entirely once its flag is set.
        /// </summary>
        readonly bool[] isGrpOverL = new bool[grpNum];
        readonly bool[] isGrpOverR = new bool[grpNum];

        public Vector2[,] v2RealPosR = new Vector2 [grpNum, num];
        public bool[,] IsStorm1 = new bool[grpNum, num];

        readonly Vector2[,] v2PosAmendR = new Vector2[grpNum, num];
        readonly float[,] fRoAmendR = new float[grpNum, num];
        readonly float[,] fSpdAmendR = new float[grpNum, num];

        public Vector2[,] v2RealPosL = new Vector2[grpNum, num];
        public bool[,] IsStorm2 = new bool[grpNum, num];

        readonly Vector2[,] v2PosAmendL = new Vector2[grpNum, num];
        readonly float[,] roAmendL = new float[grpNum, num];
        readonly float[,] fSpdAmendL = new float[grpNum, num];

        private float fTimes;

        public bool IsLastShot;
        public bool IsOver;

        public BltMov015_1() { }
        public void Init()
        {
            IsLastShot = false;
            IsOver = false;
            fTimes = 0f;

            // The storm flags are reallocated here, while the other arrays are readonly and
            // refilled in the loop below.
            IsStorm1 = new bool[grpNum, num];
            IsStorm2 = new bool[grpNum, num];
            for (int j = 0; j < grpNum; j++)
            {
                isGrpOverL[j] = false;
                isGrpOverR[j] = false;
                for (int i = 0; i < num; i++)
                {
                    v2RealPosR[j, i].X = 9999f;
                    // Right spawn offsets are 0.05–0.18 times Res.W and Res.H, and the right speed
                    // factor is 60–75.
                    v2PosAmendR[j, i].X = RanHlp.Flt(0.05f, 0.18f) * Res.W;
                    v2PosAmendR[j, i].Y = RanHlp.Flt(0.05f, 0.18f) * Res.H;
                    fRoAmendR[j, i] = RanHlp.Flt(0.01f, 0.05f);
                    fSpdAmendR[j, i] = RanHlp.Flt(0.8f, 1f) * 75f;

                    v2RealPosL[j, i].X = 9999.0f;
                    // Left spawn offsets are raw values in 0.01–0.1, and the left speed factor is
                    // 56–77.
                    v2PosAmendL[j, i].X = RanHlp.Flt(0.01f, 0.1f);
                    v2PosAmendL[j, i].Y = RanHlp.Flt(0.01f, 0.1f);
                    roAmendL[j, i] = RanHlp.Flt(0.01f, 0.05f);
                    fSpdAmendL[j, i] = RanHlp.Flt(0.8f, 1.1f) * 70f;
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // The clock only advances while _isHp0 is false, so after that flag is set no further
            // group starts.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W*3.6f;
            if (!IsLastShot)
            {
                // IsLastShot latches once the final right group's last bullet has been placed.
                if (v2RealPosR[grpNum - 1, num - 1].X != 9999.0f) IsLastShot = true;
            }
            if (IsLastShot & !IsOver)
            {
                if (v2RealPosR[grpNum - 1, num - 1].X != 9999.0f) if (IsOutScr.Chk300(v2RealPosR[grpNum - 1, num - 1])) IsOver = true;
            }

            // The thresholds alternate left and right, with one group of each roughly every 0.9 of
            // clock. Once its threshold is passed, a group is updated every frame until its done
            // flag is set.
            if (fTimes > 0) drawL(0, _enyPos, _isHp0);
            if (fTimes > 1) drawR(0, _enyPos, _isHp0);
            if (fTimes > 1.9f) drawL(1, _enyPos, _isHp0);
            if (fTimes > 2.8f) drawR(1, _enyPos, _isHp0);
            if (fTimes > 3.65f) drawL(2, _enyPos, _isHp0);
            if (fTimes > 4.55f) drawR(2, _enyPos, _isHp0);
            if (fTimes > 5.42f) drawL(3, _enyPos, _isHp0);
            if (fTimes > 6.32f) drawR(3, _enyPos, _isHp0);
        }


        private Vector2 v2Temp;
        private void drawR(int _bgc, Vector2 _enyPos, bool _isHp0)
        {
            if (isGrpOverR[_bgc]) return;
            for (int i = 0; i < num; i++)
            {
                // On a bullet's first frame it is placed at the enemy plus its offset, and the
                // step below still applies in that same frame.
                if (v2RealPosR[_bgc, i].X == 9999.0f) v2RealPosR[_bgc, i] = _enyPos + v2PosAmendR[_bgc, i];
                if (!IsStorm2[_bgc, i])
                {
                    // The direction comes from entry i of Cir.c0360, scaled by 10, the bullet's
                    // speed factor and Cfg.ItvPlus.
                    v2RealPosR[_bgc, i].X += Cir.c0360.x[i] * 10f * fSpdAmendR[_bgc, i] * Cfg.ItvPlus;
                    v2RealPosR[_bgc, i].Y += Cir.c0360.y[i] * 10f * fSpdAmendR[_bgc, i] * Cfg.ItvPlus;

                    Game1.Ctt.c.draw菱形紫(v2RealPosR[_bgc, i], -Cir.c0360.ro[i] + Cir.c0360.ro[90], Game1.sbBltA);
                    
                    Game1.coll._04x04_ForBraver(v2RealPosR[_bgc, i]);
                }
            }
            v2Temp = v2RealPosR[_bgc, num - 1];
            // The group is done once its last bullet has spawned and fails Chk300.
            if (v2Temp.X != 9999.0f) if (IsOutScr.Chk300(v2Temp)) isGrpOverR[_bgc] = true;
        }

        private void drawL(int _bgc, Vector2 _enyPos, bool _isHp0)
        {
            if (isGrpOverL[_bgc]) return;
            for (int i = 0; i < num; i++)
            {
                if (v2RealPosL[_bgc, i].X == 9999.0f) v2RealPosL[_bgc, i] = _enyPos + v2PosAmendL[_bgc, i];
                if (!IsStorm1[_bgc, i])
                {
                    // Left bullets step with MovTimeHlp.TElps, while right bullets step with
                    // Cfg.ItvPlus.
                    v2RealPosL[_bgc, i].X += Cir.c0360.x[i + intStartL] * 10f * fSpdAmendL[_bgc, i] * MovTimeHlp.TElps;
                    v2RealPosL[_bgc, i].Y += Cir.c0360.y[i + intStartL] * 10f * fSpdAmendL[_bgc, i] * MovTimeHlp.TElps;

                    Game1.Ctt.c.draw菱形紫(v2RealPosL[_bgc, i], -Cir.c0360.ro[i + intStartL] + Cir.c0360.ro[90], Game1.sbBltA);
                    
                    Game1.coll._04x04_ForBraver(v2RealPosL[_bgc, i]);
                }
            }
            v2Temp = v2RealPosL[_bgc, num - 1];
            if (v2Temp.X != 9999.0f) if (IsOutScr.Chk300(v2Temp)) isGrpOverL[_bgc] = true;
        }
    }
}
