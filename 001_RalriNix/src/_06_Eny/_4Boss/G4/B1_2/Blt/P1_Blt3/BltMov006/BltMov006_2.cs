/*
 * Launches 26 spinning multi-way bullet groups one after another around an enemy position, all
 * aimed at the screen centre. Random per-group offsets and spin factors are fixed in the
 * constructor and reused after every Init. Init must precede Draw. Each frame, Draw advances a
 * clock, creates each group as its start time passes, and then spins and draws all created groups.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3.BltMov006
{
    public class BltMov006_2
    {
        const int Angel = 6;
        const int BNum = 26;
        const int BltCount = 11;
        const float BltItv = 0.025f;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        float spd;

        float[] bltRo = new float[BNum];
        float tempX, tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                // Each axis gets a random offset between -3 and 3, multiplied by Res.W.
                tempX = RanHlp.Flt(-3, 3);
                tempY = RanHlp.Flt(-3, 3);

                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0f;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                // Group i begins once fTimes exceeds i * 0.025, so the last group, 25, begins
                // after 0.625. The first group not yet due stops the loop.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        // Init leaves edPos at 9999. The first group created swaps in
                        // Res.ScrCenter, and every later group reuses that target.
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    // Each group's angle grows each frame by the shared per-second factor times
                    // its own random rate.
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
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
