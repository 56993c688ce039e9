/*
 * Controls the Blt.P2_Blt01.Blt2 bullet object, whose bullets live in blt.list; each element of
 * that array holds six lists, list0 to list5. Draw winds the pattern down through two elapsed-time
 * counters once _isHp0 is true. On the first such frame, Draw_Hp0_StormColl walks every list
 * through Draw_Hp0_StormColl_Sub and gathers bullets near the enemy into storm.StormPos, which
 * breakFA then shares. The same walk runs against the player position into storm.BombPos when the
 * defense field begins. While alive, the last item of the last element's list5 goes to IsLastChk.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Ctrl.P2_Blt01
{
    /// <summary>
    /// P2_Blt01_Blt2
    /// </summary>
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Scratch indices for Draw_NoHp0_IsLastOutScreen; they are overwritten on each call.
        /// </summary>
        private int tmpX;
        private int tmpY;
        public Blt.P2_Blt01.Blt2 blt = new Blt.P2_Blt01.Blt2();

        //--------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Blt2()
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
                    // Gathers once per death, because storm.IsLoadPos blocks a second gather.
                    // breakFA is pointed at the same list instance.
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
                    // Each counter grows only while below its limit. With limit 100 and step 16
                    // the counter stops at 112 and never grows further.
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
            // Either limit ends the controller, even if the other counter still has time left.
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
            // The six lists of each element are scanned from list0 to list5, so positions enter
            // _listP in that order for each element.
            if (blt.list == null) return;
            //各有6个列表
            for (int i = 0; i < blt.list.Length; i++)
            {
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list0, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list5, _pos, _dist, _listP);
            }
        }
        /// <summary>
        /// Takes the list by ref but only reads that reference. Setting _list[i].IsStorm through a
        /// List indexer compiles only if the item type is a class, so the flag change lands on the
        /// stored item.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(ref List<Blt.P2_Blt01.Blt2备份Blt2备份_Model> _list, Vector2 _pos,
            float _dist, List<Vector2> _listP)
        {
            // A null list is skipped, so any of the six lists may be left unset.
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    // Items whose P.X is 9999f get no distance test.
                    if (_list[i].P.X != 9999f)
                    {
                        distX = MathHelper.Distance(_list[i].P.X, _pos.X); //求得两点之间的距离
                        distY = MathHelper.Distance(_list[i].P.Y, _pos.Y); //求得两点之间的距离
                        // Flagged items are never added again, so a bullet enters StormPos or
                        // BombPos once while its flag stays set.
                        if (!_list[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(_list[i].P);
                            _list[i].IsStorm = true;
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
            if (blt == null) return;
            if (blt.list == null) return;
            // Only the array and its last element are null-checked. That element's list5 needs at
            // least one item for the index below.
            if (blt.list[blt.list.Length - 1] == null) return;
            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].list5.Count - 1;
            // Example: with blt.list of length 3 and a last list5 holding 4 items, tmpX is 2 and
            // tmpY is 3, so list[2].list5[3].P is checked.
            V2Temp = blt.list[tmpX].list5[tmpY].P;
            IsLastChk(V2Temp);
        }
    }
}
