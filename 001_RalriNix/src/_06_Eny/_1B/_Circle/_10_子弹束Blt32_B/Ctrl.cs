#region using
//*******************************************************
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
//*******************************************************
#endregion
namespace RalriNix._06_Eny._1B._Circle._10_子弹束Blt32_B
{
    //*******************************************************
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// This Ctrl reaches into blt.bltB, whose entries each carry a Pos grid and an IsStorm
        /// grid, and treats X == 9999 as the unspawned mark.
        /// </summary>
        Blt blt = new Blt();
        public Ctrl()
        {
        }//method

        //------------------------------------------------------
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        //------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            //------------------------------
            if (_isHp0)
            {
                // On the first zero-HP frame, bullets within Game1.Storm_Small of the enemy go
                // into storm.StormPos and on to breakFA. IsLoadPos makes this happen once.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                  
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // After the sweep, the storm and breakFA are drawn until the storm counter
                    // reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                //----------------------------------
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // Counters advance only in the zero-HP phase. Reaching either limit sets
                    // IsOver at the bottom of Draw.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy is alive, the end of the pattern is judged from every entry of
                // bltB.
                Draw_NoHp0_IsLastOutScreen();
            }
            //-------------------------------------------
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            //------------------------------
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            //---------------C.LmtMap---------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Turns every spawned bullet within _dist of _pos into a gem. Each one is added to _listP,
        /// flagged so it stops moving and drawing, and scores one gem. A bullet already collected is
        /// skipped on later calls.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            // Without the bltB array there is nothing to sweep.
            if (blt.bltB == null)return;

            for (int j = 0; j < blt.bltB.Length; j++)
            {
                // Null entries of bltB are skipped.
                if (blt.bltB[j]!=null)
                {
                    // Grid sizes are read per entry, so entries can differ in shape.
                    for (int ii = 0; ii < blt.bltB[j].Pos.GetLength(0); ii++)
                    {
                        for (int i = 0; i < blt.bltB[j].Pos.GetLength(1); i++)
                        {
                            if (blt.bltB[j].Pos[ii, i].X != 9999f && !blt.bltB[j].IsStorm[ii, i])
                            {
                                distX = MathHelper.Distance(blt.bltB[j].Pos[ii, i].X, _pos.X);
                                distY = MathHelper.Distance(blt.bltB[j].Pos[ii, i].Y, _pos.Y);
                                if (IsOutScr.IsInStorm(distX, distY, _dist))
                                {
                                    _listP.Add(blt.bltB[j].Pos[ii, i]);
                                    blt.bltB[j].IsStorm[ii, i] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
                        }
                    }
                }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt != null)
                if (blt.bltB != null)
                {
                    // Starts true and turns false as soon as any entry fails, so the pattern ends
                    // only when every entry's last cell passes Chk200. With an empty bltB the loop
                    // does not run, and IsOver becomes true.
                    bool allOut = true;
                    for (int j = 0; j < blt.bltB.Length; j++)
                    {
                        // The last cell, [rows-1, cols-1], stands for its whole entry. If it is
                        // still at X 9999, Chk200 judges that value.
                        V2Temp=blt.bltB[j].Pos[blt.bltB[j].Pos.GetLength(0) - 1, blt.bltB[j].Pos.GetLength(1) - 1];
                        {
                            if (!ChkLastOutScreen.Chk200(V2Temp)) allOut = false;
                        }
                    }
                    // IsOver is rewritten on every alive frame from the combined result.
                    IsOver = allOut;
                }
        }
    }//class
    //*******************************************************
}//namespace
