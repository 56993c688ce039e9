/*
 * Fires up to 26 spinning multi-way bullet groups from an enemy, starting one every 0.025 units of
 * its timer. The constructor gives each group a random start offset and spin multiplier that last
 * for the object's lifetime. Init resets the timer, speed, target and group array. Draw, called
 * every frame, advances the timer, creates each group that is due, aimed at the screen centre, and
 * draws every created group at its own accumulated angle. Init must run before Draw, because
 * listBltMov is only allocated there.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3.BltMov006
{
    /// <summary>
    /// 【右方向，8个方向】
    /// </summary>
    public class BltMov006_1
    {
        /// <summary>
        /// Angel (8 here) and BltCount are handed unchanged to every BltMov03_MultiWays that Draw
        /// creates.
        /// </summary>
        const int Angel = 8;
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


        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                // Each axis gets a random value in [-3, 3] scaled by AldeRen.Res.W, so groups
                // spawn slightly apart around the enemy position.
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
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the timer stops, so no new groups appear, but existing ones
            // keep spinning and drawing.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < listBltMov.Length; i++)
            {
                // Thresholds rise with i, so the first group that is not yet due ends the frame.
                // With fTimes at 0.06, groups 0 to 2 run (thresholds 0, 0.025, 0.05) and group 3
                // (0.075) waits.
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
