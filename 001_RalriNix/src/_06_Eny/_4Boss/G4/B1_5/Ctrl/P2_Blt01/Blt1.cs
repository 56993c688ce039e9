/*
 * Drives the Blt.P2_Blt01.Blt1 bullet object through the same per-frame cycle as its sibling
 * controllers. After death, Draw draws storm and breakFA while two elapsed-time counters climb. It
 * draws blt until the bullet counter reaches its limit, and sets IsOver when either limit is
 * reached. Both private helpers only check blt for null and then return. As a result, this class
 * adds no positions to storm.StormPos or storm.BombPos, and the alive branch performs no end
 * check.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt01
{
    /// <summary>
    /// P2_Blt01_Blt1
    /// </summary>
    public class Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Created once with the controller; Init forwards to it.
        /// </summary>
        public Blt.P2_Blt01.Blt1 blt = new Blt.P2_Blt01.Blt1();

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Blt1()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="_enyPos"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //终了
            if (IsOver) return;
            if (_isHp0)
            {
                //加载一次位置
                if (storm.IsLoadPos == false)
                {
                    // The helper adds nothing here, so breakFA.ListPos receives storm.StormPos as
                    // it already stood.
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
                    // Example: with limit 100 and step 16, seven death frames take the counter
                    // from 0 to 112. After that, blt.Draw is skipped and IsOver is set.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Once set, the top check stops every later call.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// 检测碰撞
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_dist"></param>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Returns on every path without reading any bullet positions from blt.
            if (blt == null) return;
        }

        /// <summary>
        /// 如果没有活着并且显示最后就不在屏幕上了
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
        }
    }
}
