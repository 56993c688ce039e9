/*
 * Spawns 26 spinning multi-way bullet groups in quick succession from points scattered around an
 * enemy position, all aimed at the screen centre. The constructor picks a random offset and spin
 * factor per group once, so the same values repeat across Init calls. Init must run before Draw.
 * Each frame, Draw advances a clock, creates each group when its turn comes, and spins and draws
 * every created group.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt3.BltMov006
{
    public class BltMov006_1
    {
        const int Angel = 8;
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

        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                // Each axis gets an offset between -3 and 3, scaled by Res.W.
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
                // Group i starts once fTimes passes i * 0.025, so group 10 starts after 0.25. The
                // first group not yet due ends the loop.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        // The 9999 sentinel set in Init is replaced on first use, so every group
                        // shares Res.ScrCenter as its target.
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    // Spin accumulates each frame, with each group turning at its own rate taken
                    // from bltRoPrm.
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
