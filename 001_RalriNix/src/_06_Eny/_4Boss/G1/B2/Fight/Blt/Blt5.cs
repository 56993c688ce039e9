/*
 * Fires eight staggered lead bullets outward from _p, and once each has flown for a set time it
 * becomes the source of thirteen bullets aimed at Game1.Braver.PReal. Init must run before Draw,
 * because Init allocates the sound and IsStorm arrays. Draw is then called every frame; it
 * advances each group's lead bullet and first timer and hands finished leads to Draw_1, which
 * releases and moves that group's follow-up bullets on a second timer. While _isHp0 is true the
 * timers stop, but bullets already created keep moving.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using AldeRen.Ptp;
namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt
{
    public class Blt5
    {
        float fTimes;
        const int GrpNum = 8;//子弹组数
        const int BltNum = 13;//子弹个数
        const int isPlaySEPrm = 3;
        bool[] isPlaySE;
        /// <summary>
        /// 0.6/12 = 0.05, so group i starts once fTimes passes i*0.05; group 7 waits until fTimes
        /// exceeds 0.35.
        /// </summary>
        const float itv1 = 0.6f / 12;
        const float itv2 = 0.01f;
        //子弹发射间隔
        Vector2 v2Temp = Vector2.Zero;
        const float listPtp_Times_Lmt = 0.35f;//子弹以RealPosTemp为起点飞行多少时间后，射出另一颗子弹
        float[] listPtp_Times = new float[GrpNum];//划分小组的珠子需要运行的时间。
        const float spdprm1 = 2.5f;//子弹速度
        float[] listPtp_Times2 = new float[GrpNum];//后生成子弹飞行的时间
        public AldeRen.Ptp.PtpOneTime[]    listPtp1 = new PtpOneTime[GrpNum];
        public AldeRen.Ptp.PtpOneTime[,]   listPtp2 = new PtpOneTime[GrpNum, BltNum];
        /// <summary>
        /// A true entry skips that bullet's movement, drawing and collision from then on.
        /// </summary>
        public  bool[]             IsStorm1;
        public  bool[,]            IsStorm2;
        public Blt5(){}
        public void Init()
        {
            fTimes = 0;
            isPlaySE = new bool[GrpNum];
            for (int i = 0; i < GrpNum; i++)
            {
                listPtp1[i] = null;
                listPtp_Times[i] = 0;
                listPtp_Times2[i] = 0;
                for (int j = 0; j < BltNum; j++) listPtp2[i, j] = null;
            }

            IsStorm1 = new bool[GrpNum];
            IsStorm2 = new bool[GrpNum, BltNum];
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (! _isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < GrpNum; i++)
            {
                // The thresholds grow with i, so the first group not yet due ends the loop for
                // this frame.
                if (fTimes > i * itv1)
                {
                    if (listPtp1[i] == null)
                    {
                        // The lead bullet heads toward a point 100 units from _p along direction i
                        // of the circle table; it is only created this frame and is first drawn on
                        // the next one.
                        v2Temp = _p + Cir.c0032.cir[i] * 100;
                        listPtp1[i] = new PtpOneTime(_p, v2Temp);
                    }
                    else
                    {
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE, 0.2f);
                        // After 0.35 of accumulated elapsed time the lead bullet is no longer
                        // moved or drawn, and its last RealPos becomes the origin for Draw_1.
                        if (listPtp_Times[i] < listPtp_Times_Lmt)
                        {
                            if (! _isHp0) listPtp_Times[i] += MovTimeHlp.TElps;//经过的时间
                            if (! IsStorm1[i])
                            {
                                listPtp1[i].Update_always(Spd.B300, Cfg.ItvPlus);
                                Game1.Ctt.c.drawpicModel(Game1.sbBltA, listPtp1[i].RealPos, Game1.Ctt.cShot.Pic_BltElps_Orange, -Cir.c0032.ro[i]);
                                Game1.coll._04x04_ForBraver(listPtp1[i].RealPos);
                            }
                        }
                        else
                        {
                            Draw_1(_isHp0, i);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
        }
        private void Draw_1(bool _isHp0, int i)
        {
            if (!_isHp0) listPtp_Times2[i] += Cfg.ItvPlus / Res.W;
            for (int j = 0; j < BltNum; j++)
            {
                // Bullet j is released once the group's timer reaches j*0.01, so bullet 0 is due
                // at once and bullet 12 after 0.12.
                if (listPtp_Times2[i] >= j * itv2)
                {
                    if (! IsStorm2[i, j])
                    {
                        if (listPtp2[i, j] == null)
                        {
                            // The target is read only at creation, so each bullet keeps the aim it
                            // took when it was released.
                            listPtp2[i, j] = new PtpOneTime(listPtp1[i].RealPos, Game1.Braver.PReal);
                        }
                        else
                        {
                            listPtp2[i, j].Update_always(Spd.B380, Cfg.ItvPlus);
                            Game1.Ctt.cShot.DrawBig红(listPtp2[i, j].RealPos, Game1.sbBltA);
                            Game1.coll._04x04_ForBraver(listPtp2[i, j].RealPos);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
        }
    }
}
