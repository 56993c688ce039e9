/*
 * Launches 24-bullet rings from the enemy. Groups start one by one as fTimes grows; each bullet
 * travels along its Cir.c0024.cir direction at spdPrm, turns at its own random rate, is drawn and
 * is checked against the player. Init puts every group back to not launched. Ctrl sweeps bullets
 * through the public Pos and IsStorm arrays.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._01_24圈
{
    public class Blt
    {
        public int BGNum = 10;
        public int BNum = 24;
        public Vector2 [ , ] Pos;
        public bool   [ , ] IsStorm;
        /// <summary>
        /// Random turn speeds, fixed at construction and left untouched by Init.
        /// </summary>
        private float[ , ] roPrm;
        private float[ , ] ro;
        private const float roPrmMin = 30;
        private const float roPrmMax = 40;
        private float spdPrm = 1;
        private float fTimes = 0;
        private float itvLmt;

        public Blt(int _bgnum,float _itvLmt, float _spdPrm)
        {
            spdPrm = _spdPrm;
            itvLmt = _itvLmt;

            BGNum = _bgnum;
            Pos = new Vector2[BGNum, BNum];
            for (int i = 0; i < BGNum; i++) for (int j = 0; j < BNum; j++) Pos[i, j] = Vector2.Zero;
            IsStorm = new bool[BGNum, BNum];

            ro    = new float[BGNum, BNum];
            roPrm = new float[BGNum, BNum];
            for (int i = 0; i < BGNum; i++) for (int j = 0; j < BNum; j++) roPrm[i, j] = RanHlp.Flt(roPrmMin, roPrmMax);
        }
        public void Init()
        {
            fTimes = 0;
            IsStorm = new bool[BGNum, BNum];
            // The 9999 marker on column 0 is what tells Draw to place the whole group at the
            // enemy. Without an Init before the first Draw, groups would start from the zero
            // positions set by the constructor.
            for (int i = 0; i < BGNum; i++) { Pos[i, 0].X = 9999; for (int j = 0; j < BNum; j++) ro[i, j] = 0; }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // fTimes freezes once HP is zero, so launched groups keep flying but no new group
            // begins.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < BGNum; i++)
            {
                // With itvLmt 12, group 0 needs fTimes > 0 and group 2 needs fTimes > 24. Later
                // groups never start before earlier ones, so the loop stops at the first one not
                // yet due.
                if (fTimes > itvLmt * i)
                {
                    if (Pos[i, 0].X == 9999)
                        for (int j = 0; j < BNum; j++)
                            Pos[i, j] = _enyPos;
                    for (int j = 0; j < BNum; j++) if (!IsStorm[i, j])
                        {
                            ro[i, j] += Cfg.ItvPlus / AldeRen.Res.W * roPrm[i, j];
                            Pos[i,j] += Cir.c0024.cir[j] * Cfg.ItvPlus * spdPrm;
                            Game1.Ctt.c.drawpicModel(Game1.sbBltA, Pos[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, ro[i, j]);
                            Game1.coll._04x04_ForBraver(Pos[i, j]);
                        }
                }
                else break;
            }
        }
    }

}
