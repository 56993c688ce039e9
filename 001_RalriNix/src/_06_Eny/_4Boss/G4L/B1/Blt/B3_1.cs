using System;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    /// <summary>
    /// Shared shape of the B3_1 to B3_4 patterns, laid out like B3_5: count waves of PerWave
    /// bullets in P, 9999 in X until a bullet is launched, each bullet flying straight along the
    /// direction it gets at launch.
    /// </summary>
    public abstract class B3_Base
    {
        protected B3_Base(int _count, int _perWave, float _itv, float _spd)
        {
            count = _count; perWave = _perWave; itv = _itv; spd = _spd;
            Init();
        }

        readonly int count, perWave;
        readonly float itv, spd;
        public bool IsOver;
        public bool IsLastOutScr;
        public Vector2[,] P;
        public bool[,] P_IsStorm;
        Vector2[,] dir;
        float fTimes = 0;

        public void Init()
        {
            IsOver = false;
            IsLastOutScr = false;
            fTimes = 0;
            P = new Vector2[count, perWave];
            P_IsStorm = new bool[count, perWave];
            dir = new Vector2[count, perWave];
            for (int i = 0; i < count; i++)
                for (int j = 0; j < perWave; j++) P[i, j] = new Vector2(9999, 9999);
        }

        /// <summary> Launch point and direction of bullet j of wave i, fired from _p. </summary>
        protected abstract void Launch(int i, int j, Vector2 _p, out Vector2 _pos, out Vector2 _dir);

        protected static Vector2 Ang(float _deg)
        {
            return new Vector2((float)Math.Cos(MathHelper.ToRadians(_deg)), (float)Math.Sin(MathHelper.ToRadians(_deg)));
        }

        protected static Vector2 ToBraver(Vector2 _from)
        {
            Vector2 d = Game1.Braver.PReal - _from;
            if (d == Vector2.Zero) return Vector2.UnitY;
            d.Normalize();
            return d;
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0) return;

            fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < count; i++)
            {
                if (fTimes <= i * itv) break;
                for (int j = 0; j < perWave; j++)
                {
                    if (P_IsStorm[i, j]) continue;
                    if (P[i, j].X == 9999) Launch(i, j, _p, out P[i, j], out dir[i, j]);
                    P[i, j] += dir[i, j] * Cfg.ItvPlus * spd;
                    if (i % 2 == 0) { Game1.Ctt.Blt2.DrawT2_Red(P[i, j], 0, 0f, Game1.sbBltNM); Game1.coll._06x06_ForBraver(P[i, j]); }
                    else { Game1.Ctt.Blt1.Draw_Sub3(P[i, j], 1f, Game1.sbBltNM); Game1.coll._04x04_ForBraver(P[i, j]); }
                }
            }

            // As in B3_5: once the last bullet is out, the first one leaving the screen ends it.
            if (Vector2_Sta.IsNull(P[count - 1, perWave - 1])) return;
            if (Vector2_Sta.IsNull(P[0, 0])) return;
            IsLastOutScr = IsOutScr.Chk500(P[0, 0]);
        }
    }

    /// <summary>
    /// 一心不乱: one stream of three-bullet volleys, each aimed at the player when it leaves the boss.
    /// </summary>
    public class B3_1 : B3_Base
    {
        public B3_1(int _count) : base(_count, 3, 0.12f, 420) { }
        protected override void Launch(int i, int j, Vector2 _p, out Vector2 _pos, out Vector2 _dir)
        {
            _pos = _p;
            Vector2 d = ToBraver(_p);
            _dir = Ang(MathHelper.ToDegrees((float)Math.Atan2(d.Y, d.X)) + (j - 1) * 4);
        }
    }

    /// <summary>
    /// 不動明王: rings of 36 from the boss, every ring turned 5 degrees from the one before.
    /// </summary>
    public class B3_2 : B3_Base
    {
        public B3_2(int _count) : base(_count, 36, 0.3f, 260) { }
        protected override void Launch(int i, int j, Vector2 _p, out Vector2 _pos, out Vector2 _dir)
        {
            _pos = _p;
            _dir = Ang(j * 10 + i * 5);
        }
    }

    /// <summary>
    /// 一刀両断: each wave is two blades of 10 bullets, one to the lower left and one to the lower
    /// right, leaving the cut between them open.
    /// </summary>
    public class B3_3 : B3_Base
    {
        public B3_3(int _count) : base(_count, 20, 0.25f, 380) { }
        protected override void Launch(int i, int j, Vector2 _p, out Vector2 _pos, out Vector2 _dir)
        {
            _pos = _p;
            _dir = j < 10 ? Ang(110 + j * 2) : Ang(50 + (j - 10) * 2);
        }
    }

    /// <summary>
    /// 四面楚歌: each wave comes from the four edges of the screen at once, aimed at the player.
    /// </summary>
    public class B3_4 : B3_Base
    {
        public B3_4(int _count) : base(_count, 4, 0.4f, 240) { }
        protected override void Launch(int i, int j, Vector2 _p, out Vector2 _pos, out Vector2 _dir)
        {
            Vector2 b = Game1.Braver.PReal;
            switch (j)
            {
                case 0: _pos = new Vector2(0, b.Y); break;
                case 1: _pos = new Vector2(Res.ScrW, b.Y); break;
                case 2: _pos = new Vector2(b.X, 0); break;
                default: _pos = new Vector2(b.X, Res.ScrH); break;
            }
            _dir = ToBraver(_pos);
        }
    }
}
