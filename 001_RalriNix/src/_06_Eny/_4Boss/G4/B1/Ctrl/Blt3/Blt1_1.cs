/*
 * Runs one bullet pattern whose positions sit in a two-dimensional grid, and decides each frame
 * whether to draw it, pull bullets into storm lists, or end. While _isHp0 is false, Draw checks
 * the last grid cell through IsLastChk and draws the pattern. From the first HP-zero frame it
 * collects bullets near _enyPos into storm.StormPos once, then draws the storm and break effects
 * while two timers run. A bomb defense field can also collect bullets near Braver.PReal into
 * storm.BombPos.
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
    public class Blt1_1 : BltBase, IBlt
    {
        //コントロール
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.Blt1 blt = new RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.Blt1();
        public Blt1_1() { }
        /// <summary>
        /// BaseInit runs before blt.Init, so the inherited storm, break and timer state is reset
        /// together with the pattern.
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
                // The first HP-zero frame only gathers bullets within Storm_Big of _enyPos and
                // hands that same list to breakFA. The effects are drawn from the next frame on.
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
                // Each timer grows by TElps only while it is under its limit, so it stops at the
                // first value at or past that limit. For example, with TElps 0.5 and a limit of 2,
                // the bullet timer reads 0.5, 1, 1.5 and 2 over four frames. The pattern draws on
                // the first three, and IsOver is set on the fourth.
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
                // While HP remains, neither timer advances.
                Draw_NoHp0_IsLastOutScreen();
            }
            //DefFL
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            //Blt3
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
         }
        //ストーム発生時の更新
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Visits every grid cell and skips any whose X is 9999. A cell that passes IsInStorm
            // is added to _listP and flagged in IsStorm, so neither the HP-zero storm nor a later
            // bomb field adds it again.
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            for (int j = 0; j < blt.V2Pos.GetLength(0); j++)
            {
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                {
                    if (blt.V2Pos[j, i].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.V2Pos[j, i].X, _pos.X); distY = MathHelper.Distance(blt.V2Pos[j, i].Y, _pos.Y);
                        if (!blt.IsStorm[j, i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.V2Pos[j, i]);
                            blt.IsStorm[j, i] = true;
                        }
                    }
                }
            }   
        }
        //弾消滅時の更新
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;
            // For a 3 by 5 grid this reads V2Pos[2, 4], the last row and last column.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
