/*
 * Draws an enemy through one of many HPCheck overloads and, for the non-_Inv enemy types, also
 * keeps its health. The FA2C and FA1C paths first draw. If HP is already at or below zero, they
 * add corpse bullets through the shared AddBlts helper, aimed at Game1.Braver.PReal, and run the
 * after-break routine chosen by afterBrkM.afterBrkType. They then copy the enemy's Decrease and
 * IsOver_EnyBreakFlame into this object, subtract Decrease from HP and set IsHp0. The FA3C paths
 * keep health the same way without the death branch, and every _Inv overload only forwards to
 * Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA
{
    /// <summary>
    /// AddBlts stops acting after its first run under a known difficulty, so corpse bullets are
    /// added at most once per EnyHPChk instance.
    /// </summary>
    public class EnyHPChk
    {
        /// <summary>
        /// Copied from the enemy on each call that keeps health, just before it is subtracted from
        /// the enemy's HP; the _Inv overloads leave it unchanged.
        /// </summary>
        public float Decrease;

        /// <summary>
        /// Created with this object; its own latch makes repeated death frames add corpse bullets
        /// only once.
        /// </summary>
        private EnyHPChk_死尸弹 AddBlts = new EnyHPChk_死尸弹();

        /// <summary>
        /// When false, the death branch skips corpse bullets but still runs the after-break
        /// routine.
        /// </summary>
        public bool IsAddBlts = true;

        /// <summary>
        /// Mirrors the enemy's flag of the same name and is refreshed on the same calls as
        /// Decrease.
        /// </summary>
        public bool IsOver_EnyBreakFlame;

        // 以下方法传回值判断敌机死掉了没有
        public bool IsHp0;

        #region 2延迟发射体

        // ------------------------------------------------------------------------------以下方法传回值判断敌机死掉了没有
        public void HPCheck(_2.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // Drawing comes first, and the HP test below reads HP as the previous call left it, so
            // death handling starts one call after HP reaches zero. With HP 3 and Decrease 3, this
            // call drops HP to 0 and sets IsHp0, and the next call takes the death branch.
            _e.Draw(_p, _rec, _scale, _ct, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                // Runs on every call while HP stays at or below zero, not only the first. A type
                // that none of the three cases matches runs no after-break routine. The routines
                // take _e by ref, so the reads of Decrease and the flag below use whatever _e
                // holds after the call.
                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _rec, ref _e, _scale, _ct);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            // The subtraction goes on after death, so HP can fall further below zero on later
            // calls; IsHp0 reflects HP after this subtraction.
            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck(_2_Inv.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // _Inv overloads only draw: HP, Decrease, IsOver_EnyBreakFlame and IsHp0 keep whatever
            // the last non-_Inv call left.
            _e.Draw(_p, _rec, _scale, _ct, _t, _BFc, _isOver);
        }

        // 重载
        public void HPCheck(_2_Inv.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver,
                            Color _c)
        {
            _e.Draw(_p, _rec, _scale, _ct, _t, _BFc, _isOver, _c);
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _2.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // Same sequence as the first overload, but drawing goes through the given SpriteBatch.
            _e.Draw(_sb, _p, _rec, _scale, _ct, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _rec, ref _e, _scale, _ct);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _2_Inv.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            _e.Draw(_sb, _p, _rec, _scale, _ct, _t, _BFc, _isOver);
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _2_Inv.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver,
                            Color _c)
        {
            _e.Draw(_sb, _p, _rec, _scale, _ct, _t, _BFc, _isOver, _c);
        }
        #endregion

        #region 1延迟发射体

        // ------------------------------------------------------------------------------以下方法传回值判断敌机死掉了没有
        public void HPCheck(_1.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // FA1C carries its own source rectangle, scale and center in pic, so the after-break
            // routines below take those instead of caller arguments.
            _e.Draw(_p, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck(_1_Inv.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            _e.Draw(_p, _t, _BFc, _isOver);
        }

        // 重载
        public void HPCheck(_1_Inv.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver, Color _c)
        {
            _e.Draw(_p, _t, _BFc, _isOver, _c);
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _1_Inv.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver, Color _c)
        {
            _e.Draw(_sb, _p, _t, _BFc, _isOver, _c);
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _1_Inv.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver, Color _c, Vector2 _scale)
        {
            _e.Draw(_sb, _p, _t, _BFc, _isOver, _c, _scale);
        }

        // 最终使用
        public void HPCheck(SpriteBatch _sb, _1.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // Same as the earlier FA1C overload, except that drawing goes through _sb.
            _e.Draw(_sb, _p, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _e.pic._02Rec, ref _e, _e.pic._04Scale, _e.pic._03Center);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck(SpriteBatch _sb, _1_Inv.FA1C _e, Vector2 _p, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            _e.Draw(_sb, _p, _t, _BFc, _isOver);
        }
        #endregion

        #region 3延迟发射体

        // ------------------------------------------------------------------------------以下方法传回值判断敌机死掉了没有
        public void HPCheck3(_2.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver)
        {
            // HPCheck3 with FA2C repeats, unchanged, the FA2C death and health sequence of
            // HPCheck.
            _e.Draw(_p, _rec, _scale, _ct, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _rec, ref _e, _scale, _ct);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck3(_2.FA2C _e, Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t, int _BFc, bool _isOver, SpriteBatch _sb)
        {
            // The SpriteBatch comes last in this signature and is passed on to Draw; the rest
            // matches the overload above.
            _e.Draw(_sb, _p, _rec, _scale, _ct, _t, _BFc, _isOver);

            // 死了
            if (_e.HP <= 0)
            {
                // 加两个死尸弹
                if (IsAddBlts)
                    AddBlts.Draw(_p, Game1.Braver.PReal);

                switch (_e.afterBrkM.afterBrkType)
                {
                    case AldeRen.EAfterBrkType._1旋转:
                        AfterBrk._1_ScaleDown.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._2漂移:
                        AfterBrk._2_Ptps.Do(_p, _rec, ref _e, _scale, _ct);
                        break;

                    case AldeRen.EAfterBrkType._3贝塞尔:
                        AfterBrk._3_Bezier.Do(_p, _rec, ref _e, _scale, _ct);
                        break;
                }
            }

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck3(_3.FA3C _e, System.Collections.Generic.List<Vector2> _listP, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t,
                             int _BFc, bool _isOver)
        {
            // FA3C draws at every position in _listP. There is no death branch here, so no corpse
            // bullets and no after-break routine, only the Decrease subtraction and the IsHp0
            // update.
            _e.Draw(_listP, _rec, _scale, _ct, _t, _BFc, _isOver);

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck3(_3_Inv.FA3C _e, System.Collections.Generic.List<Vector2> _listP, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t,
                             int _BFc, bool _isOver)
        {
            // This overload takes no SpriteBatch, so null is passed as Draw's first argument.
            _e.Draw(null, _listP, _rec, _scale, _ct, _t, _BFc, _isOver);
        }

        // 重载
        public void HPCheck3(_3.FA3C _e, System.Collections.Generic.List<Vector2> _listP, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t,
                             int _BFc, bool _isOver, SpriteBatch _sb)
        {
            _e.Draw(_listP, _rec, _scale, _ct, _t, _BFc, _isOver);

            // ---
            Decrease = _e.Decrease;
            IsOver_EnyBreakFlame = _e.IsOver_EnyBreakFlame;

            _e.HP = _e.HP - Decrease;
            IsHp0 = _e.HP <= 0;
        }

        // 重载
        public void HPCheck3(_3_Inv.FA3C _e, System.Collections.Generic.List<Vector2> _listP, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t,
                             int _BFc, bool _isOver, SpriteBatch _sb)
        {
            // The _Inv FA3C Draw takes the SpriteBatch after the other arguments, unlike the FA2C
            // Draw overloads, which take it first.
            _e.Draw(_listP, _rec, _scale, _ct, _t, _BFc, _isOver, _sb);
        }

        // 重载
        public void HPCheck3(_3_Inv.FA3C _e, System.Collections.Generic.List<Vector2> _listP, Rectangle _rec, Vector2 _scale, Vector2 _ct, AldeRen.EBrkType _t,
                             int _BFc, bool _isOver, SpriteBatch _sb, Color _c)
        {
            _e.Draw(_listP, _rec, _scale, _ct, _t, _BFc, _isOver, _sb, _c);
        }
        #endregion
    }
}
