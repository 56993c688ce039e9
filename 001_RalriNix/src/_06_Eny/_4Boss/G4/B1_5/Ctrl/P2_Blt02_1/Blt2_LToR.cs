/*
 * Controls the Blt.P2_Blt02_1.Blt2_LToR object, built in the constructor from the given speeds.
 * Each frame, Draw either lets IsLastChk test blt.m[0].p while the enemy lives, or runs the death
 * sequence. In that sequence, m[0] is gathered into storm.StormPos once if it is near the enemy,
 * breakFA shares that list, and storm and breakFA are drawn while two elapsed-time counters run to
 * their limits. Only index 0 of blt.m is ever read.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt02_1
{
    /// <summary>
    /// 从左向右
    /// </summary>
    public class Blt2_LToR : BltBase, IBlt
    {
        /// <summary>
        /// Assigned once in the constructor, so every Init and Draw call works on one object.
        /// </summary>
        public Blt.P2_Blt02_1.Blt2_LToR blt;

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt2_LToR(float _spdX, float _spdY)
        {
            // The speeds are forwarded as given and not stored here.
            blt = new Blt.P2_Blt02_1.Blt2_LToR(_spdX, _spdY);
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
            //终了
            if (IsOver) return;
            if (_isHp0)
            {
                //加载一次位置
                if (storm.IsLoadPos == false)
                {
                    // Runs once per death; with only m[0] tested, at most one position enters
                    // storm.StormPos.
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
                    // Example: with limit 100 and step 16, a counter at 96 moves to 112, blt.Draw
                    // is skipped in that call, and IsOver is set.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // While alive, the end check looks at m[0] alone.
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Either counter at its limit sets IsOver; after that, Draw returns at the top.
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
            // Any guard failing leaves _listP untouched: a null blt, a null m, a null m[0], or a
            // p.X of 9999f.
            if (blt.m == null) return;
            //数组
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X); //求得两点之间的距离
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y); //求得两点之间的距离
            // The gaps come from MathHelper.Distance, for example 40 and 30 for p (60, 50) against
            // _pos (100, 80). IsStorm prevents a second add of m[0].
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
            //数组
            if (blt.m[0] == null) return;
            if (blt.m[0].p.X == 9999f) return;
            // The same guards as the collision helper, so IsLastChk gets only a non-null m[0]
            // whose p.X is not 9999f.
            IsLastChk(blt.m[0].p);
        }
    }
}
