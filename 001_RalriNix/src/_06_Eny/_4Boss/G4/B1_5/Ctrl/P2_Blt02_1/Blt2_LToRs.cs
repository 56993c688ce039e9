/*
 * Controls the Blt.P2_Blt02_1.Blt2_LToRs object, whose bullets are held in blt.list, each element
 * carrying an array m. After death, Draw gathers nearby bullets once into storm.StormPos, lets
 * breakFA share that list, and advances two elapsed-time counters until either one sets IsOver.
 * When the defense field begins, bullets near the player are gathered into storm.BombPos. While
 * alive, the final m entry of the final list element goes to IsLastChk. The constructor forwards
 * its speeds to the inner object.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt02_1
{
    /// <summary>
    /// 从左向右s
    /// </summary>
    public class Blt2_LToRs : BltBase, IBlt
    {
        /// <summary>
        /// Built in the constructor and kept for the controller's life.
        /// </summary>
        public Blt.P2_Blt02_1.Blt2_LToRs blt;

        //--------------------------------------------------
        //临时变量
        private int tmpX;
        /// <summary>
        /// Scratch indices that Draw_NoHp0_IsLastOutScreen writes on each call.
        /// </summary>
        private int tmpY;

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_spdX"></param>
        /// <param name="_spdY"></param>
        public Blt2_LToRs(float _spdX, float _spdY)
        {
            // Both speeds are handed on unchanged.
            blt = new Blt.P2_Blt02_1.Blt2_LToRs(_spdX, _spdY);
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
                    // Only on the first death frame: storm.IsLoadPos then stays true, so the full
                    // scan is not repeated.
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
                    // Example: with limit 100 and step 16, the counter goes 0, 16, …, 112 over
                    // seven frames; then blt.Draw is skipped and IsOver is set.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // In the alive branch, only the last bullet is checked.
                Draw_NoHp0_IsLastOutScreen();
            }
            
            //防御场开始时检测碰撞
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //弹丸描画
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            // Each counter can end the controller on its own; the first to reach its limit does.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// 检测碰撞
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_dist"></param>
        /// <param name="_listP"></param>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            // Only blt and blt.list are null-checked before every element and m entry is indexed.
            if (blt.list == null) return;
            //列表数组有多少？
            for (int i = 0; i < blt.list.Length; i++)
            {
                //列表数组数量？
                for (int i2 = 0; i2 < blt.list[i].m.Length; i2++)
                {
                    // An entry with p.X of 9999f gets no distance test.
                    if (blt.list[i].m[i2].p.X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.list[i].m[i2].p.X, _pos.X); //求得两点之间的距离
                        distY = MathHelper.Distance(blt.list[i].m[i2].p.Y, _pos.Y); //求得两点之间的距离
                        // IsStorm is read before adding and set after, so each entry enters
                        // StormPos or BombPos at most once while the flag stays set.
                        if (!blt.list[i].m[i2].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.list[i].m[i2].p);
                            blt.list[i].m[i2].IsStorm = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 如果没有活着并且显示最后就不在屏幕上了
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;
            // Example: with list length 4 and a last element whose m has length 3, tmpX is 3 and
            // tmpY is 2, so list[3].m[2] is tested.
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].m.Length - 1;
            if (blt.list[tmpX].m[tmpY] == null) return;
            // IsLastChk receives only a non-null entry whose p.X is not 9999f.
            if (blt.list[tmpX].m[tmpY].p.X == 9999f) return;
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
