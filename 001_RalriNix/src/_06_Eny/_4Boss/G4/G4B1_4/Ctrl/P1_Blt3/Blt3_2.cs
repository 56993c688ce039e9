/*
 * Runs one boss bullet pattern held in blt1 and handles how it ends. While the enemy is alive, it
 * draws the pattern and passes the position of model01's last bullet to the base class check. Once
 * _isHp0 turns true, the first call hit-tests every bullet against the enemy position and stores
 * the hits, and later calls draw the resulting effects. Two counters then run on MovTimeHlp.TElps,
 * one bounding the effects and one bounding the bullet drawing, and the object marks itself over
 * when either reaches its limit.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Ctrl.P1_Blt3
{
    public class Blt3_2 : BltBase, IBlt
    {
        #region Field

        /// <summary>
        /// Draw_Hp0_StormColl reads model01 to model39 from this object, each with its matching
        /// IsStorm array.
        /// </summary>
        public Blt.P1_Blt3.G1_BossBlt_5_R blt1 = new Blt.P1_Blt3.G1_BossBlt_5_R();

        #endregion

        #region Method

        #region Init
        public Blt3_2()
        {
        }

        /// <summary>
        /// Call this before each use of the pattern. Draw returns at once while IsOver is set, and
        /// nothing in this class clears it.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        #endregion

        #region Draw

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                #region Hp0
                // On the first hp0 call, bullets within Game1.Storm_Big of the enemy are appended
                // to storm.StormPos. breakFA.ListPos then refers to that same list object, so both
                // effects see the same hit points.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;//关帧爆的数据.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The effects draw only on later calls, and only while the storm counter is
                    // below its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                #endregion

                #region 炸弹碰撞计算
                // Both counters advance on every hp0 call until they reach their limits. The
                // checks below read the updated values in this same call.
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount +=  MovTimeHlp.TElps;
                }
                #endregion

                #region Blt 关闭.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount +=  MovTimeHlp.TElps;
                }
                #endregion
            }
            else
            {
                // The alive branch runs no hit test; it only passes model01's last position to
                // IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }

            #region 防御爆炸碰撞.
            // Runs in both branches: when MovTimeHlp.IsBeginDefenseField returns true, bullets
            // within Game1.Storm_Small of the braver's PReal are flagged, and their positions are
            // added to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion

            // Example: if the bullet counter reaches its limit during this call, the pattern is
            // not drawn in this call, and IsOver is set just below.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt1.Draw_Boss(_enyPos, _isHp0);

            #region 关闭使用.
            // Either limit alone ends the object; from then on, Draw returns immediately.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
            #endregion
        }

        /// <summary>
        /// Returns without effect when blt1 or model01.Pos is null. Index i runs over model01.Pos,
        /// so every other model's Pos and IsStorm array must be at least that long.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null)              return;
            if (blt1.model01.Pos == null)  return;
            // For each index i, the same slot is tested in all 39 models before moving to the next
            // index.
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                #region sub.
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01, _pos, blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model16, _pos, blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17, _pos, blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18, _pos, blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19, _pos, blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20, _pos, blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21, _pos, blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22, _pos, blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23, _pos, blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24, _pos, blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model25, _pos, blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26, _pos, blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27, _pos, blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28, _pos, blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29, _pos, blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30, _pos, blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31, _pos, blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32, _pos, blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33, _pos, blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model34, _pos, blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35, _pos, blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36, _pos, blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37, _pos, blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38, _pos, blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39, _pos, blt1.IsStorm39, i, _listP, _dist);
                #endregion
            }
        }
        /// <summary>
        /// A bullet is added to _listP only once, because an already-flagged slot is skipped on
        /// later calls.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(Blt.P1_Blt3.G1_BossBlt_5_R _blt, Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // Slots whose X is still 9999 are skipped. MathHelper.Distance gives the absolute
            // difference on each axis, and IsOutScr.IsInStorm decides from the two differences and
            // _dist.
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);//撞击点坐标.
                    // Arrays are reference objects, so this flag lands in blt1's own array and is
                    // seen by later calls.
                    _IsStorm[i] = true;       //子弹撞击了爆炸屏障.
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Needs model01.Pos to be non-null and non-empty; an empty array would make this index
            // −1.
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            base.IsLastChk(V2Temp);
        }
        #endregion
        #endregion
    }

}
