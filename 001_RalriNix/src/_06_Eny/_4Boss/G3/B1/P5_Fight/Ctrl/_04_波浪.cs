/*
 * Controls the wave pattern with the same Hp0 storm and bomb flow as the other pattern
 * controllers, but its bullets are the flat array blt.m1.pos, and while the enemy lives the
 * pattern's end simply follows blt.IsOver. After Hp0, bullets near the enemy are gathered once
 * into the storm, which is drawn until the storm timer runs out; a started bomb gathers around the
 * player.
 */
using Microsoft.Xna.Framework;

using System.Collections.Generic;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt._04_波浪;
    public class _04_波浪 : BltBase, IBlt
    {
        public Blt blt = new Blt();
        public _04_波浪() { }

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
                // First Hp0 frame only: gather bullets inside the Storm_Big2 radius around the
                // enemy and hand the list to breakFA; later frames only draw.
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


            // Reaching either limit sets IsOver, which stops all later Draw work, storm included.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            // A null array means no bullets exist yet; X == 9999 marks empty slots. Each bullet in
            // range is added, flagged in m1.IsStorm and scores one gem.
            if (blt.m1.pos == null) return;

            for (int i = 0; i < blt.m1.pos.Length; i++)
            {
                if (blt.m1.pos[i].X == 9999) continue;

                //同时，还要判断是否碰撞Storm
                distX = MathHelper.Distance(blt.m1.pos[i].X, _pos.X); distY = MathHelper.Distance(blt.m1.pos[i].Y, _pos.Y);
                if (IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.m1.pos[i]);
                    blt.m1.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }
            }

        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            IsOver = blt.IsOver;
        }
    }
}
