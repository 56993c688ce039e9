/*
 * Ten dark orbs are launched from the enemy, one every 5 units of itv. Each orb homes on the
 * player while it speeds up from 220 to 440, then flies straight at 90% of its speed. Draw
 * advances itv, starts orbs, runs both phases, and draws each orb with its hit area. Init resets
 * positions, speeds and ptp before use.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _05_光球跟踪
    {
        private bool[] isOutScr = new bool[Count1];

        float itv;

        float[] enySpd = new float[Count1];

        /// <summary>
        /// Orb i starts once itv passes 5·i, so the last orb, index 9, waits until itv is past 45.
        /// </summary>
        const float itvLmt = 5;

        const int Count1 = 10;
        const int Count2 = 3;

        const float enySpdMin = 220;
        const float enySpdMax = 440;
        const float enySpdAddPrm = enySpdMin;

        Vector2[] posBg = new Vector2[Count1];

        public AldeRen.Ptp.PtpOneTime[] ptp = new AldeRen.Ptp.PtpOneTime[Count1];


        public bool IsLast;
        public bool IsOver;

        public _05_光球跟踪()
        {
            for (int i = 0; i < Count1; i++)
            {
                posBg[i] = Vector2.Zero;
            }
        }

        public void Init()
        {
            this.IsLast = false; this.IsOver = false;

            itv = 0;

            for (int i = 0; i < Count1; i++)
            {
                ptp[i] = null;
                posBg[i].X = 9999;
                enySpd[i] = enySpdMin;
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            chkIsLast(); chkIsOver();


            if (!_isHp0)
                itv += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < Count1; i++)
                if (itv > i * itvLmt)
                {
                    // On its first active frame an orb starts at the enemy's current position.
                    if (posBg[i].X == 9999)
                    {
                        posBg[i] = _enyPos;
                    }

                    // Speed grows by 220·Cfg.ItvPlus per frame, so reaching 440 takes a
                    // Cfg.ItvPlus total of 1. During this phase the orb is steered toward the
                    // player's current position every frame.
                    if (enySpd[i] < enySpdMax)
                    {
                        enySpd[i] += enySpdAddPrm * Cfg.ItvPlus;
                        posBg[i] = AldeRen.Ptp.PtpEachTime.Update(posBg[i], Game1.Braver.PReal, enySpd[i], Cfg.ItvPlus);

                        DarkBlt(posBg[i]); DarkBlt(posBg[i]);

                    }
                    else
                    {
                        // The straight leg is aimed from the orb's position toward the player at
                        // the moment the orb finishes accelerating.
                        if (ptp[i] == null)
                        {
                            ptp[i] = new AldeRen.Ptp.PtpOneTime(posBg[i], Game1.Braver.PReal);
                        }

                      
                        // At the switch the speed can be above 440 by up to one frame's increment.
                        // The straight leg uses 0.9 times that speed, scaled by Res.W.
                        ptp[i].Update_always(enySpd[i] * 0.9f * AldeRen.Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                        DarkBlt(ptp[i].RealPos); DarkBlt(ptp[i].RealPos);
                    }
                }
        }


        private void DarkBlt(Vector2 _p)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Color.White);
            Game1.coll._04x04_ForBraver(_p);
        }

        private void chkIsLast()
        {
            if (!IsLast)
                if (ptp != null)
                    if (ptp[Count1 - 1] != null) IsLast = true;
        }

        /// <summary>
        /// IsOver needs the last orb to be on its straight leg and off screen according to Chk300.
        /// Earlier orbs are not checked.
        /// </summary>
        private void chkIsOver()
        {
            if (!IsOver)
                if (ptp != null)
                    if (ptp[Count1 - 1] != null)
                        if (AldeRen.IsOutScr.Chk300(ptp[Count1 - 1].RealPos))
                            IsOver = true;
        }
    }
}
