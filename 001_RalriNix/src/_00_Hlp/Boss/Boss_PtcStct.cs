/*
 * Animates a set of staggered rising particles, one per entry in the color array, around a
 * position passed to Draw each frame. The constructor sizes every per-particle array to the color
 * count and rolls each particle's horizontal jitter and size. Draw switches particles on one by
 * one as particle 0's progress grows, and DrawParticles moves each live particle upward and resets
 * it after a fixed rise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

namespace RalriNix._00_Hlp.Boss
{
    #region 结构体：粒子
    public struct Boss_PtcStct
    {
        private float fParam1;

        private float distanceY;
        private float Itv;
        private Color[] cColor;
        private Vector2[] v2Size;
        private float[] fXOffset;
        private float[] times;
        private bool[] isDraw;

        private Vector2 v2PosTemp, pos;
        private Vector2[] v2Pos;
        private float yAmend, minSize, maxSize, xOffset, yOffset;

        public Boss_PtcStct(
             Color[] _c, float _minSz, float _maxSz,
             float _ySpd, int _yAmend, int _xOffset, int _yOffset)
        {
            minSize = _minSz; maxSize = _maxSz;
            fParam1 = _ySpd;

            distanceY = 4 * Res.H;
            Itv = 0.3f;

            cColor = _c;
            v2Size = new Vector2[_c.Length];
            fXOffset = new float[_c.Length];
            times = new float[_c.Length];
            isDraw = new bool[_c.Length];

            v2PosTemp = new Vector2();
            v2Pos = new Vector2[_c.Length];
            pos = Vector2.Zero;

            yAmend = _yAmend * Res.H;
            xOffset = _xOffset * Res.W;
            yOffset = _yOffset * Res.H;

            cColor = _c;
            for (int i = 0; i < _c.Length; i++)
            {
                fXOffset[i] = RanHlp.Flt(-_xOffset, _xOffset);
                v2Size[i] = new Vector2(RanHlp.Flt(_minSz, _maxSz), RanHlp.Flt(_minSz, _maxSz)) * Res.V2;
            }
        }

        public void Draw(Vector2 _v2Pos, SpriteBatch _sb)
        {
            // Particle 0 is switched on every call, so it restarts at once after a reset; an X of
            // zero marks a particle that still needs a spawn point.
            if (!isDraw[0]) isDraw[0] = true;
            if (isDraw[0])
            {
                if (v2Pos[0].X == 0)
                {
                    v2Pos[0].X = _v2Pos.X + RanHlp.Flt(-xOffset, xOffset);
                    v2Pos[0].Y = _v2Pos.Y + RanHlp.Flt(-xOffset + yAmend, xOffset) * Res.W;
                }
                DrawParticles(0, _sb);
            }

            for (int i = 1; i < cColor.Length; i++)
            {
                // Particle i starts once particle 0's progress passes Itv × i: with Itv 0.3,
                // particle 2 joins when times[0] exceeds 0.6, then stays on until its own reset.
                if (times[0] > Itv * i) isDraw[i] = true;
                if (isDraw[i])
                {
                    if (v2Pos[i].X == 0)
                    {
                        v2Pos[i].X = _v2Pos.X + RanHlp.Flt(-xOffset, xOffset);
                        v2Pos[i].Y = _v2Pos.Y + RanHlp.Flt(-xOffset + yAmend, xOffset);
                    }
                    DrawParticles(i, _sb);
                }
            }
        }

        private void DrawParticles(int _i, SpriteBatch _sb)
        {
            // Progress grows by the speed times elapsed frame time, and the particle is placed
            // that far above its spawn Y.
            times[_i] += fParam1 * MovTimeHlp.TElps;
            if (times[_i] == 0) times[_i] = v2Pos[_i].Y;
            pos.X = v2Pos[_i].X + fXOffset[_i];
            pos.Y = v2Pos[_i].Y - times[_i];

            // After rising 4 × Res.H the particle resets; clearing X makes Draw pick a new spawn
            // point, and its jitter and size are rolled again.
            if (times[_i] >= distanceY)
            {
                times[_i] = 0;
                isDraw[_i] = false;

                v2Pos[_i].X = 0;
                fXOffset[_i] = RanHlp.Flt(-xOffset, xOffset) * Res.W;

                v2Size[_i].X = RanHlp.Flt(minSize, maxSize);
                v2Size[_i].Y = RanHlp.Flt(minSize, maxSize);
            }

            v2PosTemp.X = pos.X;
            v2PosTemp.Y = pos.Y + yAmend;
        }
    }
    #endregion
}
