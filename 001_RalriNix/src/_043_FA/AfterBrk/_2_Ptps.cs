/*
 * Runs part 2 of an FA1C or FA2C object each frame. On the first call it creates the part's path,
 * and on every call it shrinks the scale, moves the part along the path while the scale is
 * nonzero, then draws the part and its fire. The scale drives the whole lifetime: a positive value
 * shrinks, a negative value is clamped to 0, and a 0 scale sets _2_IsOver, after which Do returns
 * at once. The steps must stay in this order because the drawing methods read _2_Ptp, and
 * Do_InitPtps makes sure it is set first.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._043_FA.AfterBrk
{
    public static class _2_Ptps
    {/*1和2，scale渐减*/
        public static void Do(Vector2 _p, Rectangle _rect, ref FA1C _eny, Vector2 _scale, Vector2 _center)
        {
            // Once _2_IsOver is set, nothing else runs, not even drawing.
            if (_eny.afterBrkM._2_IsOver) return;//最关键
            Do_InitPtps(_p, ref _eny);
            Do_ScaleDecrease(_eny);
            Do_PtpUpdate(ref _eny);
            //-------------------以下是出力部分---------------------
            AfterBrk_Draw.Do_DrawEny_2(_eny, _rect, _scale, _center);
            // For FA1C the fire is drawn only when Cfg.IsShowPlay_击破后下落的燃烧 is on. The FA2C
            // overload below draws it without that check.
            if (Cfg.IsShowPlay_击破后下落的燃烧) 
            AfterBrk_Draw.Do_Fire_2(ref _eny);
        }
        private static void Do_InitPtps(Vector2 _p, ref FA1C _eny)
        {
            if (_eny.afterBrkM._2_Ptp == null)
            {
                // The end point is the start plus a random offset from RanHlp.V2(-20, 20), scaled
                // per axis by Res.V2.
                Vector2 _p2 = _p + AldeRen.RanHlp.V2(-20, 20) * Res.V2;
                _eny.afterBrkM._2_Ptp = new PtpOneTime(_p, _p2);
            }
        }
        /// <summary>
        /// Worked trace with a step of _2_Scale_Prm × Cfg.ItvPlus = 0.06, starting from 0.1: the
        /// first call gives 0.04, and the next gives -0.02, which is still moved and drawn, with
        /// fire, that frame. The call after that clamps the scale to 0, and the one after sets
        /// _2_IsOver. A scale that starts at 0 ends on the first call.
        /// </summary>
        private static void Do_ScaleDecrease(FA1C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)//赋值为0就跳过
                if (_eny.afterBrkM._2_Scale >= 0)
                {
                    _eny.afterBrkM._2_Scale -= _eny.afterBrkM._2_Scale_Prm * Cfg.ItvPlus;
                }
                else
                {
                    _eny.afterBrkM._2_Scale = 0;
                }
            else
            {
                _eny.afterBrkM._2_IsOver = true;//结尾，declare上lock
            }
        }
        /// <summary>
        /// The path advances only while the scale is nonzero and the path is unfinished. After
        /// that, _2_RealPos keeps the last point the path reached.
        /// </summary>
        private static void Do_PtpUpdate(ref FA1C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)
                if (!_eny.afterBrkM._2_Ptp.IsOver)
                {
                    _eny.afterBrkM._2_Ptp.Update_always(Spd.E0200,
                                Game1.Braver.Bomb.IsBegin,
                                Cfg.eBombType);
                    _eny.afterBrkM._2_RealPos = _eny.afterBrkM._2_Ptp.RealPos;
                }
        }
        //#####################################################################################################################################
        public static void Do(Vector2 _p, Rectangle _rect, ref FA2C _eny, Vector2 _scale, Vector2 _center)
        {
            if (_eny.afterBrkM._2_IsOver) return;//最关键
            Do_InitPtps(_p, ref _eny);
            Do_ScaleDecrease(_eny);
            Do_PtpUpdate(ref _eny);
            //-------------------以下是出力部分---------------------
            AfterBrk_Draw.Do_DrawEny_2(_eny, _rect, _scale, _center);
            AfterBrk_Draw.Do_Fire_2(ref _eny);
        }
        private static void Do_InitPtps(Vector2 _p, ref FA2C _eny)
        {
            if (_eny.afterBrkM._2_Ptp == null)
            {
                Vector2 _p2 = _p + AldeRen.RanHlp.V2(-20, 20) * Res.V2;
                _eny.afterBrkM._2_Ptp = new PtpOneTime(_p, _p2);
            }
        }
        private static void Do_ScaleDecrease(FA2C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)//赋值为0就跳过
                if (_eny.afterBrkM._2_Scale >= 0)
                {
                    _eny.afterBrkM._2_Scale -= _eny.afterBrkM._2_Scale_Prm * Cfg.ItvPlus;
                }
                else
                {
                    _eny.afterBrkM._2_Scale = 0;
                }
            else
            {
                _eny.afterBrkM._2_IsOver = true;//结尾，declare上lock
            }
        }
        private static void Do_PtpUpdate(ref FA2C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)
                if (!_eny.afterBrkM._2_Ptp.IsOver)
                {
                    _eny.afterBrkM._2_Ptp.Update_always(Spd.E0200,
                                Game1.Braver.Bomb.IsBegin,
                                Cfg.eBombType);
                    _eny.afterBrkM._2_RealPos = _eny.afterBrkM._2_Ptp.RealPos;
                }
        }
    }
}
