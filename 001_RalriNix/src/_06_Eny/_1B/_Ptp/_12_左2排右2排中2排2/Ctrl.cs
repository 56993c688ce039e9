/*
 * Drives a Blt that tracks six parallel arrays of bullet positions with matching storm flags. Init
 * must run before Draw, then Draw runs once per frame. On the first HP-zero frame, Draw cancels
 * bullets near the enemy into a storm; on every frame where the bomb defense field is active, it
 * cancels bullets near the player. It draws bullets until the HP-zero timers run out, and while
 * the enemy is alive it ends the pattern when the last position in the first array leaves the
 * screen.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using RalriNix;
using AldeRen;
using RalriNix._06_Eny._1B;
using RalriNix._04_PtpHlp_Blt;
using AldeRen;

namespace RalriNix._06_Eny._1B._Ptp._12_左2排右2排中2排2
{
    /// <summary>
    /// 子弹控制
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Created with the controller, so one Blt instance serves every Init cycle.
        /// </summary>
        Blt blt = new Blt();

        public Ctrl()
        {
        }

        /// <summary>
        /// BaseInit resets the shared storm state, and blt.Init gets 500 and 0.02f; both are needed
        /// before Draw.
        /// </summary>
        public void Init() {


            BaseInit();

            blt.Init(500, 0.02f);


        }//void Init() {

        public void Draw(Vector2 _enyPos, bool _isHp0) {

            if (IsOver) { return; }



            if (_isHp0) {
                #region HP == 0 && StormColl
                if (!storm.IsLoadPos) {

                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);

                    //StormBreakFlash
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;

                } else {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }



                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }


                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
                #endregion
            }//if (_isHp0) {
            else {
                Draw_NoHp0_IsLastOutScreen();
            }


            //183
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);








            // Bullets keep drawing after HP zero until the bullet timer reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { blt.Draw(_enyPos, _isHp0); }

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) { IsOver = true; }
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) { IsOver = true; }


        }//void Draw() {




        /// <summary>
        /// One index i walks all six arrays, so each must be at least as long as listPos_L1. Only
        /// listPos_L1[i] is checked for the 9999 mark, and that check gates all six. Each of the
        /// six bullets is cancelled separately, so one index can award up to six gems.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {

            if (blt == null) { return; }
            if (blt.listPos_L1 == null) { return; }

            for (int i = 0; i < blt.listPos_L1.Length; i++) {

                // An X of 9999 marks an unplaced position, so this index is skipped for all six
                // arrays.
                if (blt.listPos_L1[i].X == 9999) {

                } else {
                    // L1
                    distX = MathHelper.Distance(blt.listPos_L1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_L1[i].Y, _pos.Y);

                    // The flag test comes first, so a bullet already cancelled is neither added
                    // nor counted again.
                    if (!blt.IsStorm_L1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_L1[i]);
                        blt.IsStorm_L1[i] = true;
                        Game1.score.AddGem(1);
                    }

                    // L2
                    distX = MathHelper.Distance(blt.listPos_L2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_L2[i].Y, _pos.Y);

                    if (!blt.IsStorm_L2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_L2[i]);
                        blt.IsStorm_L2[i] = true;
                        Game1.score.AddGem(1);
                    }

                    // R1
                    distX = MathHelper.Distance(blt.listPos_R1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_R1[i].Y, _pos.Y);

                    if (!blt.IsStorm_R1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_R1[i]);
                        blt.IsStorm_R1[i] = true;
                        Game1.score.AddGem(1);
                    }

                    // R2
                    distX = MathHelper.Distance(blt.listPos_R2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_R2[i].Y, _pos.Y);

                    if (!blt.IsStorm_R2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_R2[i]);
                        blt.IsStorm_R2[i] = true;
                        Game1.score.AddGem(1);
                    }



                    // M1
                    distX = MathHelper.Distance(blt.listPos_M1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_M1[i].Y, _pos.Y);

                    if (!blt.IsStorm_M1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_M1[i]);
                        blt.IsStorm_M1[i] = true;
                        Game1.score.AddGem(1);
                    }


                    // M2
                    distX = MathHelper.Distance(blt.listPos_M2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.listPos_M2[i].Y, _pos.Y);

                    if (!blt.IsStorm_M2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPos_M2[i]);
                        blt.IsStorm_M2[i] = true;
                        Game1.score.AddGem(1);
                    }

                }

            }


        }//private void Draw_Hp0_StormColl(
        /// <summary>
        /// 最后一发，是否再屏幕外，且HP = 0
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen() {
            // Reads the last element without null or 9999 checks, so listPos_L1 must be allocated
            // and non-empty. IsOver takes the Chk500 result on every call.
            V2Temp = blt.listPos_L1[blt.listPos_L1.Length - 1];

            IsOver = ChkLastOutScreen.Chk500(V2Temp);

        }


    }
}//namespace RalriNix {
