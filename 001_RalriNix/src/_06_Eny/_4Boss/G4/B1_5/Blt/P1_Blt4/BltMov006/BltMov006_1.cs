/*
 * Launches 26 BltMov03_MultiWays patterns, one more each time fTimes passes another multiple of
 * BltItv. Each pattern is built from the enemy position plus a fixed random offset, with
 * Res.ScrCenter as its second point and Angel and BltCount passed along. The constructor picks the
 * offsets and spin factors once, so they persist across Init calls. Init must run before Draw,
 * because it allocates listBltMov. Each frame every started pattern has its spin angle advanced
 * and is drawn through its own Draw.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_1
    {
        const int Angel = 8;
        const int BNum = 26;
        const int BltCount = 11;

        float spd;

        /// <summary>
        /// Pattern i is created once fTimes &gt; i * 0.025; fTimes grows by Cfg.ItvPlus / Res.W per
        /// call while HP is not zero.
        /// </summary>
        const float BltItv = 0.025f;
        float fTimes;
        float tempX, tempY;
        Vector2[] ranPosAmend;
        float[] bltRo = new float[BNum];
        float[] bltRoPrm;

        private const float bltRoPrm_Min = 35f;

        private const float bltRoPrm_Max = 45f;

        Vector2 edPos;

        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = RanHlp.Flt(-3f, 3f);
                tempY = RanHlp.Flt(-3f, 3f);
                // Offsets lie between -3 and 3 on each axis before scaling by Res.W.
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[i] = RanHlp.Flt(_min: bltRoPrm_Min, _max: bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            // A 9999 X marks the target as unset; it is replaced by Res.ScrCenter, read when the
            // first pattern is built.
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                if (fTimes > i * BltItv)
                {

                    // A null slot means not yet created; once built, a pattern is reused on every
                    // later frame.
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999)
                            edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }
                    // Spin grows at this pattern's own factor of 35 to 45 times the shared
                    // per-second rotation speed.
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];

                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                {
                    // Later slots have later start times, so the loop stops at the first slot not
                    // yet due.
                    return;
                }
            }
        }
    }
}
