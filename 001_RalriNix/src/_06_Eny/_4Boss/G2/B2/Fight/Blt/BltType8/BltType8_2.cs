/*
 * Nine-arm spiral emitter that turns backward. Arms start 400 steps apart, at 3599, 3199, … 399 of
 * the 3600-step tables, and each Draw lowers every arm's angle by Cfg.ItvPlus / AldeRen.Res.W ×
 * 1000. Bullet c of all nine arms is released once fTimes passes c × 0.612, takes that frame's
 * point and arm angle, and flies straight at 97.6 × Cfg.ItvPlus per frame. Init must run before
 * Draw.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType8
{
    public class BltType8_2
    {
        private float fTimes = 0;
        /// <summary>
        /// Up to 200 bullets per arm. The last index is due once fTimes passes 199 × 0.612 =
        /// 121.788.
        /// </summary>
        public const int BNum = 200;   //一組的個數
        const float itv = 0.612f;
        const float spd = 97.6f;

        const int ro = 1000;

        public void Init()
        {
            fTimes = 0;
            // 3600 / 9 = 400, so the start angles are 3599, 3199, 2799, 2399, 1999, 1599, 1199,
            // 799 and 399.
            m1.Init(); m1.RoTimes = 3600 / 1 - 1;
            m2.Init(); m2.RoTimes = 3600 / 9 * 8 - 1;
            m3.Init(); m3.RoTimes = 3600 / 9 * 7 - 1;
            m4.Init(); m4.RoTimes = 3600 / 9 * 6 - 1;
            m5.Init(); m5.RoTimes = 3600 / 9 * 5 - 1;
            m6.Init(); m6.RoTimes = 3600 / 9 * 4 - 1;
            m7.Init(); m7.RoTimes = 3600 / 9 * 3 - 1;
            m8.Init(); m8.RoTimes = 3600 / 9 * 2 - 1;
            m9.Init(); m9.RoTimes = 3600 / 9 * 1 - 1;
            
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // Only the release timer stops while _isHp0 is true. The arms still turn.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10.0f;
            
            UpdateBlt(m1);
            UpdateBlt(m2);
            UpdateBlt(m3);
            UpdateBlt(m4);
            UpdateBlt(m5);
            UpdateBlt(m6);
            UpdateBlt(m7);
            UpdateBlt(m8);
            UpdateBlt(m9);
            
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
                    MovBlt(m7, c, _pos);
                    MovBlt(m8, c, _pos);
                    MovBlt(m9, c, _pos);
                }
                else
                {
                    // Indices become due in order, so the first one not yet due ends the loop.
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
        public Module m7 = new Module();
        public Module m8 = new Module();
        public Module m9 = new Module();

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
                // X of 9999 means the bullet has not been released yet.
                for (int c = 0; c < Pos.Length; c++) Pos[c] = new Vector2(9999,9999);
                IsStorm = new bool[BNum];
                Ro = new float[BNum];
                intRo = new int[BNum];
            }
        }


        private void UpdateBlt(Module _m)
        {
            // Unlike the six- and three-arm emitters, the turn here uses Cfg.ItvPlus and
            // AldeRen.Res.W rather than AldeRen.MovTimeHlp.TElps.
            _m.RoTimes -= Cfg.ItvPlus / AldeRen.Res.W * 1000.0f; ;
            // Negative angles reset to 3599, keeping (int)RoTimes a valid index.
            if (_m.RoTimes < 0) _m.RoTimes = 3600 / 1 - 1;
        }

        private void MovBlt(Module _m, int i, Vector2 _pos)
        {
            if (!_m.IsStorm[i])
            {

                if (_m.Pos[i].X == 9999)
                {
                    _m.Pos[i] = _pos;
                    // The drawn rotation and travel step are fixed at release.
                    _m.Ro[i] = -(AldeRen.Cir.c3600.ro[(int)(_m.RoTimes)] + AldeRen.Cir.c0360.ro[90]);
                    _m.intRo[i] = (int)(_m.RoTimes);
                }
                // Per-frame move: the table's x and y at the stored step, times 97.6 and
                // Cfg.ItvPlus.
                _m.Pos[i].X += AldeRen.Cir.c3600.x[_m.intRo[i]] * spd * Cfg.ItvPlus;
                _m.Pos[i].Y += AldeRen.Cir.c3600.y[_m.intRo[i]] * spd * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.Ro[i], Game1.sbBltA);
                Game1.coll._04x04_ForBraver(_m.Pos[i]);
            }
        }


    }
}
