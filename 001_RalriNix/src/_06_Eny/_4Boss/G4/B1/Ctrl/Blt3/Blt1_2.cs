/*
 * Runs a bullet pattern kept in three parallel position arrays, Pos1 to Pos3, each with its own
 * IsStorm flag array. While _isHp0 is false, Draw checks the last Pos1 entry through IsLastChk and
 * draws the pattern. Once HP is zero, the first frame collects bullets within Storm_Big of _enyPos
 * into storm.StormPos. Later frames draw the storm and break effects until their timer reaches its
 * limit. The bullet timer separately stops pattern drawing. A bomb defense field collects bullets
 * near Braver.PReal into storm.BombPos, using the same flags.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt3
{
    public class Blt1_2 : BltBase, IBlt
    {
        //コントロール
        private Blt.Blt3.Blt2 blt = new Blt.Blt3.Blt2();
        public Blt1_2() { }
        /// <summary>
        /// Resets the inherited state through BaseInit, then the pattern through blt.Init.
        /// </summary>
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
                // StormPos is filled once, and breakFA receives that same list before IsLoadPos
                // blocks any refill.
                if (!storm.IsLoadPos)
                {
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
                // Both timers add TElps only while under their limit. With TElps 0.5 and a limit
                // of 2, the fourth HP-zero frame reaches 2: the pattern is skipped and IsOver is
                // set.
                if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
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
            //DefFL
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
         }
        //ストーム発生時の更新
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Nothing is collected unless all three position arrays exist.
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;
            // The bound is BNum, so Pos1 to Pos3 and IsStorm1 to IsStorm3 each need at least BNum
            // entries. Each j tests three slots, so one index can add up to three positions.
            for (int j = 0; j < blt.BNum; j++)
            {
                //HP0にした時、ストーム発動。
                //--1
                if (blt.Pos1[j].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos1[j].X, _pos.X); distY = MathHelper.Distance(blt.Pos1[j].Y, _pos.Y);
                    // The flag is tested before IsInStorm, so a bullet already taken by an earlier
                    // call is skipped.
                    if (!blt.IsStorm1[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                       _listP.Add(blt.Pos1[j]);
                       blt.IsStorm1[j] = true;
                    }
               }
                //--2
                if (blt.Pos2[j].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos2[j].X, _pos.X); distY = MathHelper.Distance(blt.Pos2[j].Y, _pos.Y);
                    if (!blt.IsStorm2[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[j]);
                        blt.IsStorm2[j] = true;
                    }    
                }
                //--3
                if (blt.Pos3[j].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos3[j].X, _pos.X); distY = MathHelper.Distance(blt.Pos3[j].Y, _pos.Y);
                    if (!blt.IsStorm3[j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[j]);
                        blt.IsStorm3[j] = true;
                    } 
                }
            }   
        }
        //弾消滅時の更新
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last Pos1 entry decides the check. Pos2 and Pos3 are not looked at here.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
