/*
 * Runs the second boss body once the first body's HP is zero, and schedules up to 24 bullet
 * patterns behind it. A list of 100 slots, each a timer plus a started flag, forms a chain: slot 0
 * starts when IsReach[1] of the second body's path is true, and each later slot times only after
 * the slot before it has started. Draw_2_BossBlt walks the slots from index 1 and runs each
 * started slot's pattern, stopping at the first slot not yet started. Patterns therefore appear in
 * a fixed order, and earlier ones keep running. Pattern state lives in init.p2Blt, indexed by
 * slot.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    public class Ctrl_Path2 : CtrlBase
    {
        /// <summary>
        /// Advanced only while the first body has zero HP, by Cfg.ItvPlus / Res.W per frame, and
        /// reset to 0 by Init.
        /// </summary>
        float fTime;
        const float fTimeLmt_BltAll = 231.33f;
        const float fTimeLmt_PathLmt = 180;
        /// <summary>
        /// Number of slots in otts. Draw_2_BossBlt reads only indexes 1 to 24, and the chain loop
        /// in Draw_1_ChkIs never starts index 99.
        /// </summary>
        const int count_BossBlt = 100;
        int iCount;
        const float BossBlt间隔 = 5f;


        /// <summary>
        /// HP state of the second body, passed to every pattern Draw call below.
        /// </summary>
        bool isHp0 { get { return init.enyP2.IsHp0; } }

        /// <summary>
        /// Chain of delayed start flags; each slot's OTT is created with 5f.
        /// </summary>
        List<Ctrl_Path_M> otts = new List<Ctrl_Path_M>();
        public Init init;
        public Ctrl_Path2(Init _init)
        {
            otts.Clear();
            for (int i = 0; i < count_BossBlt; i++)
                otts.Add(new Ctrl_Path_M(5f));
            init = _init;
        }

        /// <summary>
        /// Clears every slot's started flag and timer. Without this, slots started in an earlier
        /// run would keep s true and their patterns would draw at once.
        /// </summary>
        public void Init()
        {
            fTime = 0f;
            for (int i = 0; i < count_BossBlt; i++)
                otts[i].Init();
        }

        public void Draw(Vector2 _l, Vector2 _r)
        {
            #region p1赋值
            if (init.enyP1.IsHp0)
            {

                // X of 9999 marks the second body's first path point as unset. On the first frame
                // it is seen, Ptp[0] is set from the first body's Ptp[0].
                if (init.enyP2.Path1.Ptp[0].BgPos.X == 9999f)
                {
                    init.enyP1.IsHp0 = true;

                    init.enyP2.Path1.Ptp[0] = init.enyP1.Path1.Ptp[0];
                }
                // Example: with Cfg.ItvPlus at 0.016 and Res.W at 1, fTime passes 180 after about
                // 11,250 frames.
                fTime += Cfg.ItvPlus / Res.W;
                if (fTime > fTimeLmt_BltAll)
                {
                }
                if (fTime > fTimeLmt_PathLmt)
                {
                }

                // The second body updates and draws only inside this branch, that is, only while
                // the first body is at zero HP.
                init.enyP2.Update();
                init.enyP2.Draw_HPCheck(init.eBrkType);
            }
            #endregion

            // Start flags are refreshed before patterns are drawn, so a slot started this frame
            // draws its pattern in the same frame.
            Draw_1_ChkIs(init);

            Draw_2_BossBlt(init, _l, _r);
        }

        void Draw_1_ChkIs(Init _init)
        {
            // Slot 0 has no pattern of its own; it only opens the chain.
            if (!otts[0].s)
                if (_init.enyP2.Path1.IsReach[1])
                    otts[0].s = true;

            // While Cfg.IsStatus_BraverCollided is set, no slot timer advances, which pauses the
            // whole schedule.
            if (!Cfg.IsStatus_BraverCollided)
            {
                // Slots are checked upward, so a slot that starts here lets the next slot's timer
                // begin in the same pass. Example: slot 1 starts on the frame its OTT.Update first
                // returns true after slot 0 started, and slot 2's timer is then updated in that
                // same loop.
                for (int i = 1; i < (count_BossBlt - 1); i++)
                    if (!otts[i].s && otts[i - 1].s)
                        if (otts[i].ott.Update(Cfg.ItvPlus)) otts[i].s = true;
            }
        }

        void Draw_2_BossBlt(Init _init, Vector2 _l, Vector2 _r)
        {
            // Reset each frame. Each block below moves to the next slot and returns at the first
            // slot not yet started, so slot n's pattern runs only after slots 1 to n-1 have
            // started.
            iCount = 0;

            iCount++;
            if (otts[iCount].s)
            {
                // IsLastBlt for this slot receives the pattern's IsLastSend value through ref.
                _21_发散停止发散LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _31_绕圈4颗LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _41_绕圈8颗LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _51_旋转椭圆大小弹LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                // Same pattern as slot 1 with the two positions swapped, so it begins at _r and
                // follows at _l.
                _21_发散停止发散LR(_r, _l, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _31_绕圈4颗RL(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _41_绕圈8颗RL(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _51_旋转椭圆大小弹LR(_r, _l, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                // From slot 9 on, the patterns draw at both positions in the same frame instead of
                // one after the other.
                _20_发散停止发散_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _30_绕圈4颗_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _40_绕圈8颗_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _50_旋转椭圆大小弹_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                // Slots 13 to 24 repeat the sequence of slots 1 to 12 with the same arguments.
                _21_发散停止发散LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _31_绕圈4颗LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _41_绕圈8颗LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _51_旋转椭圆大小弹LR(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _21_发散停止发散LR(_r, _l, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _31_绕圈4颗RL(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _41_绕圈8颗RL(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _51_旋转椭圆大小弹LR(_r, _l, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _20_发散停止发散_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _30_绕圈4颗_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _40_绕圈8颗_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;

            iCount++;
            if (otts[iCount].s)
            {
                _50_旋转椭圆大小弹_左右同时(_l, _r, iCount, ref init.p2Blt.IsLastBlt[iCount]);
            }
            else return;
        }

        #region different Blt
        /// <summary>
        /// Draws both sides in the same frame; the reported last-send flag is taken from the second
        /// side.
        /// </summary>
        void _20_发散停止发散_左右同时(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            init.p2Blt._2发散停止发散圆1[i].Draw(_p1, isHp0);
            init.p2Blt._2发散停止发散圆2[i].Draw(_p2, isHp0);
            _isLastBegin = init.p2Blt._2发散停止发散圆2[i].IsLastSend;
        }

        /// <summary>
        /// The first position draws every frame. The second draws only on frames where this slot's
        /// _2发散停止发散圆OTT.Update returns true, and the reported flag follows the second side.
        /// </summary>
        void _21_发散停止发散LR(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            init.p2Blt._2发散停止发散圆1[i].Draw(_p1, isHp0);
            if (init.p2Blt._2发散停止发散圆OTT[i].Update(Cfg.ItvPlus))
                init.p2Blt._2发散停止发散圆2[i].Draw(_p2, isHp0);
            _isLastBegin = init.p2Blt._2发散停止发散圆2[i].IsLastSend;
        }

        void _30_绕圈4颗_左右同时(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
           
        }

        void _31_绕圈4颗LR(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
           
        }

        void _31_绕圈4颗RL(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            
        }

        void _40_绕圈8颗_左右同时(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            
        }
        void _41_绕圈8颗LR(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            if (init.p2Blt._4绕圈8颗OTT[i].Update(Cfg.ItvPlus))
            {
            }
        }

        void _41_绕圈8颗RL(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            if (init.p2Blt._4绕圈8颗OTT[i].Update(Cfg.ItvPlus))
            {
            }
        }
        void _50_旋转椭圆大小弹_左右同时(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            init.p2Blt._5旋转椭圆大小弹L[i].Draw(_p1, isHp0);
            init.p2Blt._5旋转椭圆大小弹R[i].Draw(_p2, isHp0);
            _isLastBegin = init.p2Blt._5旋转椭圆大小弹R[i].IsLastSend;
        }

        /// <summary>
        /// Same shape as _21_发散停止发散LR, but using the _5旋转椭圆大小弹 arrays and their timer.
        /// </summary>
        void _51_旋转椭圆大小弹LR(Vector2 _p1, Vector2 _p2, int i, ref bool _isLastBegin)
        {
            init.p2Blt._5旋转椭圆大小弹L[i].Draw(_p1, isHp0);
            if (init.p2Blt._5旋转椭圆大小弹OTT[i].Update(Cfg.ItvPlus))
                init.p2Blt._5旋转椭圆大小弹R[i].Draw(_p2, isHp0);
            _isLastBegin = init.p2Blt._5旋转椭圆大小弹R[i].IsLastSend;
        }


        #endregion
    }

    /// <summary>
    /// One schedule slot: a timer and the flag s. Ctrl_Path2 sets s once the slot has started, and
    /// only Init clears it.
    /// </summary>
    class Ctrl_Path_M
    {
        public OTT ott;
        public bool s;
        public Ctrl_Path_M(float _ottTime)
        {
            ott = new OTT(_ottTime);
        }

        /// <summary>
        /// Resets the timer and clears the started flag.
        /// </summary>
        public void Init()
        {
            ott.Init();
            s = false;
        }

    }
}
