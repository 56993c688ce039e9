/*
 * Three bullet wrappers share one per-frame Draw routine around a pattern from Fight.Blt.BltType9
 * and end themselves by setting IsOver. While the enemy lives, a wrapper ends once the last slot
 * of its first position array is filled and IsOutScr.Chk500 reports it. After HP reaches zero, the
 * first frame gathers bullets within Game1.Storm_Big2 of the enemy into storm.StormPos for
 * breakFA, later frames draw storm and breakFA, and two timers run until either hits its limit.
 * Whenever the player's defense field begins, bullets near Game1.Braver.PReal are gathered into
 * storm.BombPos.
 */
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Ctrl
{
    public class BltType9_1 : BltBase, IBlt
    {
        /// <summary>
        /// Created together with the wrapper and prepared by Init.
        /// </summary>
        private RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9.BltType9_1 blt = new Fight.Blt.BltType9.BltType9_1();
        /// <summary>
        /// Reads slot 0 of P1, the first bullet's position; when that slot is empty its X reads
        /// 9999.
        /// </summary>
        public Vector2 bltPos { get { return blt.P1[0]; } }
        public BltType9_1()
        {
        }
        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        /// <summary>
        /// Order matters: the hp0 branch advances the timers before the bullet draw and the IsOver
        /// checks, so on the frame a timer reaches its limit the bullets are skipped and IsOver is
        /// set in the same call. The defense-field gathering runs after the branch, whether the
        /// enemy is alive or not.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0)
        {
            // Once over, nothing here draws or counts again, and this method never clears IsOver.
            if (IsOver) return;

            if (_isHp0)
            {
                // The gathering around the enemy runs on the hp0 frame that finds IsLoadPos false
                // and sets it; storm and breakFA draw from the next hp0 frame on.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm effects are drawn only while their timer is below its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each timer stops growing once it reaches its limit. For example, starting from 0
                // with a limit of 1.0 and TElps of 0.25, the fourth hp0 frame brings the count to
                // 1.0, the bullets are skipped that frame and IsOver is set.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy is alive the timers do not move, so the end depends on the
                // last-slot test.
                Draw_NoHp0_IsLastOutScreen();
            }

            //braver defense field
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //blt
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_p, _isHp0);

            //判断子弹必须死亡
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            //判断暴风必须死亡
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //---------------------------------------------------------------------------------------
        private void Draw_Blt(Vector2 _p, bool _isHp0)
        {
            blt.Draw(_p, _isHp0);
        }

        /// <summary>
        /// This collects every live bullet in P1 and P2 within _dist of _p on both axes into _listP
        /// and marks it as storm. A slot whose X is 9999 counts as empty and is skipped.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return; //=========================================================

            for (int i = 0; i < blt.P1.Length; i++)
            {
                if (blt.P1[i] != null)
                {
                    if (blt.P1[i].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.P1[i].X, _p.X);
                        distY = MathHelper.Distance(blt.P1[i].Y, _p.Y);

                        // The IsStorm1 check comes first, so a bullet gathered by the defense
                        // field is not gathered again by the HP-zero storm, and the reverse, since
                        // both calls share these flags.
                        if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.P1[i]);
                            blt.IsStorm1[i] = true;
                        }
                    }
                }
            }

            // P2 is scanned the same way with its own IsStorm2 flags; both arrays feed the same
            // _listP.
            for (int i = 0; i < blt.P2.Length; i++)
            {
                if (blt.P2[i] != null)
                {
                    if (blt.P2[i].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.P2[i].X, _p.X);
                        distY = MathHelper.Distance(blt.P2[i].Y, _p.Y);

                        if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.P2[i]);
                            blt.IsStorm2[i] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tests only the last P1 slot: when it is filled and IsOutScr.Chk500 reports it, the whole
        /// pattern counts as done, whatever the earlier slots hold.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return; //=========================================================
            if (blt.P1 == null) return; //=========================================================

            V2Temp = blt.P1[blt.P1.Length - 1];//这样写是为了在条件满足时,说明这个数组是有数据的,也不会形象其它的
            if (V2Temp != null)
                if (V2Temp.X != 9999)
                    if (IsOutScr.Chk500(V2Temp))
                        IsOver = true;
        }
    }

    /// <summary>
    /// Same control flow as BltType9_1, but the pattern keeps its bullets in six modules m1 to m6
    /// instead of two arrays.
    /// </summary>
    public class BltType9_2_1 : BltBase, IBlt
    {
        public RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9.BltType9_2_1 blt1;
        public BltType9_2_1()
        {

            blt1 = new Fight.Blt.BltType9.BltType9_2_1();
        }
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        /// <summary>
        /// Follows the same order as BltType9_1.Draw: hp0 timers first, then the defense-field
        /// gathering, the bullet draw and the IsOver checks.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            //braver defense field
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //blt
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);

            //判断子弹必须死亡
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            //判断暴风必须死亡
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //---------------------------------------------------------------------------------------
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            blt1.Draw(_pos, _isHp0);
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return; //=========================================================

            // All six modules are scanned with m1.bnum as the count, so each module's P and
            // IsStorm must hold at least that many slots, or the indexing fails.
            for (int d = 0; d < blt1.m1.bnum; d++)
            {
                Draw_Hp0_StormColl_Sub(ref blt1.m1, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m2, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m3, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m4, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m5, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m6, d, _pos, _dist, ref _listP);
            }
        }
        /// <summary>
        /// Checks one slot of one module; a bullet is added once, and its IsStorm flag then keeps
        /// both the storm and the defense-field gathering from adding it again. No 9999 test is
        /// made here.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(ref RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9.BltType9_2_1.Module _m, int i, Vector2 _pos, float _dist, ref List<Vector2> _listP)
        {
            if (_m.P[i] != null)
            {
                distX = MathHelper.Distance(_m.P[i].X, _pos.X);
                distY = MathHelper.Distance(_m.P[i].Y, _pos.Y);

                if (!_m.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_m.P[i]);
                    _m.IsStorm[i] = true;
                }
            }
        }

        /// <summary>
        /// Only m1's last slot decides the out-of-screen end; the other five modules are not
        /// checked.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return; //=========================================================
            if (blt1.m1 == null) return; //=========================================================

            V2Temp = blt1.m1.P[blt1.m1.P.Length - 1];//这样写是为了在条件满足时,说明这个数组是有数据的,也不会形象其它的
            if (V2Temp != null)
                if (V2Temp.X != 9999)
                    if (IsOutScr.Chk500(V2Temp))
                        IsOver = true;
        }
    }

    /// <summary>
    /// Same as BltType9_2_1 with the BltType9_2_2 pattern; only the module type differs.
    /// </summary>
    public class BltType9_2_2 : BltBase, IBlt
    {
        public RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9.BltType9_2_2 blt1;
        public BltType9_2_2()
        {

            blt1 = new Fight.Blt.BltType9.BltType9_2_2();
        }
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        /// <summary>
        /// Identical flow to the other two wrappers, including the timer order and the single
        /// IsLoadPos gathering.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            //braver defense field
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //blt
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);

            //判断子弹必须死亡
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            //判断暴风必须死亡
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //---------------------------------------------------------------------------------------
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            blt1.Draw(_pos, _isHp0);
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return; //=========================================================

            // As above, m1.bnum bounds the scan for all six modules.
            for (int d = 0; d < blt1.m1.bnum; d++)
            {
                Draw_Hp0_StormColl_Sub(ref blt1.m1, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m2, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m3, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m4, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m5, d, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(ref blt1.m6, d, _pos, _dist, ref _listP);
            }
        }
        private void Draw_Hp0_StormColl_Sub(ref RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9.BltType9_2_2.Module _m, int i, Vector2 _pos, float _dist, ref List<Vector2> _listP)
        {
            if (_m.P[i] != null)
            {
                distX = MathHelper.Distance(_m.P[i].X, _pos.X);
                distY = MathHelper.Distance(_m.P[i].Y, _pos.Y);

                if (!_m.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_m.P[i]);
                    _m.IsStorm[i] = true;
                }
            }
        }

        /// <summary>
        /// m1's last slot alone ends this pattern while the enemy lives.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return; //=========================================================
            if (blt1.m1 == null) return; //=========================================================

            V2Temp = blt1.m1.P[blt1.m1.P.Length - 1];//这样写是为了在条件满足时,说明这个数组是有数据的,也不会形象其它的
            if (V2Temp != null)
                if (V2Temp.X != 9999)
                    if (IsOutScr.Chk500(V2Temp))
                        IsOver = true;
        }
    }
}
