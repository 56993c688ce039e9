/*
 * Drives a Blt holding three BltL and three BltR chasing bullets, each with a trail, through the
 * same lifetime as the ring controllers, using counters and effects from BltBase. While the enemy
 * has HP, the pattern ends when bltR3's head is judged off screen. On the first HP-zero frame
 * every head and trail point near the enemy is swept into the storm list, and the storm and break
 * effects then play until a counter reaches its limit. A player bomb's defense field sweeps points
 * near the player into BombPos on each frame it is active. Sweeps run before blt.Draw, so swept
 * points are hidden in the same frame.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时
{
    public class Ctrl : BltBase, IBlt
    {
        private Blt blt;

        public Ctrl()
        {
            blt = new Blt();
        }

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
                    // The sweep happens only on the first HP-zero frame. StormPos is then handed
                    // to breakFA, and IsLoadPos keeps both steps from repeating.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw(); breakFA.Draw();
                    }
                }
                // Both counters advance by TElps per HP-zero frame and stop at their limits;
                // reaching either limit sets IsOver below.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // Runs on frames where IsBeginDefenseField reports true for the bomb state, even while
            // the enemy lives. Swept points go to BombPos, not StormPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, base.storm.BombPos);

            //先決定結果 再畫圖
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Sweeps the six bullets in a fixed order, the three L ones first. All of them share
        /// _listP, so points land in the list in that order.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;

            Draw_Hp0_StormColl_L(_pos, _dist, _listP, ref blt.bltL1);
            Draw_Hp0_StormColl_L(_pos, _dist, _listP, ref blt.bltL2);
            Draw_Hp0_StormColl_L(_pos, _dist, _listP, ref blt.bltL3);

            Draw_Hp0_StormColl_R(_pos, _dist, _listP, ref blt.bltR1);
            Draw_Hp0_StormColl_R(_pos, _dist, _listP, ref blt.bltR2);
            Draw_Hp0_StormColl_R(_pos, _dist, _listP, ref blt.bltR3);
        }

        /// <summary>
        /// Marks the head and each trail point within _dist of _pos as swept and awards one gem for
        /// each. Points already marked are skipped, so a point is counted once.
        /// </summary>
        private void Draw_Hp0_StormColl_L(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP, ref BltL _b)
        {
            //有中心點
            if (_b.Pos.X != 9999 && !_b.IsStorm)
            {
                distX = MathHelper.Distance(_b.Pos.X, _pos.X);
                distY = MathHelper.Distance(_b.Pos.Y, _pos.Y);
                // IsInStorm gets the separate X and Y gaps rather than a combined distance.
                if (IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_b.Pos);
                    _b.IsStorm = true;
                    Game1.score.AddGem(1);
                }
            }

            //有尾圈圈
            if (_b.ListPosOther != null)
            {
                for (int i = 0; i < _b.ListPosOther.Count; i++)
                    if (_b.ListPosOther[i].X != 9999 && !_b.IsStorm2[i])
                    {
                        distX = MathHelper.Distance(_b.ListPosOther[i].X, _pos.X);
                        distY = MathHelper.Distance(_b.ListPosOther[i].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(_b.ListPosOther[i]);
                            _b.IsStorm2[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }
        /// <summary>
        /// Same sweep as the L version, but for a BltR: a head or trail point that is neither
        /// marked nor at the 9999 marker goes into _listP, is marked, and earns one gem.
        /// </summary>
        private void Draw_Hp0_StormColl_R(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP, ref BltR _b)
        {
            //有中心點
            if (_b.Pos.X != 9999 && !_b.IsStorm)
            {
                distX = MathHelper.Distance(_b.Pos.X, _pos.X);
                distY = MathHelper.Distance(_b.Pos.Y, _pos.Y);
                if (IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_b.Pos);
                    _b.IsStorm = true;
                    Game1.score.AddGem(1);
                }
            }

            //有尾圈圈
            if (_b.ListPosOther != null)
            {
                // All ten trail entries are scanned. Their flags live in IsStorm2, which BltR
                // shifts along with the positions, so a swept point stays marked as it moves down
                // the trail.
                for (int i = 0; i < _b.ListPosOther.Count; i++)
                    if (_b.ListPosOther[i].X != 9999 && !_b.IsStorm2[i])
                    {
                        distX = MathHelper.Distance(_b.ListPosOther[i].X, _pos.X);
                        distY = MathHelper.Distance(_b.ListPosOther[i].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(_b.ListPosOther[i]);
                            _b.IsStorm2[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }

        /// <summary>
        /// Only bltR3's head is tested. While it is missing or not yet placed (X of 9999), IsOver
        /// is left unchanged; after that it takes Chk300's result directly.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.bltR3 == null) return;
            if (blt.bltR3.Pos.X == 9999) return;
            IsOver = ChkLastOutScreen.Chk300(blt.bltR3.Pos);
        }
    }
}
