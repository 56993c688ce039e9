/*
 * Fires 26 multi-way bullet streams in turn, each created as a BltMov03_MultiWays when its start
 * time passes and then drawn every frame with its own spin. Init stores the speed and clears the
 * stream array, so it must come before Draw. The random offsets and spin factors come from the
 * constructor and stay the same across Init calls.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_2
    {
        const int Angel = 6;
        const int BNum = 26; // ブロック数。

        const int BltCount = 11;
        const float BltItv = 0.025f;

        const float bltRoPrm_Min = 35f;
        const float bltRoPrm_Max = 45f;

        float spd;
        float tempX, tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        float[] bltRo = new float[BNum];

        public BltMov006_2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int j = 0; j < ranPosAmend.Length; j++)
            {
                // Both offset axes are drawn from -3 to 3 and scaled by Res.W.
                tempX = RanHlp.Flt(-3f, 3f);
                tempY = RanHlp.Flt(-3f, 3f);
                ranPosAmend[j] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[j] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }
        public void Init(float _spd)
        {
            fTimes = 0f;
            spd = _spd;
            // 9999 means no target yet. The first stream created sets the target to Res.ScrCenter,
            // and the other streams share it.
            edPos = new Vector2(9999, 9999);
            // Replacing the array discards every stream from the previous run.
            listBltMov = new BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0f;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int j = 0; j < listBltMov.Length; j++)
            {
                // Stream j is due once fTimes > j * 0.025, so stream 10 is due after 0.25. The
                // loop ends at the first stream not yet due.
                if (fTimes > j * BltItv)
                {
                    // The stream is created once, at the enemy position of that frame plus its
                    // offset, and only drawn afterwards.
                    if (listBltMov[j] == null)
                    {
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[j] = new BltMov03_MultiWays(
                            _enyPos + ranPosAmend[j],
                            edPos,
                            spd,
                            Angel,
                            BltCount);
                    }
                    // Spin accumulates as the MovTimeHlp rate, which depends on the bomb state,
                    // times this stream's factor.
                    bltRo[j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                        Game1.Braver.Bomb.IsBegin,
                        Cfg.eBombType)
                        * bltRoPrm[j];

                    listBltMov[j].Draw(bltRo[j]);
                }
                else
                    return;
            }
        }
    }
}
