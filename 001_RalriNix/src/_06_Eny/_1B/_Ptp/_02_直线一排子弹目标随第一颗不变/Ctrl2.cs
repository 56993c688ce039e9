/*
 * Ctrl2 runs one Blt2 row of enemy bullets each frame and turns those bullets into gems on enemy
 * death or during the player's bomb defense field. While the enemy lives, Draw checks whether the
 * last bullet has left the screen. Once hp is 0, the first frame collects bullets near the enemy.
 * Later frames draw the storm and breakFA effects while two death timers count up, and either
 * timer reaching its limit ends the pattern. Init(speed) has to run before Draw, because Blt2.Init
 * creates the listBltMov array that Draw_NoHp0_IsLastOutScreen indexes.
 */
namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变
{
    //使用Blt_01处理

    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    //Attention 子弹属于哪个对象，自己管理
    public class Ctrl2 : BltBase, IBlt
    {
        /// <summary>
        /// Created with the arguments 10 and 0.7.
        /// </summary>
        Blt2 blt = new Blt2(10,0.7f);

        public Ctrl2()
        {
        }

        /// <summary>
        /// The speed is given per Init, so the same controller can be reused with a different
        /// bullet speed.
        /// </summary>
        public void Init(float _spd)
        {
            BaseInit();
            // Blt2.Init clears its timer, IsStorm flags and locked target, then creates an empty
            // bullet array fired at this speed.
            blt.Init(_spd);
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            if (IsOver) return;

            if (_isHp0)
            {
                //006 风暴开启，碰撞特效
                if (!storm.IsLoadPos)
                {
                    //细节：仇恨是一区块，随机炸开点,2015/8/30注释：和长度无关，profe需要修改；以前这个宽度还不为0，似乎目上减轻密度
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    //2015/9/1 指：传储参数
                    breakFA.ListPos = storm.StormPos;
                    // With this flag set, later frames take the else branch, so each bullet is
                    // collected at most once per death.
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
                    // Each timer stops growing at its limit, and the checks further down end the
                    // pattern when either one gets there.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;

                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                //004 子弹最后一个发射，宣布over
                Draw_NoHp0_IsLastOutScreen();
            }

            //注释：子弹打在玩家盾下的过程
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            //001 子弹打退时间，注释：子弹打退会有一小段特效，发出子弹UI会有点打顿
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            //001 将子弹打到风暴特效也结束
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                IsOver = true;
            }

            //006 将风暴打完也结束
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }

        }

        /// <summary>
        /// A bullet is collected only if it exists, its X is not the 9999 placeholder, it is not
        /// already flagged, and it lies within _dist of _pos. The IsStorm flag also stops Blt2 from
        /// drawing that bullet.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt.listBltMov.Length; i++)
            {
                //Attention 注释：必要的爆炸条件
                if (blt.listBltMov[i] != null)
                    if (blt.listBltMov[i].RealPos.X != 9999)
                    {
                        distX = MathHelper.Distance(blt.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt.listBltMov[i].RealPos.Y, _pos.Y);

                        if (!blt.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.listBltMov[i].RealPos);
                            //防止重复收集
                            blt.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last slot is tested, so the pattern cannot end this way until that bullet
            // is created.
            if (blt.listBltMov[blt.listBltMov.Length - 1] != null)
            {
                // The check's result is assigned rather than only set, so IsOver stays false until
                // the last bullet passes Chk50.
                V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos;
                // The Chk50 threshold is smaller than the Chk150 and Chk200 checks used by the
                // other controllers.
                IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }

}
