/*
 * Runs the per-frame lifecycle for another bullet pattern, in the same flow as the other
 * controllers. Init calls BaseInit then blt.Init. Draw switches between the zero-HP storm sequence
 * and the normal path, runs the bomb sweep, draws blt while its timer is below the limit, and sets
 * IsOver once either timer reaches its limit.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt01
{
    public class Blt1 : BltBase, IBlt
    {
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01.Blt1 blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01.Blt1();
        public Blt1()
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
                    // Runs while IsLoadPos is still false and then sets it, so storm and breakFA
                    // are not drawn in this frame, only from the next one on.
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

            // Checked every frame whatever the HP state, so the bomb sweep can run before or after
            // the enemy's HP reaches zero.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
        }
    }
}
