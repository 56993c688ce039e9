/*
 * Runs one frame of the type 1 model. On the first call it takes the given position as the start,
 * picks an end point offset by RanHlp.Flt(-10, 10) on each axis and builds a PtpOneTime between
 * the two. Every later call advances that PtpOneTime, shrinks _1_Scale, turns _1_Ro and draws,
 * until the scale has run out. The FA1C and FA2C overloads repeat the same steps on their own
 * afterBrkM.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._00_Hlp;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._043_FA.AfterBrk
{
	public static class _1_ScaleDown
    {
        public static void Do(Vector2 _p, Rectangle _rect, 
            ref FA1C _eny, Vector2 _scale, Vector2 _center)
        {
            // Once IsOver is set, the object is neither updated nor drawn again.
            if (_eny.afterBrkM._1_IsOver) return;

            Do_InitPrm(_p, ref _eny);
            Do_ScalePtpRo(ref _eny);

            AfterBrk_Draw.Do_DrawEny_1(_eny, _rect, _scale, _center);

            if (Cfg.IsShowPlay_击破后下落的燃烧) AfterBrk_Draw.Do_Fire_1(ref _eny);
        }
        private static void Do_InitPrm(Vector2 _p, ref FA1C _eny)
        {
            // X still at 9999 means this is the first call, so the start is taken from _p now and
            // later values of _p are ignored.
            if (_eny.afterBrkM._1_BgPos.X == 9999)
            {
                _eny.afterBrkM._1_BgPos = _p;
                _eny.afterBrkM._1_EdPos.X = _p.X + RanHlp.Flt(-10, 10);
                _eny.afterBrkM._1_EdPos.Y = _p.Y + RanHlp.Flt(-10, 10);
                _eny.afterBrkM._1_Ptp = new PtpOneTime(
                    _eny.afterBrkM._1_BgPos, _eny.afterBrkM._1_EdPos);
            }
        }
        private static void Do_ScalePtpRo(ref FA1C _eny)
        {
            // Scale runs down in three stages. While it is non-negative it loses Cfg.ItvPlus /
            // Res.W * _1_Scale_Prm per call and may drop below zero; the next call clamps it to
            // exactly 0; the call after that sees 0 and sets _1_IsOver. Motion and rotation
            // continue until then.
            if (_eny.afterBrkM._1_Scale != 0)
            {
                _eny.afterBrkM._1_Ptp.Update_always(
                    Spd.E0200,
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType);

                if (_eny.afterBrkM._1_Scale >= 0) _eny.afterBrkM._1_Scale -=
                    Cfg.ItvPlus / Res.W * _eny.afterBrkM._1_Scale_Prm;
                else                               _eny.afterBrkM._1_Scale = 0;

                _eny.afterBrkM._1_Ro += Cfg.ItvPlus
                    / Res.W * _eny.afterBrkM._1_Ro_Prm;
            }
            else
            {
                _eny.afterBrkM._1_IsOver = true;
            }
        }
		
		public static void Do(Vector2 _p, Rectangle _rect, 
            ref FA2C _eny, Vector2 _scale, Vector2 _center)
        {
            if (_eny.afterBrkM._1_IsOver) return;

            Do_InitPrm(_p, ref _eny);
            Do_ScalePtpRo(ref _eny);

            AfterBrk_Draw.Do_DrawEny_1(_eny, _rect, _scale, _center);
			// Unlike the FA1C overload, fire is drawn here without checking
			// Cfg.IsShowPlay_击破后下落的燃烧.
			AfterBrk_Draw.Do_Fire_1(ref _eny);
        }
        private static void Do_InitPrm(Vector2 _p, ref FA2C _eny)
        {
            if (_eny.afterBrkM._1_BgPos.X == 9999)
            {
                _eny.afterBrkM._1_BgPos = _p;
                _eny.afterBrkM._1_EdPos.X = _p.X + RanHlp.Flt(-10, 10);
                _eny.afterBrkM._1_EdPos.Y = _p.Y + RanHlp.Flt(-10, 10);
                _eny.afterBrkM._1_Ptp = new PtpOneTime(
                    _eny.afterBrkM._1_BgPos, _eny.afterBrkM._1_EdPos);
            }
        }
        private static void Do_ScalePtpRo(ref FA2C _eny)
        {
            if (_eny.afterBrkM._1_Scale != 0)
            {
                _eny.afterBrkM._1_Ptp.Update_always(
                    Spd.E0200,
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType);

                // This overload divides by Res.W as well, so a wreck of this kind shrinks at the
                // same rate per frame as an FA1C wreck.
                if (_eny.afterBrkM._1_Scale >= 0) _eny.afterBrkM._1_Scale -=
                    Cfg.ItvPlus / Res.W * _eny.afterBrkM._1_Scale_Prm;
                else                               _eny.afterBrkM._1_Scale = 0;

                _eny.afterBrkM._1_Ro += Cfg.ItvPlus
                    / Res.W * _eny.afterBrkM._1_Ro_Prm;
            }
            else
            {
                _eny.afterBrkM._1_IsOver = true;
            }
        }
    }
}
