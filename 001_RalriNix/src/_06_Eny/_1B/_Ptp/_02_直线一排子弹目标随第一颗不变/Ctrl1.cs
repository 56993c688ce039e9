/*
 * Runs one enemy's single bullet group each frame. Draw first waits fDelayLmt seconds of summed
 * elapsed time. After that, a living enemy's pattern ends when the last bullet slot passes Chk150.
 * At zero HP, bullets near the enemy are turned once into storm positions and gems, then the storm
 * and breakFA effects play while two timers count up. Reaching either timer limit sets IsOver,
 * after which Draw returns at once. Call Init before each use to reset the base state, the delay
 * and the bullets.
 */
namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变
{
    //使用Blt_01处理

    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    //Attention 子弹属于哪个对象，自己管理
    public class Ctrl1 : BltBase, IBlt
    {

        const int BNum = 15;

        /// <summary>
        /// Reassigned from the last slot of blt.listBltMov on every alive-path check, so it never
        /// keeps a value between frames that matters.
        /// </summary>
        RalriNix._04_PtpHlp_Blt.BltMov002_001Way bltMov002_001Way;

        /// <summary>
        /// The only bullet group here; Draw, the storm scan and the end check all read its
        /// listBltMov array.
        /// </summary>
        Blt blt = new Blt(7, 0.02f, AldeRen.Spd.B450);

        //ofl 延时
        float fDelay = 0;
        /// <summary>
        /// The wait is counted in the units of MovTimeHlp.TElps, added once per Draw call.
        /// </summary>
        float fDelayLmt = 0.5f;

        public Ctrl1()
        {
        }

        public void Init()
        {
            BaseInit();
            // Without this reset, a reused controller would keep its old fDelay and skip the
            // opening wait.
            fDelay = 0;
            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            if (IsOver) return;

            // The early return also holds back the zero-HP handling, so nothing is collected or
            // drawn until the wait is over.
            if (fDelay < fDelayLmt)
            {
                fDelay += AldeRen.MovTimeHlp.TElps;
                return;
            }

            if (_isHp0)
            {
                //006 风暴开启，碰撞特效
                if (!storm.IsLoadPos)
                {
                    //细节：仇恨是一区块，随机炸开点,2015/8/30注释：和长度无关，profe需要修改；以前这个宽度还不为0，似乎目上减轻密度
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    //2015/9/1 指：传储参数
                    breakFA.ListPos = storm.StormPos;
                    // Setting the flag makes the enemy-centred collection run only on the first
                    // zero-HP frame, so storm positions are not added again on later frames.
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
                // Both timers advance only on the zero-HP path, so a living enemy never ends
                // through them.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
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
                //004 子弹最后一个发射，宣布over
                Draw_NoHp0_IsLastOutScreen();
            }

            //注释：子弹打在玩家盾下的过程
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            //001 子弹打退时间，注释：子弹打退会有一小段特效，发出子弹UI会有点打顿
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {

                // Bullets keep being drawn after death until the bullet timer reaches its limit,
                // and _isHp0 is passed on to them.
                blt.Draw(_enyPos, _isHp0);

            }

            //001 将子弹打到风暴特效也结束
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                // Whichever timer reaches its limit first ends the pattern.
                IsOver = true;
            }

            //006 将风暴打完也结束
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }

        }

        /// <summary>
        /// Checks every non-null bullet against _pos using per-axis distances and IsInStorm with
        /// radius _dist. A bullet that passes adds its position to _listP and one gem, and its
        /// IsStorm flag stops it from being counted again. Draw calls this with the enemy position
        /// on death and with the player position while the defense field is active.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt.listBltMov.Length; i++)
            {
                //Attention 注释：必要的碰撞条件
                if (blt.listBltMov[i] != null)
                {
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
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            // The last array slot is used as the end marker. While it is null, IsOver is left as
            // it was.
            bltMov002_001Way = blt.listBltMov[blt.listBltMov.Length - 1];
            if (bltMov002_001Way != null)
            {
                V2Temp = bltMov002_001Way.RealPos;
                IsOver = AldeRen.ChkLastOutScreen.Chk150(V2Temp);
            }
        }
    }
}
