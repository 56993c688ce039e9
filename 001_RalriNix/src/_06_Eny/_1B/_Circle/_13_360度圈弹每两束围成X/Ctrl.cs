/*
 * Controls the crossing ring pattern held in blt. While the emitter lives, it ends the pattern
 * once the last cell's bullet fails Chk150. After the HP flag is set, it turns nearby bullets into
 * storm points and plays the storm and break effects until the inherited counters reach their
 * limits. Init(_spd) resets the base state and passes the travel speed on to the bullets.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._13_360度圈弹每两束围成X
{
    public class Ctrl : BltBase, IBlt
    {
        public Blt blt = new Blt();

        public Ctrl()
        {
        }

        public void Init(float _spd)
        {
            BaseInit();
            blt.Init(_spd);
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
                Draw_NoHp0_IsLastOutScreen();
            }


            //绘制出生点在防御区情况下的弹幕爆炸
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Bullets are updated only until the bullet death counter reaches its limit, and that
            // same condition ends the pattern below.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            //OverCondition
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.ListPtpHlp1 == null) return;

            for (int j = 0; j < blt.ListPtpHlp1.GetLength(0); j++)
            {
                // Only the first bullet of each pair is measured. Marking IsStorm1 removes its
                // partner as well, because Blt gates both bullets on that flag, so one gem is
                // scored per pair.
                for (int i = 0; i < blt.ListPtpHlp1.GetLength(1); i++)
                    if (blt.ListPtpHlp1[j, i] != null)
                        if (blt.ListPtpHlp1[j, i].RealPos.X != 9999.0f)
                        {
                            distX = MathHelper.Distance(blt.ListPtpHlp1[j, i].RealPos.X, _pos.X); distY = MathHelper.Distance(blt.ListPtpHlp1[j, i].RealPos.Y, _pos.Y);
                            if (!blt.IsStorm1[j, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.ListPtpHlp1[j, i].RealPos);
                                blt.IsStorm1[j, i] = true;
                                Game1.score.AddGem(1);
                            }
                        }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Cell [8, 23] is built last, so the pattern can only end after every wave has been
            // created. This check only ever sets IsOver to true and never clears it.
            if (blt.ListPtpHlp1[blt.ListPtpHlp1.GetLength(0) - 1, blt.ListPtpHlp1.GetLength(1) - 1] != null)
            {
                V2Temp = blt.ListPtpHlp1[blt.ListPtpHlp1.GetLength(0) - 1, blt.ListPtpHlp1.GetLength(1) - 1].RealPos;
                if (V2Temp.X != 9999.0f) if (IsOutScr.Chk150(V2Temp)) IsOver = true;
            }
        }
    }
}
