/*
 * Draws one magic line per Draw_Sub call: endpoint graphics at p0 and p1, and a red-light trail
 * sampled along a PtpOneTime path between them. Each call rebuilds the path and copies its samples
 * into the static Magic_Coll lists for the collision pass. It then draws the trail and empties the
 * line's own lists.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic4
{
    public class MagicBase
    {
        //---------------------------------------------------------//
        //  倍率
        public const float spdPrm = 0.30f;

        //  紅光
        public Vector2 redLineOg = new Vector2(16, 16) * AldeRen.Res.V2;

        public const float redLineSizeMin = 0.35f;
        public const float redLineSizeMax = 0.67f;

        /// <summary>
        /// Comes to (0.075, 0.15) times Res.W and is applied to both endpoint graphics.
        /// </summary>
        public Vector2 scale = new Vector2(0.5f, 1f) * 0.15f * AldeRen.Res.W;

        //---------------------------------------------------------//
        public void Draw_Sub(SpriteBatch _sb, ref MagicModel _m)
        {
            Draw_Sub_MagicBgDraw(_sb, _m);        //  魔法背景圖

            Draw_Sub_MPtpUpdateHlp(ref _m);        //  貝茲曲線更新
            Draw_Sub_MPtpDrawHlp(_m);              //  貝茲曲線繪圖
            Draw_Sub_MPtpClearHlp(ref _m);          //  貝茲曲線清除

            Draw_Sub_MagicEdDraw(_sb, _m);        //  魔法終點圖
        }
        private void Draw_Sub_MagicBgDraw(SpriteBatch _sb, MagicModel _m)
        {
            _m.ptc0.Draw(_m.p0);
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p0, _sb, _m.c, 0f, scale);

            _m.p0.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p0.Y += _m.yUpVal * Cfg.ItvPlus;
        }
        private void Draw_Sub_MPtpUpdateHlp(ref MagicModel _m)
        {
            if (_m.ptp == null)
            {
                _m.ptp = new AldeRen.Ptp.PtpOneTime(_m.p0, _m.p1);

                float q = 0f;
                while (!_m.ptp.IsOver)
                {
                    _m.ptp.Update_Q(q);

                    _m.listPos.Add(_m.ptp.RealPos);
                    // Convert.ToInt32 rounds to nearest with ties to even, so 10.5 gives 10. Only
                    // X and Y are set, so the box keeps whatever size rec already had.
                    _m.rec.X = Convert.ToInt32(_m.ptp.RealPos.X) - _m.RecPrm;
                    _m.rec.Y = Convert.ToInt32(_m.ptp.RealPos.Y) - _m.RecPrm;
                    _m.listRec.Add(_m.rec);

                    // With a step of 0.30, q runs 0, 0.3, 0.6, 0.9 and on until the path reports
                    // IsOver, adding one sample per step.
                    q += spdPrm;
                }

                Magic_Coll.Add(_m.listPos, _m.listRec);
            }
            // Reset on every call, so the next call starts a new path from the current endpoints
            // instead of reusing this one.
            _m.ptp = null;
        }
        private void Draw_Sub_MPtpDrawHlp(MagicModel _m)
        {
            if (_m.listPos.Count > 2)
            {
                // Skips the last two samples, so 5 samples draw only indices 0 to 2. The length of
                // stctFARedLine caps the count further.
                for (int i = 0; i < _m.listPos.Count - 2; i++)
                {
                    if (_m.stctFARedLine.Length > i)
                    {
                        // Rotation uses the absolute truncated theta, so -45.7 gives 45. The scale
                        // is re-randomized for each segment, between 0.35 and 0.67 times Res.W.
                        Game1.sbBltA.Draw(Game1.Ctt.c.RedLine, _m.listPos[i], _m.stctFARedLine[i].CrtRec,
                            _m.c, AldeRen.Cir.c0360.ro[Math.Abs((int)_m.theta)], redLineOg, AldeRen.RanHlp.Flt(redLineSizeMin, redLineSizeMax) * AldeRen.Res.W, SpriteEffects.None, 0f);

                        Game1.coll._08x08_ForBraver(_m.listPos[i]);
                    }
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
            Game1.Ctt.cMagic.Draw_Magic3_01(_m.p1, _sb, _m.c, 0f, scale);

            _m.p1.X += _m.xUpVal * Cfg.ItvPlus;
            _m.p1.Y += _m.yUpVal * Cfg.ItvPlus;
        }
    }
}
