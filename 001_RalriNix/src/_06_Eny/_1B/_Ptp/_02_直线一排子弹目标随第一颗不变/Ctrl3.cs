/*
 * Runs one enemy's pattern of four chained bullet groups of seven. Unlike Ctrl1, Draw has no
 * opening wait. Each later group is drawn in a frame only when the previous group's last slot is
 * non-null, its X is not 9999, and that link's OTT returns true from Update. Zero-HP collection
 * scans all four groups at once with the Storm_Big2 radius. Two timers end the pattern, as in
 * Ctrl1. While the enemy is alive, the pattern ends only when blt4's last bullet passes Chk150.
 */
namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变
{
    //使用Blt_01处理

    using Microsoft.Xna.Framework;
    using System.Collections.Generic;

    //Attention 子弹属于哪个对象，自己管理
    public class Ctrl3 : BltBase, IBlt
    {

        /// <summary>
        /// All three OTT gates are built with this same parameter.
        /// </summary>
        const float ottPrm = 0.35f;
        const int bltNum = 7;

        /// <summary>
        /// All four groups share bltNum, itvSmall and speed B450. They are built once in the
        /// constructor, and Init only resets them.
        /// </summary>
        public Blt blt1;
        public Blt blt2;
        public Blt blt3;
        public Blt blt4;

        const float itvSmall = 0.02f;


        /// <summary>
        /// There is one gate per link: ott1 gates blt2, ott2 gates blt3, and ott3 gates blt4. blt1
        /// is not gated.
        /// </summary>
        AldeRen.OTT ott1 = new AldeRen.OTT(ottPrm);
        AldeRen.OTT ott2 = new AldeRen.OTT(ottPrm);
        AldeRen.OTT ott3 = new AldeRen.OTT(ottPrm);

        public Ctrl3()
        {
            blt1 = new Blt(bltNum, itvSmall, AldeRen.Spd.B450);
            blt2 = new Blt(bltNum, itvSmall, AldeRen.Spd.B450);
            blt3 = new Blt(bltNum, itvSmall, AldeRen.Spd.B450);
            blt4 = new Blt(bltNum, itvSmall, AldeRen.Spd.B450);
        }

        /// <summary>
        /// Every group and every gate must be reset here. A group or gate that is skipped would
        /// carry its old state into the next run.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt1.Init();
            ott1.Init();
            blt2.Init();
            ott2.Init();
            blt3.Init();
            ott3.Init();
            blt4.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {

            if (IsOver) return;

            // The enemy-centred storm uses Storm_Big2, while the defense-field scan below uses
            // Storm_Small.
            if (_isHp0)
            {
                //006 风暴开启，碰撞特效
                if (!storm.IsLoadPos)
                {
                    //细节：仇恨是一区块，随机炸开点,2015/8/30注释：和长度无关，profe需要修改；以前这个宽度还不为0，似乎目上减轻密度
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    //2015/9/1 指：传储参数
                    breakFA.ListPos = storm.StormPos;
                    // This makes the four-group collection run only once per death, so storm
                    // positions are not duplicated.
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
                // As in Ctrl1, these timers only advance after death.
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

                // blt1 is drawn in every frame while the bullet timer is under its limit. The
                // other groups depend on the checks that follow.
                blt1.Draw(_enyPos, _isHp0);
                // The checks are nested, so ott1.Update is only called when blt1's last slot is
                // non-null and its X is not 9999. The gate does not advance before that. If Update
                // returns false, blt2 is not drawn in that frame.
                if (blt1.listBltMov[blt1.listBltMov.Length - 1] != null)
                    if (blt1.listBltMov[blt1.listBltMov.Length - 1].RealPos.X != 9999)
                        if (ott1.Update(Cfg.ItvPlus))
                            blt2.Draw(_enyPos, _isHp0);

                // blt2's last slot is checked in every frame, even in a frame where blt2 itself
                // was not drawn above.
                if (blt2.listBltMov[blt2.listBltMov.Length - 1] != null)
                    if (blt2.listBltMov[blt2.listBltMov.Length - 1].RealPos.X != 9999)
                        if (ott2.Update(Cfg.ItvPlus))
                            blt3.Draw(_enyPos, _isHp0);

                if (blt3.listBltMov[blt3.listBltMov.Length - 1] != null)
                    if (blt3.listBltMov[blt3.listBltMov.Length - 1].RealPos.X != 9999)
                        if (ott3.Update(Cfg.ItvPlus))
                            blt4.Draw(_enyPos, _isHp0);

            }

            //001 将子弹打到风暴特效也结束
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
            {
                // Either timer limit ends the pattern for all four groups together.
                IsOver = true;
            }

            //006 将风暴打完也结束
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }

        }


        /// <summary>
        /// All four scans add to the same list, and each adds one gem per newly caught bullet. A
        /// group with a null array is skipped by its own check.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            Draw_Hp0_StormColl_1(_pos, _dist, _listP);
            Draw_Hp0_StormColl_2(_pos, _dist, _listP);
            Draw_Hp0_StormColl_3(_pos, _dist, _listP);
            Draw_Hp0_StormColl_4(_pos, _dist, _listP);
        }
        /// <summary>
        /// This is the same per-bullet test as Ctrl1's scan, but it also skips bullets whose X
        /// equals 9999. It applies only to blt1.
        /// </summary>
        void Draw_Hp0_StormColl_1(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt1.listBltMov.Length; i++)
            {
                //Attention 注释：必要的爆炸条件
                if (blt1.listBltMov[i] != null)
                    if (blt1.listBltMov[i].RealPos.X != 9999)
                    {
                        distX = MathHelper.Distance(blt1.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt1.listBltMov[i].RealPos.Y, _pos.Y);

                        if (!blt1.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt1.listBltMov[i].RealPos);
                            //防止重复收集
                            blt1.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }
        /// <summary>
        /// Same scan, applied to blt2.
        /// </summary>
        void Draw_Hp0_StormColl_2(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt2 == null) return;
            if (blt2.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt2.listBltMov.Length; i++)
            {
                //Attention 注释：必要的爆炸条件
                if (blt2.listBltMov[i] != null)
                    if (blt2.listBltMov[i].RealPos.X != 9999)
                    {
                        distX = MathHelper.Distance(blt2.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt2.listBltMov[i].RealPos.Y, _pos.Y);

                        if (!blt2.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt2.listBltMov[i].RealPos);
                            //防止重复收集
                            blt2.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }
        /// <summary>
        /// Same scan, applied to blt3.
        /// </summary>
        void Draw_Hp0_StormColl_3(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt3 == null) return;
            if (blt3.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt3.listBltMov.Length; i++)
            {
                //Attention 注释：必要的爆炸条件
                if (blt3.listBltMov[i] != null)
                    if (blt3.listBltMov[i].RealPos.X != 9999)
                    {
                        distX = MathHelper.Distance(blt3.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt3.listBltMov[i].RealPos.Y, _pos.Y);

                        if (!blt3.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt3.listBltMov[i].RealPos);
                            //防止重复收集
                            blt3.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }
        /// <summary>
        /// Same scan, applied to blt4.
        /// </summary>
        void Draw_Hp0_StormColl_4(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt4 == null) return;
            if (blt4.listBltMov == null) return;

            //一个阵营所有子弹的特效
            for (int i = 0; i < blt4.listBltMov.Length; i++)
            {
                //Attention 注释：必要的爆炸条件
                if (blt4.listBltMov[i] != null)
                    if (blt4.listBltMov[i].RealPos.X != 9999)
                    {
                        distX = MathHelper.Distance(blt4.listBltMov[i].RealPos.X, _pos.X);
                        distY = MathHelper.Distance(blt4.listBltMov[i].RealPos.Y, _pos.Y);

                        if (!blt4.IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt4.listBltMov[i].RealPos);
                            //防止重复收集
                            blt4.IsStorm[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
            }
        }

        /// <summary>
        /// Only blt4's last slot is checked. IsOver stays unchanged while that slot is null or its
        /// X is 9999, so groups 1 to 3 never end the pattern on their own.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt4.listBltMov[blt4.listBltMov.Length - 1] != null)
            {
                V2Temp = blt4.listBltMov[blt4.listBltMov.Length - 1].RealPos;
                if (V2Temp.X != 9999)
                    IsOver = AldeRen.ChkLastOutScreen.Chk150(V2Temp);
            }
        }
    }
}
