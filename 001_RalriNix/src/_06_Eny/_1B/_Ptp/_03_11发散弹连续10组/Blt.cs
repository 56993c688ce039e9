/*
 * Fires 26 groups of bullets from points near the enemy, with the screen centre as the end point
 * handed to every group's mover, and spins each group at its own random rate. The constructor
 * picks each group's random start offset and spin factor once. Init must run before Draw, because
 * it creates the mover array and resets the timer, the aim point and the angles. Each Draw call
 * advances the timer, creates the movers whose start time has come, and passes each one its
 * accumulated angle.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._03_11发散弹连续10组
{
    public class Blt
    {
        float[] bltRo = new float[BNum];
        const int Angel =  8;
        const int BNum = 26;
        /// <summary>
        /// One mover per group; an entry stays null until that group's start time, so null means
        /// the group has not fired yet.
        /// </summary>
        public RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[] listBltMov;//子弹轨迹管理对象
        float spd;
        float tempX;
        float tempY;
        const int BltCount = 11;//一束子弹的数量
        float fTimes;
        const float BltItv = 0.025f;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;//角度增减值
        Vector2 edPos;
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;


        #region Com
        public Blt()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                // Each axis is drawn from [-3, 3] and then scaled by AldeRen.Res.W, so every group
                // starts at a slightly different point around the enemy.
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                ranPosAmend[i] = new Vector2(tempX, tempY) *
                                AldeRen.Res.W;
                // The spin factor lies in [35, 45] and multiplies each frame's rotation step, so
                // the groups turn at different speeds.
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }


        public void Init(float _spd)
        {
            this.fTimes = 0;
            this.spd = _spd;
            // An X of 9999 marks the aim point as not chosen yet. Draw swaps in the screen centre
            // when it creates the first mover, and every later group reuses that same point.
            this.edPos = new Vector2(9999, 9999);
            listBltMov = new _04_PtpHlp_Blt.BltMov03_MultiWays[BNum];
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            // Once the enemy's HP is zero the timer stops, so no further groups start, while
            // groups already out keep moving.
            if (_isHp0 == false)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                // Group i starts once fTimes exceeds i × 0.025. Group 0 starts on the first
                // advance past 0, group 4 after 0.1 and the last group (25) after 0.625. The
                // thresholds rise with i, so the first group that is not yet due ends the loop.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (this.edPos.X == 9999)
                            this.edPos = AldeRen.Res.ScrCenter;
                        listBltMov[i] = new _04_PtpHlp_Blt.BltMov03_MultiWays(_enyPos + ranPosAmend[i],this.edPos,
                                 this.spd, Angel, BltCount);
                    }

                    // The angle builds up on every frame the group is drawn, by a step scaled by
                    // that group's own factor.
                    this.bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
                        Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                    return;
            }
        }

        #endregion
    }
}
