/*
 * Spawns BNum spinning bullet groups one after another around an enemy, aimed at the screen
 * center. The constructor fixes each group's random offset and spin factor. Init must run before
 * Draw to reset the clock and the groups. Each Draw call advances the clock, creates groups that
 * have become due, and spins and draws every started group.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3.BltMov006
{
    public class BltMov006_1
    {
        #region 参数

        private const int Angel = 8, BNum = 26, BltCount = 11;    //注意:BltCount数量一定要是奇数
        /// <summary>
        /// Group i starts once fTimes exceeds i * BltItv, so group 10 starts when fTimes passes
        /// 0.25. Each group's spin factor falls between 35 and 45.
        /// </summary>
        private const float BltItv = 0.10f / 4, bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        private float spd, tempX, tempY, fTimes = 0;// fTimes: [0,3.75+∞]
        private Vector2[] ranPosAmend;
        private float[] bltRo = new float[BNum], bltRoPrm;
        private Vector2 edPos;

        #endregion

        #region 返回值

        public BltMov03_MultiWays[] listBltMov;

        #endregion

        public BltMov006_1()
        {

            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int c = 0; c < ranPosAmend.Length; c++)
            {
                tempX = RanHlp.Flt(-3, 3);
                tempY = RanHlp.Flt(-3, 3);
                ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; c++) bltRo[c] = 0;
        }

        /// <summary>
        /// 绘制子弹;计算子弹; 判断Braver是否中弹
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //1.子弹列的间隔(时间)
            //1.1 BOSS血量低于x+时,子弹将会停止,让玩家杀死Boss
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            // Start times rise with i, so the first group that is not yet due ends the loop. If
            // _isHp0 is true from the first call, fTimes stays 0, group 0 fails 0 > 0, and no
            // group starts.
            for (int i = 0; i < listBltMov.Length; i++)
            {

                if (fTimes > i * BltItv)
                {
                    //当子弹出现时,才开始计算子弹位置
                    if (listBltMov[i] == null)
                    {
                        // The 9999 marker from Init is replaced with Res.ScrCenter only once, so
                        // every group until the next Init aims at the same point.
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    //2.计算子弹
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];//1.1.3.1 BUG修正                    
                    listBltMov[i].Draw(bltRo[i]); //3. 每次循环绘制一组子弹
                }
                //超过时间就跳出
                else return;
            }
        }

    }
}
