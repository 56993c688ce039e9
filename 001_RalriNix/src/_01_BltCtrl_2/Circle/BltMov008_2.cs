/*
 * Launches a series of multi-way aimed bullet groups from the enemy toward one target point, taken
 * from the player's position. The constructor rolls a fixed random launch offset and a rotation
 * factor for each group. Init resets the timers and allocates one slot per group. After a short
 * start delay, Draw creates each group's BltMov03_MultiWays when the shared timer reaches that
 * group's slot, and then updates every group that has started.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using RalriNix._04_PtpHlp_Blt;


namespace RalriNix._01_BltCtrl_2.Circle
{
    public class BltMov008_2
    {

        public BltMov008_2() 
        {
            // These arrays are sized with grpNum at construction, which is 10 from the field
            // initializer. Draw indexes them per group, so the three-argument Init must not raise
            // grpNum above their length.
            ranPosAmend = new Vector2[grpNum];
            bltRoPrm = new float[grpNum];

            for (int i = 0; i < ranPosAmend.Length; i++)      // 为各子弹组生成固定随机初始偏移值
            {
                tempX = RanHlp.Flt(-5f, 5f);
                tempY = RanHlp.Flt(-5f, 5f);

                // Each offset is between -5 and 5 on each axis, scaled by Res.W. It stays fixed
                // for the life of the object because Init does not reroll it.
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;

                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }            
        }

        internal void Init( float _spd )
        {
            delay = 0;
            fTimes = 0;

            spd = _spd;

            // 9999 marks the target as not yet taken. Draw fills it from the player's position
            // when the first group is created.
            pEd = new Vector2(9999, 9999);

            listBltMov = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[grpNum];

            bltRo = new float[grpNum];                     // 每组的旋转不同
            for (int i = 0; i < grpNum; i++)
                bltRo[i] = 0;

            IsStorm1 = new bool[grpNum, 5];            // 管理storm问题
        }

        internal void Init(float _spd, int _grpNum, float _itv)
        {
            delay = 0;
            fTimes = 0;

            Itv = _itv;

            spd = _spd;

            pEd = new Vector2(9999, 9999);

            grpNum = _grpNum;

            listBltMov = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[grpNum];

            bltRo = new float[grpNum];                     // 每组的旋转不同
            for (int i = 0; i < grpNum; i++)
                bltRo[i] = 0;

            IsStorm1 = new bool[grpNum, bltCount];            // 管理storm问题
        }

        // 取得子弹组内数据，包括每组子弹的目的地（始终取braver位置）
        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if(!_isHp0)
                fTimes += Cfg.ItvPlus/Res.W;   

            // Groups start only after delay has accumulated 0.15 of elapsed time. The frame that
            // crosses the limit still only adds to delay.
            if (delay < delayLmt)               // 可自定义前几组子弹发射时间间隔
                delay += MovTimeHlp.TElps;
            else
                for (int i = 0; i < listBltMov.Length; i++)
                    if (fTimes>i*Itv)             // Itv为子弹组发射时间间隔,
                    {
                        if (listBltMov[i] == null)
                        {
                            // The target is read only once, so every group flies toward where the
                            // player stood when the first group was created, not toward where the
                            // player is now.
                            if (pEd.X == 9999)
                            {
                                pEd = Game1.Braver.PReal;
                            }

                            // Each group starts at the enemy's current position plus its own
                            // offset, with angle adjustment 5 and bltCount bullets.
                            listBltMov[i] = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays(_enyPos + ranPosAmend[i], pEd, spd, 5, bltCount);
                        }

                        bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];

                        // This overload of BltMov03_MultiWays.Draw moves the bullets and checks
                        // collision but draws no sprite.
                        listBltMov[i].Draw();
                    }
                    else
                        return;
        }

        internal bool[,] IsStorm1;
        private Vector2 pEd;
        private float delayLmt = 0.15f;
        private int grpNum = 10;
        private int bltCount = 10;

        internal RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[] listBltMov;

        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;


        private Vector2[] ranPosAmend;     // 每组多个子弹组的偏移值
        private float spd;                      // 子弹编队开始运动的速度

        // controller for time;
        private float delay;
        private float tempX;
        private float tempY;

        private float fTimes;   
        private float Itv = 0.03f;      // 子弹组的轮回间隔(发射间隔时间点)
        private float[] bltRo;
        private float[] bltRoPrm;
    }



}
