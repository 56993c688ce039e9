/*
 * Draws the three separate parts of an FA1C or FA2C object, each with its own position, scale and
 * color, and a burning sprite over each part. Parts 1 and 2 take their position from a path object
 * (_1_Ptp, _2_Ptp), and part 3 takes it from the stored _3_RealPos. Every Do_Fire overload uses
 * the same FA燃烧 animation and advances it each time it draws, so the animation steps once for each
 * part drawn in a frame. The FA1C and FA2C overloads differ only in which texture field they read.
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
    public static class AfterBrk_Draw
    {
        /// <summary>
        /// Draws part 1's fire only when its scale is nonzero and its path object exists, since a
        /// zero scale is how a finished part gets skipped. It then steps the shared animation.
        /// </summary>
        public static void Do_Fire_1(ref FA1C _eny)
        {
            if (_eny.afterBrkM._1_Scale != 0)
                if (_eny.afterBrkM._1_Ptp != null)
                {//规避协作执行
                    Do_Fire_Sub(_eny.afterBrkM._1_Ptp.RealPos, 
                        _eny.afterBrkM.FA燃烧.CrtRec, 
                        _eny.afterBrkM.燃烧Og,
                        _eny.afterBrkM._1_Scale,
                        _eny.afterBrkM.cFire);
                    // 0400 is the decimal integer 400 here, because C# has no octal literals, so
                    // the elapsed time is multiplied by 400.
                    _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                    // As soon as Update lands on the last frame index, that index is reset to 0
                    // before the next draw. For example, with FrmCount 8, index 7 becomes 0 at
                    // once.
                    if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                        _eny.afterBrkM.FA燃烧.CrtFrm = 0;
                }
        }
        public static void Do_Fire_1(ref FA2C _eny)
        {
            if (_eny.afterBrkM._1_Scale != 0)
                if (_eny.afterBrkM._1_Ptp != null)
                {//规避协作执行
                    Do_Fire_Sub(_eny.afterBrkM._1_Ptp.RealPos,
                        _eny.afterBrkM.FA燃烧.CrtRec, 
                        _eny.afterBrkM.燃烧Og,
                        _eny.afterBrkM._1_Scale,
                        _eny.afterBrkM.cFire);
                    _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                    if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                        _eny.afterBrkM.FA燃烧.CrtFrm = 0;
                }
        }

        public static void Do_Fire_2(ref FA1C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)
                if (_eny.afterBrkM._2_Ptp != null)
                {//规避协作执行
                    Do_Fire_Sub(_eny.afterBrkM._2_Ptp.RealPos, 
                        _eny.afterBrkM.FA燃烧.CrtRec, 
                        _eny.afterBrkM.燃烧Og,
                        _eny.afterBrkM._2_Scale,
                        _eny.afterBrkM.cFire);
                    _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                    if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                        _eny.afterBrkM.FA燃烧.CrtFrm = 0;
                }
        }
        public static void Do_Fire_2(ref FA2C _eny)
        {
            if (_eny.afterBrkM._2_Scale != 0)
                if (_eny.afterBrkM._2_Ptp != null)
                {//规避协作执行
                    Do_Fire_Sub(_eny.afterBrkM._2_Ptp.RealPos, 
                        _eny.afterBrkM.FA燃烧.CrtRec, 
                        _eny.afterBrkM.燃烧Og,
                        _eny.afterBrkM._2_Scale,
                        _eny.afterBrkM.cFire);
                    _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                    if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                        _eny.afterBrkM.FA燃烧.CrtFrm = 0;
                }
        }
        /// <summary>
        /// Part 3 has no path object. It is drawn at _3_RealPos unless that X equals 9999, and
        /// unlike parts 1 and 2 its scale is not checked, so a zero scale still issues a draw.
        /// </summary>
        public static void Do_Fire_3(ref FA1C _eny)
        {
            if (_eny.afterBrkM._3_RealPos.X != 9999)
            {//规避协作执行
                Do_Fire_Sub(_eny.afterBrkM._3_RealPos,
                    _eny.afterBrkM.FA燃烧.CrtRec, 
                    _eny.afterBrkM.燃烧Og,
                    _eny.afterBrkM._3_Scale,
                    _eny.afterBrkM.cFire);
                _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                    _eny.afterBrkM.FA燃烧.CrtFrm = 0;
            }
        }
        public static void Do_Fire_3(ref FA2C _eny)
        {
            if (_eny.afterBrkM._3_RealPos.X != 9999)
            {//规避协作执行
                Do_Fire_Sub(_eny.afterBrkM._3_RealPos,
                    _eny.afterBrkM.FA燃烧.CrtRec, 
                    _eny.afterBrkM.燃烧Og,
                    _eny.afterBrkM._3_Scale,
                    _eny.afterBrkM.cFire);
                _eny.afterBrkM.FA燃烧.Update(AldeRen.MovTimeHlp.TElps * 0400);
                if (_eny.afterBrkM.FA燃烧.CrtFrm == _eny.afterBrkM.FA燃烧.FrmCount - 1)
                    _eny.afterBrkM.FA燃烧.CrtFrm = 0;
            }
        }

        /// <summary>
        /// Draws the current animation frame (_rect) of BreakFire01 into Game1.sbNM with no
        /// rotation and layer 0. The scale is the Vector2 Res.V2 times the part scale, so each axis
        /// follows its own factor: scale 0.5 with Res.V2 (1.5, 1.25) gives (0.75, 0.625).
        /// </summary>
        private static void Do_Fire_Sub(Vector2 _p, Rectangle _rect, 
            Vector2 _og, float _scale, Color _c)
        {
            Game1.sbNM.Draw(Game1.Ctt.c.BreakFire01, _p, _rect, _c, 0,
                _og, _scale * Res.V2, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Reads _1_Ptp with no null check, so callers must create it first. Part 1 is the only
        /// part drawn with its own rotation (_1_Ro), and FA1C uses the first entry of
        /// faCtrl.textures.
        /// </summary>
        public static void Do_DrawEny_1(FA1C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._1_Ptp.RealPos, _rect, _eny.faCtrl.textures[0], _scale * _eny.afterBrkM._1_Scale,
                _center, _eny.afterBrkM._1_Ro, _eny.afterBrkM.cEny);
        }
        /// <summary>
        /// FA2C keeps a single texture in faCtrl.texture instead of an array.
        /// </summary>
        public static void Do_DrawEny_1(FA2C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._1_Ptp.RealPos, _rect, _eny.faCtrl.texture, _scale * _eny.afterBrkM._1_Scale,
                _center, _eny.afterBrkM._1_Ro, _eny.afterBrkM.cEny);
        }

        /// <summary>
        /// Part 2 is drawn unrotated, and _2_Ptp must already exist; _2_Ptps.Do creates it before
        /// it draws.
        /// </summary>
        public static void Do_DrawEny_2(FA1C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._2_Ptp.RealPos, _rect, _eny.faCtrl.textures[0], _scale * _eny.afterBrkM._2_Scale,
                _center, 0, _eny.afterBrkM.cEny);
        }
        public static void Do_DrawEny_2(FA2C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._2_Ptp.RealPos, _rect, _eny.faCtrl.texture, _scale * _eny.afterBrkM._2_Scale,
                _center, 0, _eny.afterBrkM.cEny);
        }

        /// <summary>
        /// Part 3 reads _3_RealPos directly, so no path object is needed. _scale is multiplied on
        /// both axes by _3_Scale.
        /// </summary>
        public static void Do_DrawEny_3(FA1C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._3_RealPos, _rect, _eny.faCtrl.textures[0], _scale * _eny.afterBrkM._3_Scale,
                _center, 0, _eny.afterBrkM.cEny);
        }
        public static void Do_DrawEny_3(FA2C _eny, Rectangle _rect, Vector2 _scale, Vector2 _center)
        {
            Game1.BossPtc.DrawEny(_eny.afterBrkM._3_RealPos, _rect, _eny.faCtrl.texture, _scale * _eny.afterBrkM._3_Scale,
                _center, 0, _eny.afterBrkM.cEny);
        }
    }
}
