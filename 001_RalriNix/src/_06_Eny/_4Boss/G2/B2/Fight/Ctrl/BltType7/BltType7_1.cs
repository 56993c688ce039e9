/*
 * Controls one boss bullet pattern built from six modules, advanced by one Draw call per frame. In
 * the live phase, IsOver follows the Chk350 result for the last bullet of m1. When the boss's HP
 * hits zero, one scan around the boss captures nearby bullets into storm.StormPos. storm and
 * breakFA draw that list until the storm timer ends, while the pattern keeps drawing until the
 * bullet timer ends. The bomb defense field reuses the scan around the player, filling
 * storm.BombPos. The IsStorm flags ensure that each bullet is captured and rewarded with a gem
 * only once.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType7
{
    /// <summary>
    /// 棱型藏冰道1: 調整有無
    /// </summary>
    public class BltType7_1 : BltBase, IBlt
    {

        /// <summary>
        /// Pattern owned by this controller; its six modules supply the positions and IsStorm flags
        /// used by the scan.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7.BltType7_1 blt;
    

        public BltType7_1()
        {
            blt = new RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7.BltType7_1();
        }

        /// <summary>
        /// BaseInit clears the shared counters and flags first; blt.Init then resets the pattern.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// Must be called every frame; once IsOver is set the method does nothing until Init runs
        /// again.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver)
                return;


            if (_isHp0)
            {
                // The scan around the boss runs only on the first death-phase frame because
                // IsLoadPos is set straight after it.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2,
                        storm.StormPos);

                    // breakFA is handed the same list as storm.StormPos, so both effects use the
                    // captured positions.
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

                // Counters advance by TElps only while below their limits; the checks at the end
                // of Draw then end the controller.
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
                // While the boss lives, IsOver is recomputed each frame from the last bullet of
                // m1, so the pattern can finish early.
                Draw_NoHp0_IsLastOutScreen();
            }

            //#########################################################
            // 颱風防禦力場
            //#########################################################
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small,
                       storm.BombPos);


            // Bullets stay visible in the death phase until the bullet timer reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;

        }



        /// <summary>
        /// 颱風計120顆,進入 -350~350 + Dist的範圍才畫
        /// 看起來很大
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_dist"></param>
        /// <param name="_listP">要求傳出否進入畫面的Pos</param>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {

            // If the pattern or any of the first three arrays is missing, the scan returns without
            // capturing anything.
            if (blt == null)
                return;

            if (blt.m1.Pos == null)
                return;

            if (blt.m2.Pos == null)
                return;

            if (blt.m3.Pos == null)
                return;

            // Each index i is tested in all six modules, so every module array needs at least
            // m1.Pos.Length entries.
            for (int i = 0; i < blt.m1.Pos.Length; i++)
            {
                Draw_Hp0_StormColl_Sub(i, blt.m1, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(i, blt.m2, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(i, blt.m3, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(i, blt.m4, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(i, blt.m5, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub(i, blt.m6, _pos, _dist, ref _listP);
            }

        }

        /// <summary>
        /// Adds bullet i of module _m to _listP and awards one gem when it is within range of _pos
        /// and not yet captured.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(int i, RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7.BltType7_1.Module _m, Vector2 _pos, float _dist, ref List<Vector2> _listP)
        {
            //多減一個就會搜尋不到了....
            if (_m.Pos[i].X == 9999f)
                return;

            /*看他在768*1366*1.5*1.5內是否有塞到這範圍,
            有=>這一顆會有碰撞 */

            distX = MathHelper.Distance(_m.Pos[i].X, _pos.X);
            // For a bullet at (300, 120) against a centre at (250, 200), distX is 50 and distY is
            // 80; IsInStorm decides from these and _dist.
            distY = MathHelper.Distance(_m.Pos[i].Y, _pos.Y);

            if (!_m.IsStorm[i] && IsOutScr.IsInStorm(distX,
                distY, _dist))
            {
                //add這個Pos;
                _listP.Add(_m.Pos[i]);
                // The flag stops the same bullet from being captured or scored again on later
                // scans, whether from the death phase or the bomb field.
                _m.IsStorm[i] = true;
                Game1.score.AddGem(1);
            }
        }


        /// <summary>
        /// Reads the last element of m1.Pos, so that bullet alone decides when the live phase ends.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.m1 == null)
                return;

            if (blt.m1.Pos == null)
                return;

            V2Temp = blt.m1.Pos[blt.m1.Pos.Length - 1];
            IsOver = ChkLastOutScreen.Chk350(V2Temp);

        }
    }
}
