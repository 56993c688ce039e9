/*
 * Runs a single Blt from the _1B._Ptp namespace, built with 40, 0.02f and AldeRen.Spd.B350,
 * through the shared boss Draw flow. While alive, the pattern ends on an off-screen test; once HP
 * is zero, it makes a one-time storm collection and advances two death timers; bomb collection
 * runs around the player. Each bullet sits in listBltMov, is read through RealPos and is matched
 * to IsStorm by the same index.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt3;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt4 : BltBase, IBlt
    {
        /// <summary>
        /// The type is written with its full namespace because inside Fight.Ctrl the simple name
        /// Blt resolves to the Fight.Blt namespace.
        /// </summary>
        public RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Blt blt = new RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Blt(40, 0.02f, AldeRen.Spd.B350);

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// On a zero-HP frame, the enemy-centred collection runs only on that first frame; later
        /// frames just animate storm and breakFA while the storm timer runs.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                #region storm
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
                #endregion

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

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Null slots and slots whose RealPos.X equals 9999f are skipped. IsStorm is indexed by the
        /// same i, so it must hold at least listBltMov.Length flags. A hit is recorded once,
        /// flagged and worth one gem.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBltMov == null) return;

            for (int i = 0; i < blt.listBltMov.Length; i++)
                if (blt.listBltMov[i] != null)
                    if (blt.listBltMov[i].RealPos.X != 9999f)
                    {
                        #region substance
                        distX = MathHelper.Distance(blt.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt.listBltMov[i].RealPos.Y, _pos.Y);
                        if (!blt.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.listBltMov[i].RealPos);
                            blt.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                        #endregion substance
                    }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The last slot is the marker; while it is null, IsOver stays unchanged, so the
            // pattern cannot end before that bullet exists. Chk50 then decides the end.
            if (blt.listBltMov[blt.listBltMov.Length - 1] != null)
            {
                V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos;
                IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }
}
