/*
 * Fires a staggered volley of fan bullets, one BltMov03_MultiWays per slot, with Angel 5 and 11
 * heads each. The constructor fixes a position offset and a spin multiplier for each of the 26
 * slots, and Init clears the volley. Each Draw call then advances a timer and opens slot i once
 * the timer passes i × 0.025. An opened slot is spawned at the enemy position plus its offset,
 * aimed at the screen centre. Every open slot keeps its own accumulating spin, which is passed to
 * its Draw.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;
using AldeRen;

namespace RalriNix.Enemy.Boss.Bullets.Phase3.MultiWayMovement
{
    public class MultiWayBulletFan5
    {
        const int Angel = 5; //角度
        const int BNum = 26; //同时发射子弹数量
        const int BltCount = 11; //弹头数量
        const float BltItv = 0.025f; //子弹间隔

        const float bltRoPrm_Min = 35; //子弹飞行速率倍数(子弹自转速度)最小值
        const float bltRoPrm_Max = 45; //子弹飞行速率倍数(子弹自转速度)最大值

        float spd;

        float tempX;
        float tempY;

        float fTimes; //计时
        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        float[] bltRo = new float[BNum];

        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        public MultiWayBulletFan5()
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

        /// <summary>
        /// Init must run before Draw, since listBltMov stays null until this point. It also re-arms
        /// the 9999 sentinel, so the next volley picks up Res.ScrCenter again.
        /// </summary>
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
            if (!_isHp0) fTimes += GameConfig.ItvPlus / Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, GameConfig.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                {
                    // The thresholds rise with i, so once one slot is unreached, every later slot
                    // is unreached too.
                    return;
                }
            }
        }
    }
}
