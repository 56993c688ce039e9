/*
 * Moves a type 3 model along one of eleven fixed Bezier paths while shrinking it, then draws it.
 * On first use a path number is drawn at random. The matching Bezier_Static object is created and
 * initialised at the object's position on the first frame that path runs. Each frame the path is
 * advanced one Update, and its current point becomes _3_RealPos. The scale then runs down until
 * _3_IsOver is set. FA1C and FA2C overloads repeat the same switch over their own afterBrkM.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D.Bezier.StaticPath;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._043_FA.AfterBrk
{
    /// <summary>
    /// 贝塞尔曲线
    /// </summary>
    public static class _3_Bezier
    {
        /// <summary>
        /// Order matters: the path number is chosen before Do_InitBezier_Update reads it, and the
        /// position is updated before the scale, so the draw call below sees both values for the
        /// same frame.
        /// </summary>
        public static void Do(Vector2 _p, Rectangle _rect, ref FA1C _eny, Vector2 _scale, Vector2 _center)
        {
            // Once _3_IsOver is set, neither position nor scale changes and nothing is drawn.
            if (_eny.afterBrkM._3_IsOver) return;

            // The number is chosen once per model. Any value outside 1 to 11 reaches the default
            // case, which leaves _3_RealPos unchanged while the scale still runs down.
            if (_eny.afterBrkM._3_BezierRanNum == -1) _eny.afterBrkM._3_BezierRanNum = RanHlp.Int(1, 12);

            Do_InitBezier_Update(_p, ref _eny);
            Do_ScaleDecrease(ref _eny);

            AfterBrk_Draw.Do_DrawEny_3(_eny,_rect, _scale, _center);
            // Fire is drawn only when this Cfg flag is set; the FA2C overload draws it on every
            // frame.
            if (Cfg.IsShowPlay_击破后下落的燃烧) AfterBrk_Draw.Do_Fire_3(ref _eny);
        }
        /// <summary>
        /// Unlike type 1, the step is _3_Scale_Prm * Cfg.ItvPlus with no division by Res.W. For
        /// example, with _3_Scale_Prm 1.0 and Cfg.ItvPlus 0.02, scale goes 1.0, 0.98, 0.96 and so
        /// on until it drops below zero. It is clamped to 0 on the next call, and IsOver is set on
        /// the call after that.
        /// </summary>
        private static void Do_ScaleDecrease(ref FA1C _eny)
        {
            if (_eny.afterBrkM._3_Scale != 0)
            {
                if (_eny.afterBrkM._3_Scale >= 0)
                {
                    _eny.afterBrkM._3_Scale -=
                        _eny.afterBrkM._3_Scale_Prm*Cfg.ItvPlus;
                }
                else
                {
                    _eny.afterBrkM._3_Scale = 0;
                }
            }
            else
            {
                // Reached only when an earlier call clamped a negative scale to exactly 0, or when
                // the subtraction itself landed on 0.
                _eny.afterBrkM._3_IsOver = true;
            }
        }
        /// <summary>
        /// Each case first ensures its Bezier object exists, built at _p only while the field is
        /// null. It then advances the object one step and copies its current point into _3_RealPos,
        /// so _p matters only on the first frame.
        /// </summary>
        private static void Do_InitBezier_Update(Vector2 _p, ref FA1C _eny)
        {
            switch (_eny.afterBrkM._3_BezierRanNum)
            {
                case 1:
                    // InitBzr001 must run before UpdateBezier_001, because the field starts null
                    // and UpdateBezier_001 dereferences it.
                    InitBzr001(_p, ref _eny.afterBrkM._3_bezierCtrl001);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_001(ref _eny.afterBrkM._3_bezierCtrl001);
                    break;
                case 2:
                    InitBzr002(_p, ref _eny.afterBrkM._3_bezierCtrl002);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_002(ref _eny.afterBrkM._3_bezierCtrl002);
                    break;
                case 3:
                    InitBzr003(_p, ref _eny.afterBrkM._3_bezierCtrl003);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_003(ref _eny.afterBrkM._3_bezierCtrl003);
                    break;
                case 4:
                    InitBzr004(_p, ref _eny.afterBrkM._3_bezierCtrl004);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_004(ref _eny.afterBrkM._3_bezierCtrl004);
                    break;
                case 5:
                    InitBzr005(_p, ref _eny.afterBrkM._3_bezierCtrl005);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_005(ref _eny.afterBrkM._3_bezierCtrl005);
                    break;
                case 6:
                    InitBzr006(_p, ref _eny.afterBrkM._3_bezierCtrl006);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_006(ref _eny.afterBrkM._3_bezierCtrl006);
                    break;
                case 7:
                    InitBzr007(_p, ref _eny.afterBrkM._3_bezierCtrl007);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_007(ref _eny.afterBrkM._3_bezierCtrl007);
                    break;
                case 8:
                    InitBzr008(_p, ref _eny.afterBrkM._3_bezierCtrl008);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_008(ref _eny.afterBrkM._3_bezierCtrl008);
                    break;
                case 9:
                    InitBzr009(_p, ref _eny.afterBrkM._3_bezierCtrl009);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_009(ref _eny.afterBrkM._3_bezierCtrl009);
                    break;
                case 10:
                    InitBzr010(_p, ref _eny.afterBrkM._3_bezierCtrl010);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_010(ref _eny.afterBrkM._3_bezierCtrl010);
                    break;
                case 11:
                    InitBzr011(_p, ref _eny.afterBrkM._3_bezierCtrl011);
                    _eny.afterBrkM._3_RealPos = 
                        UpdateBezier_011(ref _eny.afterBrkM._3_bezierCtrl011);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same steps as the FA1C overload, reading and writing the afterBrkM of an FA2C.
        /// </summary>
        public static void Do(Vector2 _p, Rectangle _rect, ref FA2C _eny, Vector2 _scale, Vector2 _center)
        {
            if (_eny.afterBrkM._3_IsOver) return;

            if (_eny.afterBrkM._3_BezierRanNum == -1) _eny.afterBrkM._3_BezierRanNum = RanHlp.Int(1, 12);

            Do_InitBezier_Update(_p, ref _eny);
            Do_ScaleDecrease(ref _eny);

            AfterBrk_Draw.Do_DrawEny_3(_eny, _rect , _scale, _center);
            AfterBrk_Draw.Do_Fire_3(ref _eny);
        }
        /// <summary>
        /// Same three-stage run-down as the FA1C version: subtract while non-negative, clamp a
        /// negative value to 0, then set _3_IsOver on the next call that sees 0.
        /// </summary>
        private static void Do_ScaleDecrease(ref FA2C _eny)
        {
            if (_eny.afterBrkM._3_Scale != 0)
            {
                if (_eny.afterBrkM._3_Scale >= 0)
                {
                    _eny.afterBrkM._3_Scale -=
                        _eny.afterBrkM._3_Scale_Prm * Cfg.ItvPlus;
                }
                else
                {
                    _eny.afterBrkM._3_Scale = 0;
                }
            }
            else
            {
                _eny.afterBrkM._3_IsOver = true;
            }
        }
        /// <summary>
        /// Mirror of the FA1C switch. Each number from 1 to 11 must stay paired with the same
        /// _3_bezierCtrl field and InitBzr/UpdateBezier pair in both overloads.
        /// </summary>
        private static void Do_InitBezier_Update(Vector2 _p, ref FA2C _eny)
        {
            switch (_eny.afterBrkM._3_BezierRanNum)
            {
                case 1:
                    InitBzr001(_p, ref _eny.afterBrkM._3_bezierCtrl001);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_001(ref _eny.afterBrkM._3_bezierCtrl001);
                    break;
                case 2:
                    InitBzr002(_p, ref _eny.afterBrkM._3_bezierCtrl002);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_002(ref _eny.afterBrkM._3_bezierCtrl002);
                    break;
                case 3:
                    InitBzr003(_p, ref _eny.afterBrkM._3_bezierCtrl003);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_003(ref _eny.afterBrkM._3_bezierCtrl003);
                    break;
                case 4:
                    InitBzr004(_p, ref _eny.afterBrkM._3_bezierCtrl004);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_004(ref _eny.afterBrkM._3_bezierCtrl004);
                    break;
                case 5:
                    InitBzr005(_p, ref _eny.afterBrkM._3_bezierCtrl005);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_005(ref _eny.afterBrkM._3_bezierCtrl005);
                    break;
                case 6:
                    InitBzr006(_p, ref _eny.afterBrkM._3_bezierCtrl006);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_006(ref _eny.afterBrkM._3_bezierCtrl006);
                    break;
                case 7:
                    InitBzr007(_p, ref _eny.afterBrkM._3_bezierCtrl007);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_007(ref _eny.afterBrkM._3_bezierCtrl007);
                    break;
                case 8:
                    InitBzr008(_p, ref _eny.afterBrkM._3_bezierCtrl008);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_008(ref _eny.afterBrkM._3_bezierCtrl008);
                    break;
                case 9:
                    InitBzr009(_p, ref _eny.afterBrkM._3_bezierCtrl009);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_009(ref _eny.afterBrkM._3_bezierCtrl009);
                    break;
                case 10:
                    InitBzr010(_p, ref _eny.afterBrkM._3_bezierCtrl010);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_010(ref _eny.afterBrkM._3_bezierCtrl010);
                    break;
                case 11:
                    InitBzr011(_p, ref _eny.afterBrkM._3_bezierCtrl011);
                    _eny.afterBrkM._3_RealPos =
                        UpdateBezier_011(ref _eny.afterBrkM._3_bezierCtrl011);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The ref parameter lets the new object be stored straight into the model's field. Because
        /// creation happens only while the field is null, Init(_p) runs once per model, and calls
        /// on later frames do nothing.
        /// </summary>
        private static void InitBzr001(Vector2 _p, ref Bezier_Static001 _bzr)
        {
            if (_bzr==null)
            {
                // Init is given the position the object had on the first frame of its path; later
                // positions passed to Do never reach it.
                _bzr = new Bezier_Static001();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr002(Vector2 _p, ref Bezier_Static002 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static002();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr003(Vector2 _p, ref Bezier_Static003 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static003();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr004(Vector2 _p, ref Bezier_Static004 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static004();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr005(Vector2 _p, ref Bezier_Static005 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static005();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr006(Vector2 _p, ref Bezier_Static006 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static006();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr007(Vector2 _p, ref Bezier_Static007 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static007();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr008(Vector2 _p, ref Bezier_Static008 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static008();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr009(Vector2 _p, ref Bezier_Static009 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static009();
                _bzr.Init(_p);
            }
        }
        private static void InitBzr010(Vector2 _p, ref Bezier_Static010 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static010();
                _bzr.Init(_p);
            }
        }
        /// <summary>
        /// Path 11 is the highest number the switches handle.
        /// </summary>
        private static void InitBzr011(Vector2 _p, ref Bezier_Static011 _bzr)
        {
            if (_bzr == null)
            {
                _bzr = new Bezier_Static011();
                _bzr.Init(_p);
            }
        }

        /// <summary>
        /// Advances the path by one Update, then returns the point in the first canvas list at the
        /// index held in the first flag entry. The object therefore follows whatever point Update
        /// leaves current, which needs Init to have filled ListCanvas[0] and ListFlag[0].
        /// </summary>
        private static Vector2 UpdateBezier_001(ref Bezier_Static001 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_002(ref Bezier_Static002 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_003(ref Bezier_Static003 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_004(ref Bezier_Static004 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_005(ref Bezier_Static005 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_006(ref Bezier_Static006 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_007(ref Bezier_Static007 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_008(ref Bezier_Static008 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_009(ref Bezier_Static009 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        private static Vector2 UpdateBezier_010(ref Bezier_Static010 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
        /// <summary>
        /// As in the other UpdateBezier methods, only the first canvas list and the first flag
        /// entry are read.
        /// </summary>
        private static Vector2 UpdateBezier_011(ref Bezier_Static011 _bzr)
        {
            _bzr.Update();
            return _bzr.ctrl.ListCanvas[0][_bzr.ctrl.ListFlag[0]];
        }
    }
}
