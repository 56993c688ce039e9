/*
 * Drives the boss pattern of left and right bullet arrays held by an inner object of the same
 * name. Until the enemy's hp is zero, Draw ends the pattern from a check on the last left-array
 * slot. From then on it gathers nearby bullets into a storm, draws storm and fragments, and runs
 * two elapsed-time counters, and either counter reaching its limit sets IsOver. While a bomb's
 * defense field is active, bullets near the player are gathered into a separate list, one gem
 * each.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class _08_Braver发箭头 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because inside this class the bare name _08_Braver发箭头 means the class
        /// itself.
        /// </summary>
        RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._08_Braver发箭头 blt = new RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._08_Braver发箭头();
        public _08_Braver发箭头()
        {
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// The new modifier hides the BltBase member of the same name, so a call through a
        /// reference typed as BltBase runs the base version instead.
        /// </summary>
        public new void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if( IsOver )
            {/*到这里会停止绘制*/ return; }

            #region 与防御力场的碰撞问题(特别注意的是不管 背景 还没有加载)
            if (_isHp0)
            {
                #region 背景(调用背景的枚举)
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);

                    //火焰碎片
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }                    
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;/*飞船火焰运动控制*/
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;/*碎片计时*/
                }
                #endregion
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            #endregion

            #region 与防御力场的碰撞问题(注意放在最后)
            // Uses the player's position and Storm_Small rather than the enemy position, and runs
            // whether or not the hp is zero.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion

            #region 火焰绘制(与爆破结合在一起的)
            if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
                blt.Draw(_enyPos, _isHp0);
            #endregion

            #region 子弹继续绘制 + 结束判断
            /*这两个必须放在最后运算，在里面相加在IsHp0_BltDeadCount_Lmt[最大显示时间]，
            这是子弹自己的寿命，所以时间不能延长*/
            if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }
        /// <summary>
        /// Adds each live left or right bullet within _dist of _pos to _listP, flags it and awards
        /// one gem; flagged bullets are skipped on later calls, so each counts once. pBR is read
        /// with pBL's bounds, so both arrays must share one shape.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            #region 与防御力场的碰撞问题
            if (blt == null) return;
            if (blt.pBL == null) return;
            if (blt.pBR == null) return;

            for (int i = 0; i < blt.pBL.GetLength(0); i++)
            {
                for (int j = 0; j < blt.pBL.GetLength(1); j++)
                {
                    // An if rather than continue, because continue would also skip the right
                    // bullet at the same index.
                    if (blt.pBL[i, j].X != 9999)
                    {
                        distX = MathHelper.Distance(blt.pBL[i, j].X, _pos.X);
                        distY = MathHelper.Distance(blt.pBL[i, j].Y, _pos.Y);

                        if (!blt.IsStormL[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.pBL[i, j]);
                            blt.IsStormL[i, j] = true;
                            Game1.score.AddGem(1);
                        }
                    }

                    if (blt.pBR[i, j].X == 9999) continue;

                    distX = MathHelper.Distance(blt.pBR[i, j].X, _pos.X);
                    distY = MathHelper.Distance(blt.pBR[i, j].Y, _pos.Y);

                    if (!blt.IsStormR[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.pBR[i, j]);
                        blt.IsStormR[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Checks the last slot of pBL with Chk200 once it no longer holds 9999, and assigns the
        /// answer to IsOver.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.pBL == null) return;

            V2Temp = blt.pBL[blt.pBL.GetLength(0) - 1, blt.pBL.GetLength(1) - 1];
            if (V2Temp.X == 9999) return;

            IsOver = ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
