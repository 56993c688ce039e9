/*
 * Emits 26 five-way bullet groups from an enemy, staggered along a timer. Each group has a random
 * start offset and spin multiplier fixed at construction. Init clears the run state, and Draw
 * spawns due groups toward the screen centre and draws each one at its accumulated angle.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3.BltMov006
{
    /// <summary>
    /// 【右方向，5个方向】
    /// </summary>
    public class BltMov006_3
    {
        /// <summary>
        /// Way count handed to each BltMov03_MultiWays alongside BltCount.
        /// </summary>
        const int Angel = 5;
        const int BNum = 26;

        float[] bltRo = new float[BNum];
        const int BltCount = 11;
        const float BltItv = 0.025f;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;
        float spd;
        float tempX;
        float tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;

        Vector2 edPos;

        public BltMov03_MultiWays[] listBltMov;


        public BltMov006_3()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                ranPosAmend[i] = new Vector2(tempX, tempY) *
                                             AldeRen.Res.W;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(
                    bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            // A fresh array drops the previous run's groups, so after Init each group is rebuilt
            // at the enemy's position at that later time.
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The timer grows by Cfg.ItvPlus / AldeRen.Res.W per frame and stops while _isHp0 is
            // true; groups already out still spin and draw.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < listBltMov.Length; i++)
            {
                // All 26 groups are out once fTimes exceeds 25 * 0.025 = 0.625. Before that, the
                // first index not yet due returns early, because every later threshold is higher.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999)
                            edPos = AldeRen.Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(
                                                _enyPos + ranPosAmend[i],
                                                edPos, spd, Angel, BltCount);
                    }

                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                                                   Game1.Braver.Bomb.IsBegin,
                                                   Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                {
                    return;
                }
            }
        }       
    }
}
