using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.BltMov006
{
    public class BltMov006_2
    {
        private const int Angel = 6;
        private const int BNum = 26;
        private const int BltCount = 11;
        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        private float[] bltRo = new float[BNum];
        private float spd;
        private float tempX, tempY;
        private float fTimes;
        private Vector2[] ranPosAmend;
        private float[] bltRoPrm;
        private Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the timer freezes, so no new slots start, but emitters already
            // built keep spinning and drawing.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        // The target is fixed on the first creation after Init, and 9999 in X
                        // marks it as not yet chosen. Every emitter then aims at the screen centre
                        // taken at that moment.
                        if (edPos.X == 9999) edPos = AldeRen.Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else return;
            }
        }
    }
}
