/*
 * Runs the 64-bullet interleaved ring pattern for one enemy and decides when it ends through
 * IsOver. While _isHp0 is false, the rings advance and IsOver is reassigned every call from
 * ChkLastOutScreen.Chk150 on one bullet slot. On the first call with _isHp0 true, nearby bullets
 * become storm points and gems once. After that the storm and breakFA draw while two timers climb.
 * The rings keep moving until the bullet timer hits its limit, and reaching either limit ends the
 * pattern.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._11_椭圆64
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
                // This runs once per death: the collected list goes to breakFA, and IsLoadPos
                // blocks a second pass, so gems are not added again.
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


                // The two timers advance independently, and each stops at its own limit.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;



                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;



            }
            else
            {
                // This runs before blt.Draw, so the check sees positions from the previous call.
                Draw_NoHp0_IsLastOutScreen();
            }


            // During the player's defense field, unfrozen bullets near the player are frozen and
            // counted into storm.BombPos. This happens before blt.Draw, so those bullets are
            // skipped this frame.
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
        /// Turns every placed bullet within _dist of _pos into a gem: records its position, freezes
        /// it and adds one gem each. A bullet already frozen is skipped, so it is counted once.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {

            if (blt == null) return;
            if (blt.P == null) return;

            


            for (int i = 0; i < blt.P.GetLength(0); i++)
                for (int j = 0; j < blt.P.GetLength(1); j++)
                {
                    // Slots with an X of 9999 were never placed, and this includes every slot left
                    // out by the parity rule in Blt.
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

            IsOver = ChkLastOutScreen.Chk150(V2Temp);

        }



    }

}
