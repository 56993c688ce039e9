/*
 * Six-arm version of the spiral emitters. Purple diamond bullets leave a given point along arms
 * spaced 600 steps apart, a sixth of the 3600-step tables, and the arms keep turning so successive
 * bullets curve into a spiral. BltType7_1 starts its arms at 0 through 3000 and turns them forward
 * by TElps × 2200 per Draw. BltType7_2 starts them at 3599 down to 599 and turns them backward.
 * Bullet c of every arm is released once fTimes passes c × 0.16, takes that frame's point and arm
 * angle, and flies straight. Init allocates the arrays and must run before Draw.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7
{
    public class BltType7_1
    {
        /// <summary>
        /// Release timer, increased by Cfg.ItvPlus / AldeRen.Res.W × 10 per Draw unless _isHp0 is
        /// true. With a 0.16 gap, all 50 indices are out once it passes 49 × 0.16 = 7.84.
        /// </summary>
        private float fTimes = 0;
        public const int BNum = 50;   //一組的個數
        const float itv = 0.16f;
        /// <summary>
        /// Travel speed, multiplied by Cfg.ItvPlus and the direction's table entry each frame.
        /// </summary>
        float SpdPrm = 800 * 0.2655f;
        const int RoSpdPrm = 2200; //轉動速度
        const int isPlaySEPrm = 13;
        /// <summary>
        /// Per-index flags for Game1.SE.ChkSE, sized to BNum by Init, so they must exist before the
        /// first Draw.
        /// </summary>
        bool[] isPlaySE;

        public void Init()
        {
            fTimes = 0;
            isPlaySE = new bool[BNum];
            m1.Init(); m1.RoTimes = 0;
            // Integer division gives 600, 1200, 1800, 2400 and 3000 for m2 to m6.
            m2.Init(); m2.RoTimes = 1 * 3600 / 6;
            m3.Init(); m3.RoTimes = 2 * 3600 / 6;
            m4.Init(); m4.RoTimes = 3 * 3600 / 6;
            m5.Init(); m5.RoTimes = 4 * 3600 / 6;
            m6.Init(); m6.RoTimes = 5 * 3600 / 6;
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // _isHp0 freezes only this timer. UpdateBlt still turns every arm.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10.0f;
            UpdateBlt(m1);
            UpdateBlt(m2);
            UpdateBlt(m3);
            UpdateBlt(m4);
            UpdateBlt(m5);
            UpdateBlt(m6);
            
            for (int c = 0; c < BNum; c++)
            {
                // Each index is released for all six arms at once, so every release adds one
                // bullet to each arm.
                if (fTimes > c * itv)
                {
                    Game1.SE.ChkSE(c, isPlaySEPrm, ref isPlaySE);
                    MovBlt(m1, c, _pos);
                    MovBlt(m2, c, _pos);
                    MovBlt(m3, c, _pos);
                    MovBlt(m4, c, _pos);
                    MovBlt(m5, c, _pos);
                    MovBlt(m6, c, _pos);
                }
                else
                {
                    // Ends this frame's loop at the first index not yet due, since later indices
                    // cannot be due either.
                    return;
                }
            }
        }



        public Module m1 = new Module();
        public Module m2 = new Module();
        public Module m3 = new Module();
        public Module m4 = new Module();
        public Module m5 = new Module();
        public Module m6 = new Module();


        /// <summary>
        /// State of one arm: arrays indexed by bullet, plus RoTimes, the arm's current angle as a
        /// float step into the 3600-entry tables.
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
                // 9999 in X means the bullet has not been released. MovBlt replaces it with the
                // launch point.
                for (int c = 0; c < Pos.Length; c++) Pos[c] = new Vector2(9999, 9999);
                IsStorm = new bool[BNum];
                Ro = new float[BNum];
                intRo = new int[BNum];
            }
        }


        private void UpdateBlt(Module _m)
        {
            _m.RoTimes += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
            // Any value past 3599 is reset to 0 rather than reduced by 3600, which keeps
            // (int)RoTimes within 0–3599.
            if (_m.RoTimes > 3599) _m.RoTimes = 0;
        }

        private void MovBlt(Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {

                // Runs on the first frame only. It fixes the launch point, drawn rotation and
                // travel step, so the bullet ignores later arm turns.
                if (_m.Pos[i].X == 9999)
                {
                    _m.Pos[i] = _pos;
                    _m.Ro[i] = -(AldeRen.Cir.c3600.ro[(int)(_m.RoTimes)] + AldeRen.Cir.c0360.ro[90]);
                    _m.intRo[i] = (int)(_m.RoTimes);
                }
                // Straight-line motion along the x and y table entries of the stored step.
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
    public class BltType7_2
    {
        private float fTimes = 0;
        public const int BNum = 50;   //一組的個數
        const float itv = 0.16f;
        float SpdPrm = 800 * 0.2655f;  //212
        const int RoSpdPrm = 2200;  //轉動速度

        public void Init()
        {
            fTimes = 0;
            // Start angles 3599, 2999, 2399, 1799, 1199 and 599, a sixth of a turn apart.
            m1.Init(); m1.RoTimes = 3600 - 1;
            m2.Init(); m2.RoTimes = 5 * 3600 / 6 - 1;
            m3.Init(); m3.RoTimes = 4 * 3600 / 6 - 1;
            m4.Init(); m4.RoTimes = 3 * 3600 / 6 - 1;
            m5.Init(); m5.RoTimes = 2 * 3600 / 6 - 1;
            m6.Init(); m6.RoTimes = 1 * 3600 / 6 - 1;
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // Same timer as in BltType7_1. This class never calls ChkSE.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10.0f;

            UpdateBlt(m1);
            UpdateBlt(m2);
            UpdateBlt(m3);
            UpdateBlt(m4);
            UpdateBlt(m5);
            UpdateBlt(m6);

            for (int c = 0; c < BNum; c++)
            {
                if (fTimes > c * itv)
                {
                    MovBlt(m1, c, _pos);
                    MovBlt(m2, c, _pos);
                    MovBlt(m3, c, _pos);
                    MovBlt(m4, c, _pos);
                    MovBlt(m5, c, _pos);
                    MovBlt(m6, c, _pos);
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
        public Module m4 = new Module();
        public Module m5 = new Module();
        public Module m6 = new Module();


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
            // Negative values jump to 3599 so the index stays in range.
            if (_m.RoTimes < 0) _m.RoTimes = 3599;
        }

        private void MovBlt(Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {

                if (_m.Pos[i].X == 9999)
                {
                    _m.Pos[i] = _pos;
                    // Rotation and direction are fixed here at release, from the arm's angle in
                    // this frame.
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
