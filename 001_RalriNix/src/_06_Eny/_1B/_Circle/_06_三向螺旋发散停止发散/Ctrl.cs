/*
 * Runs the three-armed spiral held in blt and decides when it is finished. While the emitter
 * lives, Draw ends the pattern once the last arm-one bullet fails Chk300. After the HP flag is
 * set, Draw first turns nearby bullets into storm points, then plays the storm and break effects
 * until the inherited death counters reach their limits. Init must run first, because it resets
 * the base state and allocates the bullet arrays.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._06_三向螺旋发散停止发散
{
    public class Ctrl : BltBase, IBlt
    {
        #region 小弹连发
        //小弹连发
        private Blt blt = new Blt();
        #endregion

        public Ctrl()
        {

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
                //载入弹幕位置
                if (storm.IsLoadPos == false) { Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos); breakFA.ListPos = storm.StormPos; storm.IsLoadPos = true; }
                else { if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); } }

                //isHp0_BltDeadCount和isHp0_StormDeadCount 都代表着发射暴雨的时间，倒计时结束就不发暴雨
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += MovTimeHlp.TElps; }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += MovTimeHlp.TElps; }
            }
            else
            {
                // IsOver is reassigned from the check on every frame rather than only set once.
                Draw_NoHp0_IsLastOutScreen();
            }


            //绘制出生点在防御区情况下的弹幕爆炸
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Bullets stop moving and drawing once the bullet death counter reaches its limit, and
            // that same condition ends the pattern below.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            //OverCondition
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            // Only Pos1 is tested for the unspawned marker. Blt spawns all three arms of an index
            // in one call, so a spawned Pos1[i] means Pos2[i] and Pos3[i] are spawned too.
            for (int i = 0; i < blt.Pos1.Length; i++)
            {
                var v2Temp = blt.Pos1[i];
                if (v2Temp.X != 9999.0f)
                {
                    distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X); distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                    // The IsStorm check stops a bullet from being added twice or scoring a second
                    // gem; setting the flag also stops Blt from moving and drawing it.
                    if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos1[i]); blt.IsStorm1[i] = true; Game1.score.AddGem(1); }

                    distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X); distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                    if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos2[i]); blt.IsStorm2[i] = true; Game1.score.AddGem(1); }

                    distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X); distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                    if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt.Pos3[i]); blt.IsStorm3[i] = true; Game1.score.AddGem(1); }
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;

            // The last arm-one index is released last, so its position decides when the pattern is
            // over.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsOver = ChkLastOutScreen.Chk300(V2Temp);
        }
    }
}
