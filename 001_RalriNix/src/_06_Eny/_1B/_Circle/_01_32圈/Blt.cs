/*
 * Sends out rings of 32 bullets from the enemy. Each group of BNum bullets launches when the
 * elapsed time reaches its turn, then each bullet moves along its Cir.c0032.cir direction, spins
 * by its own random rate, is drawn, and is handed to the player collision check. Init resets
 * groups to not launched. Ctrl reads Pos and writes IsStorm when sweeping.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._01_32圈
{
    public class Blt
    {
        public int BGNum = 10;
        public int BNum = 32;
        public Vector2[,] Pos;
        public bool[,] IsStorm;
        /// <summary>
        /// Drawn once per bullet in the constructor and kept for later runs.
        /// </summary>
        private float[,] roPrm;
        private float[,] ro;
        private const float roPrmMin = 30;
        private const float roPrmMax = 40;
        private float spdPrm = 1;
        private float time = 0;
        private float itvLmt;

        public Blt(int _bgnum, float _itvLmt, float _spdPrm)
        {
            spdPrm = _spdPrm;
            itvLmt = _itvLmt;

            BGNum = _bgnum;
            Pos = new Vector2[BGNum, BNum];
            for (int i = 0; i < BGNum; i++) for (int j = 0; j < BNum; j++) Pos[i, j] = Vector2.Zero;
            IsStorm = new bool[BGNum, BNum];

            ro = new float[BGNum, BNum];
            roPrm = new float[BGNum, BNum];
            for (int i = 0; i < BGNum; i++) for (int j = 0; j < BNum; j++) roPrm[i, j] = RanHlp.Flt(roPrmMin, roPrmMax);
        }
        public void Init()
        {
            time = 0;
            IsStorm = new bool[BGNum, BNum];
            // Marking column 0 with 9999 makes Draw re-place the whole group at the enemy when it
            // launches. Init is needed before the first Draw, because the constructor leaves
            // positions at zero with no marker.
            for (int i = 0; i < BGNum; i++) { Pos[i, 0].X = 9999; for (int j = 0; j < BNum; j++) ro[i, j] = 0; }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While HP is zero, time stays put: no new group launches, but groups already out keep
            // moving.
            if (!_isHp0) time += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < BGNum; i++)
            {
                // Group i needs time > itvLmt * i; with itvLmt 12, group 1 waits until time passes
                // 12. Because start times rise with i, the first group not yet due ends the loop.
                if (time > itvLmt * i)
                {
                    if (Pos[i, 0].X == 9999)
                        for (int j = 0; j < BNum; j++)
                            Pos[i, j] = _enyPos;
                    for (int j = 0; j < BNum; j++)
                        if (!IsStorm[i, j])
                        {
                            ro[i, j] += Cfg.ItvPlus / AldeRen.Res.W * roPrm[i, j];
                            Pos[i, j] += Cir.c0032.cir[j] * Cfg.ItvPlus * spdPrm;
                            Game1.Ctt.c.drawpicModel(Game1.sbBltA, Pos[i, j], Game1.Ctt.cShot.Pic_BltElps_Orange, ro[i, j]);
                            Game1.coll._04x04_ForBraver(Pos[i, j]);
                        }
                }
                else break;
            }
        }
    }

}
