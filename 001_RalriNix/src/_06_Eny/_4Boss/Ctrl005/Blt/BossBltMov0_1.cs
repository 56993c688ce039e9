/*
 * Runs a pattern of alternating bullet fans: each group index has a right fan and a left fan of 60
 * bullets, and each fan spreads from a captured origin with a growing speed. Init sizes and
 * randomizes every per-bullet array and must run before Draw. Draw is called each frame with the
 * emitter position and starts each fan once the one before it passes a speed threshold. Bullets
 * flagged in IsStormR or IsStormL by the controller are no longer moved, drawn or hit-tested, and
 * IsLastSend and IsOver tell the caller how far the pattern has got.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.Ctrl005.Blt
{
    public class BossBltMov0_1
    {
        public bool IsOver;
        public bool IsLastSend;

        /// <summary>
        /// Stays -1 until Init; Draw indexes BgCount - 1, so Init with at least one group must come
        /// first.
        /// </summary>
        private int BgCount = -1;

        /// <summary>
        /// Per-group spread distance for right fans; it scales each bullet's direction entry and
        /// keeps growing while the fan is drawn.
        /// </summary>
        private float[] fSpdR;
        private Vector2[,] v2PosR;
        public Vector2[,] V2PosR;
        public bool[,] IsStormR;
        private Vector2[,] v2PosAmendR;
        private float[,] fSpdAmendR;

        private float[] fSpdL;
        private Vector2[,] v2PosL;
        public Vector2[,] V2PosL;
        public bool[,] IsStormL;
        private Vector2[,] v2PosAmendL;
        private float[,] fRoAmendL;
        private float[,] fSpdAmendL;

        /// <summary>
        /// 60 bullets per fan; intBgL = 300 makes left fans read table entries 300..359 while right
        /// fans read 0..59.
        /// </summary>
        private const int SgCount = 360 / 6;
        private const int spdPrm = 410;
        /// <summary>
        /// A fan's successor starts once its speed exceeds 90; with ItvPlus / Res.W × 410 added per
        /// frame, that happens after the ratio has summed past about 0.22.
        /// </summary>
        private const int bltItv = 90;
        private const int intBgL = 360 - SgCount;


        public void Init(int _grpCount)
        {
            IsOver = false;
            IsLastSend = false;

            BgCount = _grpCount;

            fSpdR = new float[_grpCount];
            v2PosR = new Vector2[_grpCount, SgCount];
            V2PosR = new Vector2[_grpCount, SgCount];
            IsStormR = new bool[_grpCount, SgCount];
            v2PosAmendR = new Vector2[_grpCount, SgCount];
            fSpdAmendR = new float[_grpCount, SgCount];

            fSpdL = new float[_grpCount];
            v2PosL = new Vector2[_grpCount, SgCount];
            V2PosL = new Vector2[_grpCount, SgCount];
            IsStormL = new bool[_grpCount, SgCount];
            v2PosAmendL = new Vector2[_grpCount, SgCount];
            fRoAmendL = new float[_grpCount, SgCount];
            fSpdAmendL = new float[_grpCount, SgCount];

            for (int i = 0; i < _grpCount; i++)
            {
                fSpdR[i] = 0;
                fSpdL[i] = 0;
                for (int j = 0; j < SgCount; j++)
                {
                    // 9999 in X is the not-launched sentinel tested by drawR, drawL, Draw and the
                    // controller.
                    v2PosR[i, j].X = 9999; v2PosR[i, j].Y = 9999;
                    V2PosR[i, j].X = 9999; V2PosR[i, j].Y = 9999;
                    // Right fans get a larger scatter (0.05–0.18 of Res.W) and speed factor
                    // (1–1.3) than left fans (0.01–0.1, 1–1.2); the values are fixed at Init.
                    v2PosAmendR[i, j].X = RanHlp.Flt(0.05f, 0.18f) * Res.W;
                    v2PosAmendR[i, j].Y = RanHlp.Flt(0.05f, 0.18f) * Res.W;
                    fSpdAmendR[i, j] = RanHlp.Flt(1f, 1.3f);

                    v2PosL[i, j].X = 9999; v2PosL[i, j].Y = 9999;
                    V2PosL[i, j].X = 9999; V2PosL[i, j].Y = 9999;
                    v2PosAmendL[i,j].X=RanHlp.Flt(0.01f,0.1f) * Res.W;
                    v2PosAmendL[i,j].Y = RanHlp.Flt(0.01f, 0.1f) * Res.W;
                    fRoAmendL[i,j] = RanHlp.Flt(0.01f, 0.05f);
                    fSpdAmendL[i, j] = RanHlp.Flt(1f, 1.2f);
                }
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            // Ends the pattern when the first left bullet of the last group, projected from the
            // current emitter Y, passes 600 × Res.W.
            if (Cir.c0360.y[0] * fSpdL[BgCount - 1] * fSpdAmendL[BgCount - 1, 0] +
                v2PosAmendL[BgCount - 1, 0].Y +
                _pos.Y >
                600 * Res.W)
            {
                IsOver = true;
            }

            // The last left bullet of the last group captures its origin on its first draw, and
            // that fan is last in the chain, so this means every fan has been launched.
            if (v2PosL[BgCount - 1, SgCount - 1].X != 9999) IsLastSend = true;

                // Chain: R0 always runs and L0 follows R0; for each later group, R(i+1) follows
                // L(i) and L(i+1) follows R(i+1), giving alternating right and left waves.
                drawR(0, _pos, _isHp0);
        
                if (fSpdR[0] > bltItv)
                    drawL(0, _pos, _isHp0);

                for (int i = 0; i < BgCount - 1; i++)
                {
                    if (fSpdL[i] > bltItv)
                    {
                        drawR(1 + i, _pos, _isHp0);
                    }
                    if (fSpdR[1 + i] > bltItv)
                    {
                        drawL(1 + i, _pos, _isHp0);
                    }
                }
        }

        private void drawR(int _bgc, Vector2 _pos, bool _isHp0)
        {
            // Speed freezes while the emitter's HP is zero or Braver has been hit, so the fan
            // stops spreading.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fSpdR[_bgc] += Cfg.ItvPlus / Res.W * spdPrm;
            for (int i = 0; i < SgCount; i++)
            {
                if (IsStormR[_bgc, i]) { }
                else
                {
                    if (v2PosR[_bgc, i].X == 9999)
                    {
                        v2PosR[_bgc, i].X = _pos.X;
                        v2PosR[_bgc, i].Y = _pos.Y;
                    }

                    // Position = direction entry × fan speed × per-bullet factor + random offset +
                    // captured origin × ItvPlus, recomputed from scratch each frame rather than
                    // accumulated.
                    V2PosR[_bgc,i].X = Cir.c0360.x[i] * fSpdR[_bgc] * fSpdAmendR[_bgc,i]
                        + v2PosAmendR[_bgc,i].X
                        + v2PosR[_bgc, i].X * Cfg.ItvPlus;
                    V2PosR[_bgc, i].Y = Cir.c0360.y[i] * fSpdR[_bgc] * fSpdAmendR[_bgc, i]
                    + v2PosAmendR[_bgc, i].Y
                    + v2PosR[_bgc,i].Y * Cfg.ItvPlus;

                    // Draws the diamond rotated by ro[90] minus the bullet's angle entry, then
                    // registers a 4×4 hit check against Braver.
                    Game1.Ctt.c.draw菱形紫(V2PosR[_bgc,i], -Cir.c0360.ro[i] + Cir.c0360.ro[90], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(V2PosR[_bgc, i]);
                }
            }
        }
        private void drawL(int _bgc, Vector2 _pos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fSpdL[_bgc] += Cfg.ItvPlus / Res.W * spdPrm;
            for (int i = 0; i < SgCount; i++)
            {
                if (IsStormL[_bgc, i]){ }
                else
                {
                    if (v2PosL[_bgc, i].X == 9999)
                    {
                        v2PosL[_bgc, i].X = _pos.X;
                        v2PosL[_bgc, i].Y = _pos.Y;
                    }

                    // Uses the same formula as drawR, but with table entries i + 300, so left fans
                    // use a different range of directions from right fans.
                    V2PosL[_bgc, i].X = Cir.c0360.x[i + intBgL] * fSpdL[_bgc] * fSpdAmendL[_bgc, i]
                        + v2PosAmendL[_bgc, i].X
                        + v2PosL[_bgc, i].X * Cfg.ItvPlus;
                    V2PosL[_bgc, i].Y = Cir.c0360.y[i + intBgL] * fSpdL[_bgc] * fSpdAmendL[_bgc, i]
                    + v2PosAmendR[_bgc, i].Y
                    + v2PosL[_bgc, i].Y * Cfg.ItvPlus;

                    Game1.Ctt.c.draw菱形紫(V2PosL[_bgc, i], -Cir.c0360.ro[i + intBgL] +  Cir.c0360.ro[90], Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(V2PosL[_bgc, i]);
                }
            }
        }
    }
}
