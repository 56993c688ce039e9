/*
 * Renders one MagicModel per Draw_Sub call and feeds its line samples to Magic_Coll. The steps run
 * in a fixed order: draw and move the start point, sample the path from p0 to p1 into listPos and
 * listRec, draw a red segment at each sample, empty the lists, then draw and move the end point.
 * Since p0 moves before sampling and p1 moves after it, each frame's line runs from the new start
 * to the previous end.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._043_FA.MagicLineSys;

namespace RalriNix._043_FA.MagicLineSys.Magic5_1
{
    public class MagicBase
    {
        public const float spdPrm = 0.3f;

        public Vector2 redLineOg = new Vector2(16, 16) * Res.V2;
        public Vector2 scale = new Vector2(0.5f, 1) * 0.15f * Res.W;

        public const float redLineSizeMin = 0.35f;
        public const float redLineSizeMax = 0.67f;

        public void Draw_Sub(SpriteBatch _sb, ref MagicModel _m)
        {
            Draw_Sub_MagicBgDraw(_sb, _m);
            Draw_Sub_MPtpUpdateHlp(ref _m);
            Draw_Sub_MPtpDrawHlp(_m);
            Draw_Sub_MPtpClearHlp(ref _m);
            Draw_Sub_MagicEdDraw(_sb, _m);
        }
        private void Draw_Sub_MagicBgDraw(SpriteBatch _sb, MagicModel _m)
        {
            _m.ptc0.Draw(_m.p0);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p0, _sb, _m.c, 0, scale);
            // MagicModel is a class, so this move persists even though _m is not passed by ref.
            _m.p0.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p0.Y += _m.yUpVal * Cfg.ItvPlus;
        }
        private void Draw_Sub_MPtpUpdateHlp(ref MagicModel _m)
        {
            // ptp is set back to null below, so this branch runs on every call and resamples the
            // path each frame.
            if (_m.ptp == null)
            {
                _m.ptp = new PtpOneTime(_m.p0, _m.p1);
                float f3 = 0;
                while (!_m.ptp.IsOver)
                {
                    _m.ptp.Update_Q(f3);
                    _m.listPos.Add(_m.ptp.RealPos);
                    // Convert.ToInt32 rounds to nearest with ties to even, and subtracting RecPrm
                    // centres the 16x16 rec, so a sample at (100.6, 50.5) gives a rec at (93, 42).
                    _m.rec.X = Convert.ToInt32(_m.ptp.RealPos.X) - _m.RecPrm;
                    _m.rec.Y = Convert.ToInt32(_m.ptp.RealPos.Y) - _m.RecPrm;
                    _m.listRec.Add(_m.rec);
                    f3 += spdPrm;
                }
                Magic_Coll.Add(_m.listPos, _m.listRec);
            }
            _m.ptp = null;
        }
        private void Draw_Sub_MPtpDrawHlp(MagicModel _m)
        {
            if (_m.listPos.Count > 2)
            {
                // The last two samples get no segment, and j must also stay below the length of
                // stctFARedLine, which holds 400 entries.
                for (int j = 0; j < _m.listPos.Count - 2; j++)
                    if (_m.stctFARedLine.Length > j)
                    {
                        Game1.sbBltA.Draw(Game1.Ctt.c.RedLine, _m.listPos[j], _m.stctFARedLine[j].CrtRec, _m.c, Cir.c0360.ro[Math.Abs((int)_m.theta)], redLineOg, RanHlp.Flt(redLineSizeMin, redLineSizeMax) * Res.W, SpriteEffects.None, 0);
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
        {
            _m.ptc1.Draw(_m.p1);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p1, _sb, _m.c, 0, scale);
            _m.p1.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p1.Y += _m.yUpVal * Cfg.ItvPlus;
        }
    }//c
}//ns
