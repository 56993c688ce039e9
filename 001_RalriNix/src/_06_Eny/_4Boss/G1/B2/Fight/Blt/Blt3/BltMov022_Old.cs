/*
 * Fires three rotating streams of purple diamond bullets from a given position, each bullet frozen
 * on the angle its stream held at launch. UpdateBlt turns three angle counters every Draw. Bullet
 * i of each stream launches once fTimes passes i * itv, and MovBlt1, MovBlt2 and MovBlt3 move,
 * draw and collision-check the bullets. Init allocates every array, so it must run before Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3
{
    /// <summary>
    /// +字ブロック再現しようとして図のままをソースに起こしたら
    /// 変更が必要だったので敢えてそのまま残した
    /// </summary>
    public class BltMov022_Old
    {
        float fTimes = 0;
        const float itv = 0.19f;
        /// <summary>
        /// Travel speed, multiplied by Cfg.ItvPlus and the direction components.
        /// </summary>
        float SpdPrm = 104.4f;
        /// <summary>
        /// Bullets per stream; Init sizes all nine arrays from this value.
        /// </summary>
        public int BNum = 32;

        public Vector2[] Pos1;
        public bool[] IsStorm1;
        float[] Ro1;
        int[] intRo1;
        /// <summary>
        /// Angle counter for stream 1, used as an index from 0 to 3599 after truncation to int.
        /// </summary>
        float RoTimes1;

        /// <summary>
        /// Counter units per second of TElps. At 3700, a counter goes around its 0..3599 range in a
        /// little under a second.
        /// </summary>
        const int RoSpdPrm = 3700;

        public Vector2[] Pos2;
        public bool[] IsStorm2;
        float[] Ro2;
        int[] intRo2;
        float RoTimes2;

        public Vector2[] Pos3;
        public bool[] IsStorm3;
        float[] Ro3;
        int[] intRo3;
        float RoTimes3;

        public void Init()
        {
            fTimes = 0;

            // Start values 0, 1200 and 2400 put the three streams a third of the counter range
            // apart.
            RoTimes1 = 0; 
            RoTimes2 = 1200;
            RoTimes3 = 2400;

            Pos1 = new Vector2[BNum];
            IsStorm1 = new bool[BNum];
            Ro1 = new float[BNum];
            intRo1 = new int[BNum];

            Pos2 = new Vector2[BNum];
            IsStorm2 = new bool[BNum];
            Ro2 = new float[BNum];
            intRo2 = new int[BNum];

            Pos3 = new Vector2[BNum];
            IsStorm3 = new bool[BNum];
            Ro3 = new float[BNum];
            intRo3 = new int[BNum];

            for (int i = 0; i < BNum; i++)
            {
                // X = 9999 marks a bullet as not yet launched.
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            //	１つ目が発射された時には画面上では合っても機能して無い状態だから
            //	これ無いと、ドットが０、０から始まる。
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            // UpdateBlt runs every frame, including while _isHp0 is true, so the streams keep
            // turning even when no new bullets are due.
            UpdateBlt();
            for (int i = 0; i < BNum; i++)
            {
                // Bullets launch in index order, so the first bullet not yet due returns and ends
                // the frame for all three streams.
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }else { return; }
            }
        }
        private void UpdateBlt()
        {
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            // The counter wraps to 0 instead of subtracting 3600, so any overshoot is dropped. For
            // example, 3590 plus 30 gives 3620, which becomes 0, not 20.
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;
        }
        private void MovBlt1(int i, Vector2 _pos)
        {
            if (!IsStorm1[i])
            {
                if(Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;
                    // The drawn rotation is the negated sum of the table angle at this index and
                    // entry 90 of Cir.c0360. It is fixed at launch, together with the direction
                    // index in intRo1.
                    Ro1[i] = -(Cir.c3600.ro[(int)RoTimes1] + Cir.c0360.ro[90]);
                    intRo1[i] = (int)RoTimes1;
                }
                // Moves along the direction frozen at launch, even though RoTimes1 keeps changing.
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i],Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }
        private void MovBlt2(int i, Vector2 _pos)
        {
            if (!IsStorm2[i])
            {
                if (Pos2[i].X == 9999)
                {
                    Pos2[i] = _pos;
                    // Stream 2 takes its launch angle from RoTimes2.
                    Ro2[i] = -(Cir.c3600.ro[(int)RoTimes2] + Cir.c0360.ro[90]);
                    intRo2[i] = (int)RoTimes2;
                }
                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }
        private void MovBlt3(int i, Vector2 _pos)
        {
            if (!IsStorm3[i])
            {
                if (Pos3[i].X == 9999)
                {
                    Pos3[i] = _pos;
                    // Stream 3 takes its launch angle from RoTimes3.
                    Ro3[i] = -(Cir.c3600.ro[(int)RoTimes3] + Cir.c0360.ro[90]);
                    intRo3[i] = (int)RoTimes3;
                }
                Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }
    }
}
