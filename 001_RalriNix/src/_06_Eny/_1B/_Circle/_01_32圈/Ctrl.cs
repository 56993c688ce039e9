/*
 * Handles one 32-bullet ring over the lifetime set up by BltBase. While the enemy is alive, the
 * ring ends once its last bullet goes off screen according to Chk3000. On the first HP-zero frame,
 * bullets within storm range of the enemy are swept into the storm list; then the storm and break
 * effects run until a counter reaches its limit. The player's bomb defense field sweeps nearby
 * bullets too. Every sweep runs ahead of blt.Draw, so swept bullets are skipped at once.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._01_32圈
{
    public class Ctrl : BltBase, IBlt
    {
        private Blt blt;
        private int tmpI, tmpJ;
        private float itvLmt = 12f;
        private int bgNum = 1;
        private float spdPrm = 270f;

        public Ctrl()
        {
            blt = new Blt(bgNum, itvLmt, spdPrm);
        }

        public void Init(float _spd)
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
                    // Only the first HP-zero frame sweeps; IsLoadPos then switches later frames to
                    // drawing the storm and break effects.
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

                // Both counters add TElps per HP-zero frame up to their limits. Hitting either
                // limit sets IsOver, which stops everything from the next call on.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // May run while the enemy lives; bullets caught here go into BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, base.storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Collects each bullet that is launched, not already swept and within storm range: its
        /// position goes into _listP, IsStorm marks it, and one gem is added. Marked bullets are
        /// skipped on later calls.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos == null) return;
            for (int i = 0; i < blt.Pos.GetLength(0); i++)
                for (int j = 0; j < blt.Pos.GetLength(1); j++)
                {
                    if (blt.Pos[i, j].X != 9999 && !blt.IsStorm[i, j])
                    {
                        distX = MathHelper.Distance(blt.Pos[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos[i, j].Y, _pos.Y);
                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos[i, j]);
                            blt.IsStorm[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }
                }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos == null) return;
            tmpI = blt.Pos.GetLength(0) - 1;
            tmpJ = blt.Pos.GetLength(1) - 1;
            // Waits until the last group has launched, then lets Chk3000 on its last bullet decide
            // IsOver.
            bool b2 = blt.Pos[tmpI, 0].X == 9999;
            if (!b2) IsOver = ChkLastOutScreen.Chk3000(blt.Pos[tmpI, tmpJ]);
        }
    }
}
