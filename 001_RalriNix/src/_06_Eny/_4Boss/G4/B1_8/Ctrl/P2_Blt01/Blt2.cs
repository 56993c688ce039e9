/*
 * Controls a boss bullet pattern whose bullets sit in an array of groups. Each group holds six
 * lists, list0 to list5, of model objects with a position P and an IsStorm flag. While the boss
 * lives, the final entry is passed to IsLastChk each frame. After HP reaches zero, bullets near
 * the boss are gathered once into storm positions, storm and breakFA are drawn, and two timers
 * decide when IsOver is set. During the player's bomb field, bullets near the player are gathered
 * into BombPos.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt01 {
    using Microsoft.Xna.Framework;
    using AldeRen;
    using System.Collections.Generic;

    public class Blt2 : BltBase, IBlt {
        public Blt.P2_Blt01.Blt2 blt = new Blt.P2_Blt01.Blt2();
        /// <summary>
        /// These hold the indices of the last group and of the last entry in its list5.
        /// </summary>
        private int tmpX, tmpY;
        public Blt2() {
        }

        public void Init() {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0) {
            if (IsOver) return;
            if (_isHp0) {
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                } else {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Example: a limit of 100 with TElps of 30 gives 30, 60, 90, 120, and on the 120
                // frame blt.Draw is skipped and IsOver is set.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            } else Draw_NoHp0_IsLastOutScreen();
            // 能量弹
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (blt == null) return;
            if (blt.list == null) return;
            // All six lists of every group are scanned in order from list0 to list5, with the same
            // radius and the same target list.
            for (int e = 0; e < blt.list.Length; e++) {
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list0, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list5, _pos, _dist, _listP);
            }
        }

        /// <summary>
        /// Null lists are skipped, as are entries whose P.X is 9999f. The IsStorm flag is written
        /// on the entry object itself, so an entry caught by the HP-zero scan or the bomb scan is
        /// never added a second time.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(ref List<Blt.P2_Blt01.Blt2备份Blt2备份_Model> _list, Vector2 _pos, float _dist, List<Vector2> _listP) {
            if (_list != null)
                for (int i = 0; i < _list.Count; i++)
                    if (_list[i].P.X != 9999f) {
                        distX = MathHelper.Distance(_list[i].P.X, _pos.X);
                        distY = MathHelper.Distance(_list[i].P.Y, _pos.Y);
                        if (!_list[i].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist)) {
                            _listP.Add(_list[i].P);
                            _list[i].IsStorm = true;
                        }
                    }
        }

        private void Draw_NoHp0_IsLastOutScreen() {
            if (blt == null) return;
            if (blt.list == null) return;
            if (blt.list[blt.list.Length - 1] == null) return;
            tmpX = blt.list.Length - 1; // 长
            // The last bullet is the final entry of list5 in the last group, so a list5 with 8
            // entries gives index 7.
            tmpY = blt.list[tmpX].list5.Count - 1; // 宽
            V2Temp = blt.list[tmpX].list5[tmpY].P;
            IsLastChk(V2Temp);
        }
    }
}
