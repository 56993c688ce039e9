/*
 * Per-model drawing steps for the magic lines. Draw_Sub draws the start marker, rebuilds a sampled
 * path from p0 to p1, draws red-line sprites along it, clears the sample lists and draws the end
 * marker. The sampled points are appended to Magic_Coll before the lists are cleared, and the
 * collision checks read them from there.
 */
using System;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;

namespace RalriNix._043_FA.MagicLineSys.Magic1
{
    public class MagicBase
    {
        public const float spdPrm = 0.3f;
        /// <summary>
        /// (0.5, 1) × 0.15 × Res.W gives a marker scale of (0.075·Res.W, 0.15·Res.W).
        /// </summary>
        public Vector2 scale = new Vector2(0.5f, 1) * 0.15f *Res.W;
        public const float redLineSizeMin = 0.35f, redLineSizeMax = 0.67f;
        public Vector2 redLineOg = new Vector2(16, 16)*Res.V2;
        public void Draw_Sub(SpriteBatch _sb, ref MagicModel _m)
        {//子程序
            Draw_Sub_MagicBgDraw(_sb, _m);
            Draw_Sub_MPtpUpdateHlp(ref _m);
            Draw_Sub_MPtpDrawHlp(_m);
            Draw_Sub_MPtpClearHlp(ref _m);
            Draw_Sub_MagicEdDraw(_sb, _m);
        }
        private void Draw_Sub_MagicBgDraw(SpriteBatch _sb, MagicModel _m)
        {//Magic背景画出
            _m.ptc0.Draw(_m.p0);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p0, _sb, _m.c, 0, scale);
            // After drawing, p0 is offset by its speed times Cfg.ItvPlus. Because this runs before
            // the path is rebuilt, the path starts at the shifted p0, while p1 shifts only
            // afterwards.
            _m.p0.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p0.Y += _m.yUpVal * Cfg.ItvPlus;
        }
        /// <summary>
        /// Since ptp is set back to null at the end, each call rebuilds the path from the current
        /// p0 and p1 rather than reusing it.
        /// </summary>
        private void Draw_Sub_MPtpUpdateHlp(ref MagicModel _m)
        {//用到ptp的实例，因而放在Draw()里
            if (_m.ptp == null)
            {//ptp首次时生成实例
                _m.ptp = new PtpOneTime(_m.p0, _m.p1);
                // Samples with a parameter of 0, 0.3, 0.6 and so on until IsOver. Each rectangle's
                // X and Y are the rounded point minus RecPrm; for example, (100.6, 50.5) with
                // RecPrm 4 gives 97 and 46, since Convert.ToInt32 rounds halves to even.
                float i = 0;
                while (!_m.ptp.IsOver)
                {
                    _m.ptp.Update_Q(i);
                    _m.listPos.Add(_m.ptp.RealPos);
                    _m.rec.X = Convert.ToInt32(_m.ptp.RealPos.X) - _m.RecPrm;
                    _m.rec.Y = Convert.ToInt32(_m.ptp.RealPos.Y) - _m.RecPrm;
                    _m.listRec.Add(_m.rec);
                    i += spdPrm;
                }
                Magic_Coll.Add(_m.listPos, _m.listRec);
            }
            _m.ptp = null;
        }
        private void Draw_Sub_MPtpDrawHlp(MagicModel _m)
        {
            // The last two sampled points are not drawn, so five points draw indices 0 to 2, and j
            // is also capped by the stctFARedLine length. Each drawn point is also passed to
            // Game1.coll._08x08_ForBraver.
            if (_m.listPos.Count > 2)
            {
                for (int j = 0; j < _m.listPos.Count - 2; j++)
                    if (_m.stctFARedLine.Length > j)
                    {
                        // The sprite size is picked again at random between redLineSizeMin and
                        // redLineSizeMax (times Res.W) on every draw.
                        Game1.sbBltA.Draw(Game1.Ctt.c.RedLine,
                                    _m.listPos[j],
                                    _m.stctFARedLine[j].CrtRec,
                                    _m.c,
                                    Cir.c0360.ro[Math.Abs((int)_m.theta)],
                                    redLineOg,
                                    RanHlp.Flt(redLineSizeMin, redLineSizeMax) * Res.W,
                                    SpriteEffects.None,
                                    0);
                        Game1.coll._08x08_ForBraver(_m.listPos[j]);
                    }
            }
        }
        private void Draw_Sub_MPtpClearHlp(ref MagicModel _m)
        {
            _m.ptp = null;
            _m.listPos.Clear();
            _m.listRec.Clear();
        }
        private void Draw_Sub_MagicEdDraw(SpriteBatch _sb, MagicModel _m)
        {//Magic
            _m.ptc1.Draw(_m.p1);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p1, _sb, _m.c, 0, scale);
            _m.p1.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p1.Y += _m.yUpVal * Cfg.ItvPlus;
        }
    }
}
