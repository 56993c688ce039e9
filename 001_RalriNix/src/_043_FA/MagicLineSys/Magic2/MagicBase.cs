/*
 * Draws one magic line per Draw_Sub call: a marker at p0, red-line sprites along a path sampled
 * from p0 to p1, and a marker at p1. After each marker is drawn, xUpVal and yUpVal times
 * Cfg.ItvPlus are added to its point. Each call resamples the path, appends its samples and
 * rectangles to Magic_Coll, and then empties the per-line lists.
 */
using System;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

namespace RalriNix._043_FA.MagicLineSys.Magic2
{
    public class MagicBase
    {
        public Vector2 redLineOg = new Vector2(16f, 16f) * Res.V2;
        /// <summary>
        /// With Res.W of 1 this gives 0.075 on x and 0.15 on y.
        /// </summary>
        public Vector2 scale = new Vector2(0.5f, 1f) * 0.15f * Res.W;
        public const float spdPrm = 0.3f;
        public const float redLineSizeMin = 0.35f;
        public const float redLineSizeMax = 0.67f;

        /// <summary>
        /// The lists are filled, copied into Magic_Coll, drawn from, and only then cleared;
        /// clearing them earlier would leave nothing to draw.
        /// </summary>
        public void Draw_Sub(SpriteBatch _sb, ref MagicModel _m)
        {
            Draw_Sub_MagicBgDraw(_sb, _m);
            Draw_Sub_MPtpUpdateHlp(ref _m);
            Draw_Sub_MPtpDrawHlp(_m);
            Draw_Sub_MPtpClearHlp(ref _m);
            Draw_Sub_MagicEdDraw(_sb, _m);
        }

        void Draw_Sub_MagicBgDraw(SpriteBatch _sb, MagicModel _m)
        {
            //---1 magic bg
            _m.ptc0.Draw(_m.p0);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p0, _sb, _m.c, 0, scale);
            _m.p0.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p0.Y += _m.yUpVal * Cfg.ItvPlus;
        }

        void Draw_Sub_MPtpUpdateHlp(ref MagicModel _m)
        {
            //---ptp update
            if (_m.ptp == null)
            {
                _m.ptp = new Ptp.PtpOneTime(_m.p0, _m.p1);

                // The path is sampled at time 0, 0.3, 0.6 and so on until IsOver. Each step stores
                // RealPos and a rectangle whose corner sits RecPrm up and left of it;
                // Convert.ToInt32 rounds halves to even.
                float _time = 0f;
                while (!_m.ptp.IsOver)
                {
                    _m.ptp.Update_Q(_time);

                    _m.listPos.Add(_m.ptp.RealPos);

                    _m.rec.X = Convert.ToInt32(_m.ptp.RealPos.X) - _m.RecPrm;
                    _m.rec.Y = Convert.ToInt32(_m.ptp.RealPos.Y) - _m.RecPrm;
                    _m.listRec.Add(_m.rec);

                    _time += spdPrm;
                }
                Magic_Coll.Add(_m.listPos, _m.listRec);
            }
            // ptp is reset on every call, so the branch above runs again on the next call.
            _m.ptp = null;
        }

        void Draw_Sub_MPtpDrawHlp(MagicModel _m)
        {
            //---red line
            if (_m.listPos.Count > 2)
            {
                for (int i = 0; i < _m.listPos.Count - 2; i++)
                    if (_m.stctFARedLine.Length > i)
                    {
                        // Rotation is read from Cir.c0360.ro at the absolute integer part of
                        // theta, and the scale is a fresh random value for each sprite.
                        Game1.sbBltA.Draw(Game1.Ctt.c.RedLine,
                                            _m.listPos[i], _m.stctFARedLine[i].CrtRec,
                                            _m.c,
                                            Cir.c0360.ro[Math.Abs((int)_m.theta)],
                                            redLineOg,
                                            RanHlp.Flt(redLineSizeMin, redLineSizeMax) * Res.W,
                                            SpriteEffects.None, 0);

                        Game1.coll._08x08_ForBraver(_m.listPos[i]);
                    }
            }
        }

        void Draw_Sub_MPtpClearHlp(ref MagicModel _m)
        {
            _m.ptp = null;
            _m.listPos.Clear();
            _m.listRec.Clear();
        }

        void Draw_Sub_MagicEdDraw(SpriteBatch _sb, MagicModel _m)
        {
            //---3 magic ed
            _m.ptc1.Draw(_m.p1);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p1, _sb, _m.c, 0, scale);
            _m.p1.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p1.Y += _m.yUpVal * Cfg.ItvPlus;
        }

    }
}
