/*
 * Controls a bullet pattern whose bullets sit in an array of groups, each holding six lists, list0
 * to list5. On the first zero-HP frame, Draw collects bullets near the enemy into storm.StormPos
 * and afterwards draws storm and breakFA. Meanwhile two timers step by TElps until one reaches its
 * limit and sets IsOver. The collection sweep walks every group and every list through one helper
 * that flags each bullet it takes. The normal path checks the final bullet of the last group's
 * list5.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt01
{
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Indices of the last group and its last list5 entry, used as scratch by
        /// Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmpX, tmpY;
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01.Blt2 blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01.Blt2();
        public Blt2()
        { }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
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
                    // Stops growing once it is at or above the limit, so the value ends at the
                    // first step that crosses it.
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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.list == null) return;

            // Lists are visited from list0 to list5 within each group, so positions are appended
            // to _listP group by group in that order.
            for (int e = 0; e < blt.list.Length; e++)
            {
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list0, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[e].list5, _pos, _dist, _listP);
            }
        }

        private void Draw_Hp0_StormColl_Sub(ref List<Blt2备份Blt2备份_Model> _list, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // A null list contributes nothing; entries whose X equals 9999f are passed over before
            // any distance is computed.
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                    if (_list[i].P.X != 9999f)
                    {
                        distX = MathHelper.Distance(_list[i].P.X, _pos.X);
                        distY = MathHelper.Distance(_list[i].P.Y, _pos.Y);
                        // Passes the separate X and Y distances and the radius to IsInStorm; an
                        // entry already flagged is ignored, so repeated sweeps never add the same
                        // bullet twice.
                        if (!_list[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(_list[i].P);
                            _list[i].IsStorm = true;
                        }
                    }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;
            if (blt.list[blt.list.Length - 1] == null) return;

            tmpX = blt.list.Length - 1;
            tmpY = blt.list[tmpX].list5.Count - 1;
            V2Temp = blt.list[tmpX].list5[tmpY].P;
            IsLastChk(V2Temp);
        }
    }
}
