/*
 * Controls the tracking light-orb pattern with the same Draw flow as the other pattern
 * controllers, but its storm gather has an empty body: on Hp0 or a bomb no positions are added and
 * no gems are scored, and breakFA is given storm.StormPos as it stands. While the enemy lives, the
 * end of the pattern follows blt.IsOver; after Hp0 it ends when either timer reaches its limit.
 */
using Microsoft.Xna.Framework;

using System.Collections.Generic;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt._05_光球跟踪;
    public class _05_光球跟踪 : BltBase, IBlt
    {
        public Blt blt = new Blt();
        public _05_光球跟踪() { }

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
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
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

                // Both timers add the frame's elapsed time only until their own limit, and either
                // one reaching it ends the pattern below.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else { /*Hp>0消失，要让生效时间不被取消*/          Draw_NoHp0_IsLastOutScreen(); }

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            IsOver = blt.IsOver;
        }
    }
}
