/*
 * Emits particles one slot at a time from a given point. Each particle flies in a random direction
 * while it shrinks. The emitter marks itself over once its last slot has been launched.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G4.B1_7
{
    public class EN_RedPtc
    {
        /// <summary>
        /// A new slot becomes eligible every itv of elapsed time; count is replaced when the
        /// constructor argument is given.
        /// </summary>
        float itv = 0.07f;
        int count = 1000;
        Color c1 = new Color(255, 255, 255, 255);

        private const float spd0 = 10;

        public bool IsOver;

        private float fTime;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;
        private const float fTimesLmt = 1.2f;
        private int[] ranCir360;
        private const float scaleDecPrm = 0.5f;
        private const float scaleDrawLmt = 0.02f;

        public OTT ottIsHp0 = new OTT(1.0f);

        public EN_RedPtc() { }
        public EN_RedPtc(int _count)
        {
            count = _count;
        }

        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();
            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];

            fTime = 0;

            for (int i = 0; i < listBgPos.Length; i++)
            {
                // An X of 9999 marks a slot that has not been launched yet.
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.4f, 0.45f);
                fTimes[i] = 0;
            }
        }

        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)
            {
                // Slots unlock in index order, so the first locked slot ends the loop.
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        // Scale runs out before the 1.2 lifetime: a particle starting at 0.4 drops
                        // below 0.02 once its lifetime passes 0.76, since (0.4 − 0.02) / 0.5 =
                        // 0.76.
                        if (fTimes[i] < fTimesLmt  && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            fTimes[i] += Cfg.ItvPlus / Res.W;
                            listScale[i] -= (Cfg.ItvPlus / Res.W) * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // Spawns at the current point but is first drawn on the next call; after
                        // that it moves on its own and never goes back to 9999.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else break;
            }
            IsOverChk(1);
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        /// <summary>
        /// With the argument 1 that Draw passes, only the last-slot test sets IsOver. After that,
        /// Draw returns at once, so particles still in flight are no longer moved or drawn.
        /// </summary>
        private void IsOverChk(float _hp)
        {
            if (_hp <= 0)
                if(ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;
            if (listBgPos[listBgPos.Length - 1].X != 9999)
                IsOver = true;
        }
    }
}
