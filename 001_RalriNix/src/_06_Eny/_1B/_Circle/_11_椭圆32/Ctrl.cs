/*
 * Drives the 32-bullet ring pattern for one enemy and ends it through IsOver. While _isHp0 is
 * false, the rings advance and IsOver is reassigned every call from ChkLastOutScreen.Chk50. Once
 * _isHp0 is true, the first call collects bullets near the enemy as storm points and adds a gem
 * for each. Later calls draw the storm and breakFA while two timers climb. The rings keep moving
 * until the bullet timer reaches its limit, and reaching either limit ends the pattern.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._11_椭圆32
{
    public class Ctrl : BltBase, IBlt
    {

        #region 构造

        public Ctrl()
        {
        }

        #endregion


        private Blt blt = new Blt();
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
                // Collection runs once, on the first call with _isHp0 true. It freezes the caught
                // bullets before blt.Draw below, so they drop out of drawing and collision in the
                // same frame.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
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
                    // The two timers advance independently, and each stops at its own limit.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }


                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }

            }
            else
            {
                // This runs before blt.Draw, so the check sees positions from the previous call.
                Draw_NoHp0_IsLastOutScreen();
            }


            // While the player's defense field is active, unfrozen bullets near the player are
            // also frozen and counted, and their positions go to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);





            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;


        }


        /// <summary>
        /// Converts placed bullets within range into gems. Frozen bullets are skipped, so each is
        /// added once.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {

            if (blt == null) return;
            if (blt.P == null) return;

            


            for (int i = 0; i < blt.P.GetLength(0); i++)
                for (int j = 0; j < blt.P.GetLength(1); j++)
                {
                    // An X of 9999 marks a slot no ring has placed yet, so unplaced bullets are
                    // never collected.
                    if (blt.P[i, j].X != 9999 && !blt.IsStorm[i, j])
                    {
                        // These are per-axis absolute distances, and IsOutScr.IsInStorm decides
                        // from them and _dist whether the bullet is caught.
                        distX = MathHelper.Distance(blt.P[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.P[i, j].Y, _pos.Y);

                        if (IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.P[i, j]);
                            blt.IsStorm[i, j] = true;
                            Game1.score.AddGem(1);
                        }


                    }
                }


        }



        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Reads the slot at the highest group and bullet index of blt.P.
            V2Temp = blt.P[blt.P.GetLength(0) - 1, blt.P.GetLength(1) - 1];

            IsOver = ChkLastOutScreen.Chk50(V2Temp);

        }



    }

}
