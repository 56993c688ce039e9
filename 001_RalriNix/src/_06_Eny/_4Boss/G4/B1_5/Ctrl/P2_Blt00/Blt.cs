/*
 * Wraps one inner bullet object, blt, and Draw is called each frame to decide whether to keep
 * drawing it, switch to the storm and breakFA effects, or finish. While the enemy lives, Draw only
 * passes the last element of blt.V2Pos to IsLastChk. Once _isHp0 is true, the first call gathers
 * bullets near the enemy into storm.StormPos and shares that list with breakFA. Later calls draw
 * both while two elapsed-time counters climb toward their limits. When
 * AldeRen.MovTimeHlp.IsBeginDefenseField reports true, the same gather runs against the player
 * position and fills storm.BombPos.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt00
{
    /// <summary>
    /// P2_Blt00
    /// </summary>
    public class Blt : BltBase, IBlt
    {
        /// <summary>
        /// Built by a field initializer, so the controller keeps this one object for its whole
        /// life; Init calls blt.Init rather than replacing it.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt00.Blt blt = new RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt00.Blt();

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Blt()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // BaseInit runs first, then the inner object's Init.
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
            //终了
            if (IsOver) return;
            if (_isHp0)
            {
                //加载一次位置
                if (storm.IsLoadPos == false)
                {
                    // Runs on the first death frame only, because storm.IsLoadPos is set just
                    // after it, so the scan with Game1.Storm_Big as threshold is never repeated.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // List is a reference type, so breakFA.ListPos and storm.StormPos become the
                    // same list instance.
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The storm is not drawn on the gathering frame. From the next frame it is
                    // drawn until the storm counter reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Counters advance only after death. Example with a step of 16 and a limit of
                    // 100: 96 becomes 112, blt.Draw below is skipped, and IsOver is set in the
                    // same call.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // While alive the counters do not move; only the last bullet is checked.
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Either counter reaching its limit sets IsOver, and later calls return at the top.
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
            // Serves both the death gather and the bomb gather. Entries are flagged through
            // IsStorm as they are added, so later calls here skip them while the flag stays set.
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            //列表数组有多少？
            for (int i = 0; i < blt.V2Pos.GetLength(0); i++)
            {
                //列表数组数量？
                for (int i2 = 0; i2 < blt.V2Pos.GetLength(1); i2++)
                {
                    if (blt.V2Pos != null)
                    {
                        // Entries whose X is 9999f get no distance test.
                        if (blt.V2Pos[i, i2].X != 9999f)
                        {
                            // MathHelper.Distance returns the absolute difference. A bullet at
                            // (120, 40) against _pos (100, 70) gives 20 and 30, which IsInStorm
                            // compares with _dist.
                            distX = MathHelper.Distance(blt.V2Pos[i, i2].X, _pos.X); //求得两点之间的距离
                            distY = MathHelper.Distance(blt.V2Pos[i, i2].Y, _pos.Y); //求得两点之间的距离
                            if (!blt.IsStorm[i, i2] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.V2Pos[i, i2]);
                                blt.IsStorm[i, i2] = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 没有生命的时候最后是在屏幕的描画
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Takes the highest index in both dimensions; for a 4 by 6 array that is [3, 5].
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
