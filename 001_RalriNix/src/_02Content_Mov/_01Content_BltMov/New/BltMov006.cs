/*
 * Alternates two windows, each lasting until its counter reaches ItvBlt, and advances only the
 * open window's release timer. Two BltMov003_003Way emitters are released on the first timer and
 * two BltMov003_002Way emitters on the second. Each slot records the enemy position on release,
 * builds its emitter aimed at Game1.Braver.PReal, and draws it on every later Draw. Zero HP stops
 * the timers but not the emitters already released.
 */
using RalriNix._04_PtpHlp_Blt;
using Microsoft.Xna.Framework;

namespace RalriNix._02Content_Mov._01Content_BltMov.New
{
    public class BltMov006
    {
        private bool isOver;

        private float spd = 160 * AldeRen.Res.W;

        private const int BNum1 = 2;
        private const int BNum2 = 2;
        public Vector2[] v2Pos1 = new Vector2[BNum1];
        private float[] fRo1 = new float[BNum1];
        private bool[] isNeedDraw1 = new bool[BNum1];
        public Vector2[] v2Pos2 = new Vector2[BNum2];
        private float[] fRo2 = new float[BNum2];
        private bool[] isNeedDraw2 = new bool[BNum2];


        private BltMov003_003Way[] blt3 = new BltMov003_003Way[BNum1];
        private BltMov003_002Way[] blt2 = new BltMov003_002Way[BNum2];

        private const float ItvBlt = 0.5f;
        private const float ItvGrp = 0.25f;
        private float fRoTimes1;
        private float fTimes1;
        private bool isStartRoTimes1;
        private float fRoTimes2;
        private float fTimes2;
        private bool isStartRoTimes2;

        public void Init(float _bltRatio)
        {
            isOver = false;

            // spd is scaled in place, so each further Init call multiplies the ratio in again;
            // Init does not clear blt3 or blt2, so existing emitters are kept.
            spd *= _bltRatio;

            fRoTimes1 = 0;
            fRoTimes2 = 0;
            fTimes1 = 0;
            fTimes2 = 0;
            isStartRoTimes1 = true;
            isStartRoTimes2 = false;
            for (int i = 0; i < BNum1; i++)
            {
                v2Pos1[i].X = 9999;
                isNeedDraw1[i] = true;
            }
            for (int i = 0; i < BNum2; i++)
            {
                v2Pos2[i].X = 9999;
                isNeedDraw2[i] = true;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0) isOver = true;

            if (!isOver)
            {
                if (isStartRoTimes1)
                {
                    // The step comes from MovFctPerSec_RoSpd_EnyBlt, given the bomb state and
                    // Cfg.eBombType. At 0.5 the counter resets and the other window opens, so the
                    // two windows take turns.
                    fRoTimes1 += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    if (fRoTimes1 >= ItvBlt)
                    {
                        fRoTimes1 = 0;
                        isStartRoTimes1 = false;
                        isStartRoTimes2 = true;
                    }
                }
                else if (isStartRoTimes2)
                {
                    fRoTimes2 += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    if (fRoTimes2 >= ItvBlt)
                    {
                        fRoTimes2 = 0;
                        isStartRoTimes2 = false;
                        isStartRoTimes1 = true;
                    }
                }

                if (isStartRoTimes1) fTimes1 += Cfg.ItvPlus / AldeRen.Res.W;
                else if (isStartRoTimes2) fTimes2 += Cfg.ItvPlus / AldeRen.Res.W;
            }

            // Group 1 slot i needs fTimes1 >= (i + 1) * 0.25, that is 0.25 and 0.5. Group 2 uses a
            // strict > i * 0.25, so its slot 0 starts as soon as fTimes2 is above 0.
            for (int i = 0; i < BNum1; i++)
                if (fTimes1 >= (i+1) * ItvGrp)
                {
                    MovBullet1(i, _enyPos, _isHp0);
                }
            for (int i = 0; i < BNum2; i++) 
                if (fTimes2 > i * ItvGrp) MovBullet2(i, _enyPos);
        }

        /// <summary>
        /// The creating call only builds the emitter, from the stored start and the player's
        /// current position; the emitter's Draw runs from the next call on.
        /// </summary>
        private void MovBullet1(int i, Vector2 _enyPos, bool _isHp0)
        {
            if (v2Pos1[i].X == 9999) v2Pos1[i] = _enyPos;
            if (blt3[i] == null) blt3[i] = new BltMov003_003Way(v2Pos1[i],Game1.Braver.PReal,spd,4);
            else blt3[i].Draw();

            
        }
        private void MovBullet2(int i, Vector2 _enyPos)
        {
            if (v2Pos2[i].X == 9999) v2Pos2[i] = _enyPos;
            if (blt2[i] == null) blt2[i] = new BltMov003_002Way(v2Pos2[i], Game1.Braver.PReal, spd,3);
            else blt2[i].Draw();
        }
    }
}
