/*
 * Controls the Blt.P2_Blt02_1.Blt2_RToL object, which the constructor builds from the two speeds
 * passed in. While the enemy lives, Draw only lets IsLastChk test blt.m[0].p. After death, it
 * gathers m[0] into storm.StormPos once if it is close to the enemy, shares that list with
 * breakFA, and draws both until one of two elapsed-time counters reaches its limit and sets
 * IsOver. No index of blt.m other than 0 is read.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt02_1
{
    /// <summary>
    /// 从右向左
    /// </summary>
    public class Blt2_RToL : BltBase, IBlt
    {
        /// <summary>
        /// Assigned in the constructor only, so Init and Draw always use the same object.
        /// </summary>
        public Blt.P2_Blt02_1.Blt2_RToL blt;

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt2_RToL(float _spdX, float _spdY)
        {
            // The speeds are passed through without being kept here.
            blt = new Blt.P2_Blt02_1.Blt2_RToL(_spdX, _spdY);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Runs BaseInit first, then blt.Init.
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
                    // A single gather per death with Game1.Storm_Big as threshold; it adds at most
                    // m[0].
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
                    // Example: with limit 100 and step 16, one call lifts 96 to 112, the bullet is
                    // then not drawn, and IsOver is set in that call.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // The alive branch checks m[0] only.
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Once either limit is reached, IsOver makes every later Draw return immediately.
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
            // Returns with _listP unchanged for a null blt, a null m, a null m[0], or an m[0]
            // whose p.X is 9999f.
            if (blt.m == null) return;
            //第1个数组
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X); //求得两点之间的距离
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y); //求得两点之间的距离
            // MathHelper.Distance gives absolute gaps, e.g. 25 and 10 for p (225, 90) against _pos
            // (200, 100), which IsInStorm compares with _dist. The IsStorm flag keeps m[0] from a
            // second add.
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
            // Guarded like the collision helper, so only a non-null m[0] whose p.X is not 9999f
            // reaches IsLastChk.
            IsLastChk(blt.m[0].p);
        }
    }
}
