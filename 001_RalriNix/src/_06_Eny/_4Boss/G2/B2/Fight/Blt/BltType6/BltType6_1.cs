/*
 * Fires purple diamond bullets outward from a given point along three turning arms, forming a
 * spiral. BltType6_1 starts its arms at steps 0, 1200 and 2400 of the 3600-step circle tables and
 * turns them forward. BltType6_2 starts them at 3599, 2399 and 1199 and turns them backward. Each
 * Draw turns every arm by TElps × 2200 steps. It then releases bullet c of each arm once fTimes
 * passes c × 0.12, and the bullet takes that frame's point and arm angle and flies straight. Init
 * must run before Draw.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType6
{
    public class BltType6_1
    {
        /// <summary>
        /// Grows by Cfg.ItvPlus / AldeRen.Res.W × 10 per Draw unless _isHp0 is true. Bullet 10 is
        /// released once it passes 1.2.
        /// </summary>
        private float fTimes = 0;
        public const int BNum = 50;   //一組的個數
        const float itv = 0.12f;
        float SpdPrm = 800 * 0.2655f;
        const int RoSpdPrm = 2200;  //轉動速度
        const int isPlaySEPrm = 13;
        /// <summary>
        /// One flag per bullet index, passed by ref to Game1.SE.ChkSE with isPlaySEPrm on every
        /// frame that index is released.
        /// </summary>
        bool[] isPlaySE;

        public void Init()
        {
            fTimes = 0;
            isPlaySE = new bool[BNum];
            // RoTimes staggers the three arms by 3600 / 3 = 1200 steps, one third of a turn.
            m1.Init(); m1.RoTimes = 0;
            m2.Init(); m2.RoTimes = 1 * 3600 / 3;
            m3.Init(); m3.RoTimes = 2 * 3600 / 3;
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // Only the release timer respects _isHp0. The arms below keep turning either way.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10.0f;
            UpdateBlt(m1);
            UpdateBlt(m2);
            UpdateBlt(m3);

            for (int c = 0; c < BNum; c++)
            {
                if (fTimes > c * itv)
                {
                    Game1.SE.ChkSE(c, isPlaySEPrm, ref isPlaySE);
                    MovBlt(m1, c, _pos);
                    MovBlt(m2, c, _pos);
                    MovBlt(m3, c, _pos);
                }
                else
                {
                    // No later index can be due yet, so the loop ends at the first bullet not yet
                    // released.
                    return;
                }
            }
        }



        public Module m1 = new Module();
        public Module m2 = new Module();
        public Module m3 = new Module();


        /// <summary>
        /// State of one arm: per-bullet arrays of length BNum, plus RoTimes, the arm's current
        /// angle as a float step into the 3600-entry tables.
        /// </summary>
        public class Module
        {
            public Vector2[] Pos;
            public bool[] IsStorm;
            public float[] Ro;
            public int[] intRo;
            public float RoTimes = 0;
            public void Init()
            {
                Pos = new Vector2[BNum];
                // X of 9999 marks a bullet as not yet released.
                for (int c = 0; c < Pos.Length; c++) Pos[c] = new Vector2(9999, 9999);
                IsStorm = new bool[BNum];
                Ro = new float[BNum];
                intRo = new int[BNum];
            }
        }


        private void UpdateBlt(Module _m)
        {
            _m.RoTimes += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Resetting to 0 after 3599 keeps (int)RoTimes a valid index. The excess is dropped,
            // so 3590 + 20 becomes 0, not 10.
            if (_m.RoTimes > 3599) _m.RoTimes = 0;
        }

        private void MovBlt(Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {

                if (_m.Pos[i].X == 9999)
                {
                    _m.Pos[i] = _pos;
                    // The drawn rotation is fixed at release as the negated sum of c3600.ro at the
                    // arm angle and c0360.ro[90].
                    _m.Ro[i] = -(AldeRen.Cir.c3600.ro[(int)(_m.RoTimes)] + AldeRen.Cir.c0360.ro[90]);
                    // The direction step is stored as an int, so every later frame reads the same
                    // x and y table entries.
                    _m.intRo[i] = (int)(_m.RoTimes);
                }
                // Each frame the bullet moves by the table's x and y at its step, times 800 ×
                // 0.2655 = 212.4 and Cfg.ItvPlus.
                _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * SpdPrm * Cfg.ItvPlus;
                _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.Ro[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(_m.Pos[i]);
            }
        }
    }
    /// <summary>
    /// 反方向
    /// </summary>
    public class BltType6_2
    {
        private float fTimes = 0;
        public const int BNum = 50;   //一組的個數
        const float itv = 0.12f;
        float SpdPrm = 800 * 0.2655f;
        const int RoSpdPrm = 2200;  //轉動速度

        public void Init()
        {
            fTimes = 0;
            // Start angles 3599, 2399 and 1199 keep the arms a third of a turn apart, turning in
            // the opposite direction.
            m1.Init(); m1.RoTimes = 3600 - 1;
            m2.Init(); m2.RoTimes = 2 * 3600 / 3 - 1;
            m3.Init(); m3.RoTimes = 1 * 3600 / 3 - 1;
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10.0f;
            UpdateBlt(m1);
            UpdateBlt(m2);
            UpdateBlt(m3);

            for (int c = 0; c < BNum; c++)
            {
                if (fTimes > c * itv)
                {
                    // Unlike BltType6_1, this class does not call Game1.SE.ChkSE.
                    MovBlt(m1, c, _p);
                    MovBlt(m2, c, _p);
                    MovBlt(m3, c, _p);
                }
                else
                {
                    return;
                }
            }

        }

        public Module m1 = new Module();
        public Module m2 = new Module();
        public Module m3 = new Module();


        public class Module
        {
            public Vector2[] Pos;
            public bool[] IsStorm;
            public float[] Ro;
            public int[] intRo;
            public float RoTimes = 0;
            public void Init()
            {
                Pos = new Vector2[BNum];
                for (int c = 0; c < Pos.Length; c++) Pos[c] = new Vector2(9999, 9999);
                IsStorm = new bool[BNum];
                Ro = new float[BNum];
                intRo = new int[BNum];
            }
        }


        private void UpdateBlt(Module _m)
        {
            _m.RoTimes -= AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Values below 0 jump to 3599, the top valid step, and any remainder is dropped.
            if (_m.RoTimes < 0) _m.RoTimes = 3599;
        }

        private void MovBlt(Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {

                if (_m.Pos[i].X == 9999)
                {
                    _m.Pos[i] = _pos;
                    _m.Ro[i] = -(AldeRen.Cir.c3600.ro[(int)(_m.RoTimes)] + AldeRen.Cir.c0360.ro[90]);
                    _m.intRo[i] = (int)(_m.RoTimes);
                }
                _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * SpdPrm * Cfg.ItvPlus;
                _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.Ro[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(_m.Pos[i]);
            }
        }


    }
}
