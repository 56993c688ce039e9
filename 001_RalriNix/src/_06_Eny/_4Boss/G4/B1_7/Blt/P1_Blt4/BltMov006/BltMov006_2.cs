/*
 * Uses the same lazy-release pattern as BltMov006_1 but passes 6 as Angel. Up to 26
 * BltMov03_MultiWays objects are created from the enemy position plus a fixed random offset, all
 * toward one end point, and each is redrawn every frame with its own growing spin. The constructor
 * rolls offsets and spin factors once, and Init(_spd) must come before Draw because it creates
 * listBltMov.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;

using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt4.BltMov006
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
        float tempX, tempY;
        float fTimes;

        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        float[] bltRo = new float[BNum];
        Vector2 edPos;
        /// <summary>
        /// Entries stay null until their release time, and a null slot is what triggers creation.
        /// </summary>
        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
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
            // Sentinel meaning no end point has been chosen yet; it becomes Res.ScrCenter when the
            // first object is created.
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
                // The clock grows only while _isHp0 is false, but objects already created keep
                // being spun and drawn.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999)
                            edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }
                    // Spin grows each frame by the bomb-dependent MovTimeHlp factor times this
                    // object's 35..45 multiplier.
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                    return;
            }
        }
    }
}
