/*
 * Controls the Blt.P2_Blt02_1.Blt1_RToL object, which the constructor builds from the two speeds
 * it is given. Draw follows the shared cycle. While alive, it lets IsLastChk test blt.m[0].p.
 * After death, it gathers m[0] into storm.StormPos once if it is near the enemy, then draws storm
 * and breakFA and counts elapsed time until either limit sets IsOver. Both helpers look only at
 * index 0 of blt.m.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt02_1
{
    /// <summary>
    /// 从右向左
    /// </summary>
    public class Blt1_RToL : BltBase, IBlt
    {
        /// <summary>
        /// Assigned once in the constructor, so Init and Draw always work on the same object.
        /// </summary>
        public Blt.P2_Blt02_1.Blt1_RToL blt;

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt1_RToL(float _spdX, float _spdY)
        {
            // Both speeds go straight to the inner object; this class keeps no copy of them.
            blt = new Blt.P2_Blt02_1.Blt1_RToL(_spdX, _spdY);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Runs BaseInit, then blt.Init.
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="_enyPos"></param>
        /// <param name="_isHp0"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //終了
            if (IsOver) return;
            if (_isHp0)
            {
                //加载一次位置
                if (storm.IsLoadPos == false)
                {
                    // One gather per death, with Game1.Storm_Big as the threshold. At most one
                    // position is added, since only m[0] is tested.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                    // Example: with limit 100 and step 16, 96 becomes 112 in one call; the bullet
                    // is not drawn in that call and IsOver is set.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // While alive, only blt.m[0] is handed to IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// 碰撞检测
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_dist"></param>
        /// <param name="_listP"></param>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            // Each guard returns without touching _listP: a null blt, a null m, a null m[0], or an
            // m[0] whose p.X is 9999f.
            if (blt.m == null) return;
            //第1个数组
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X); //求得两点之间的距离
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y); //求得两点之间的距离
            // distX and distY are absolute per-axis gaps. A p of (300, 50) against _pos (260, 80)
            // gives 40 and 30 for IsInStorm to weigh against _dist. IsStorm keeps m[0] from being
            // added twice.
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(blt.m[0].p);
                blt.m[0].IsStorm = true;
            }
        }

        /// <summary>
        /// 没有生命的时候最后是在屏幕的描画
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m == null) return;
            //第1个数组
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            // The guards match the collision helper, so IsLastChk never receives a null m[0] or
            // one with p.X of 9999f.
            IsLastChk(blt.m[0].p);
        }
    }
}
