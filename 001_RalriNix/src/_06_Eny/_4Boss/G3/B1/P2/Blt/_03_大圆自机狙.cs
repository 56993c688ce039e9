/*
 * Fires 35 rings of 48 bullets each, releasing one ring every 1.12 units of the local clock
 * fTimes. Each ring has a PtpOneTime center, built at release from the enemy position and
 * Game1.Braver.PReal and advanced with spd on every frame. Every point of the ring is recomputed
 * from that center, stored in Pos, and drawn with a hit check unless its IsStorm cell is set. A
 * ring whose center leaves the screen (by IsOutScr.Chk300) is skipped from then on. The whole
 * pattern reports IsOver once the last ring's center does the same, and Init resets all of this
 * for reuse.
 */
using Microsoft.Xna.Framework;
using RalriNix;
using AldeRen;
using AldeRen.Ptp;
using static AldeRen.Cir;

namespace RalriNix._06_Eny._4Boss.G3.B1.P2.Blt
{
    //--------------------------------------------------
    public class _03_大圆自机狙
    {
        public bool IsLast;
        public bool IsOver;

        //--------------------------------------------------
        float fTimes;

        /// <summary>
        /// Release spacing on fTimes: ring i starts once fTimes exceeds i * 1.12, so ring 2 waits
        /// until fTimes is past 2.24.
        /// </summary>
        const float itv = 1.12f;
        Vector2 tempV2 = Vector2.Zero;

        //--------------------------------------------------
        const int Count1 = 35;
        const int Count2 = 48;
        //--------------------------------------------------
        float spd;

        //--------------------------------------------------
        public PtpOneTime[] ptp;
        public Vector2[,] Pos;
        /// <summary>
        /// Set from outside; a true cell still has its Pos recomputed each frame but is neither
        /// drawn nor hit-checked.
        /// </summary>
        public bool[,] IsStorm = new bool[Count1, Count2];
        /// <summary>
        /// Per ring, this is true once its center has been seen off-screen; such rings are no
        /// longer updated or drawn.
        /// </summary>
        bool[] isOutScr = new bool[Count1];

        //--------------------------------------------------
        public _03_大圆自机狙()
        {
            ptp = new PtpOneTime[Count1];
            Pos = new Vector2[Count1, Count2];

            for (int i = 0; i < Count1; i++)
                for (int j = 0; j < Count2; j++)
                    Pos[i, j] = Vector2.Zero;

            spd = Spd.B190 * Res.W;
        }

        //--------------------------------------------------
        static Vector2 RPrm = 80f * Res.V2;

        public void Init()
        {
            IsLast = false;
            IsOver = false;
            fTimes = 0;

            for (int i = 0; i < Count1; i++)
            {
                for (int j = 0; j < Count2; j++)
                {
                    IsStorm[i, j] = false;
                    // X = 9999 clears the stored point, and dropping ptp[i] means the next release
                    // builds a fresh center from the positions current at that time.
                    Pos[i, j].X = 9999;
                    ptp[i] = null;

                    isOutScr[i] = false;
                }
            }


        }

        //--------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once the last ring has left the screen, nothing more is drawn or collided.
            if (IsOver)
                return;

            // Both checks read state left by the previous frame, so IsOver turns true one frame
            // after the last center goes off-screen.
            chkIsLast();
            chkIsOver();


            // While HP is zero the release clock stops and no new rings start, but rings already
            // released keep moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;


            for (int i = 0; i < Count1; i++)
            {
                if (isOutScr[i])
                    continue;

                if (fTimes > i * itv)
                {
                    // The center is created only on the ring's first due frame, so it captures
                    // _enyPos and the player position at that moment.
                    if (ptp[i] == null)
                        ptp[i] = new PtpOneTime(_enyPos, Game1.Braver.PReal);

                    ptp[i].Update_always(spd, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                    for (int j = 0; j < Count2; j++)
                    {
                        // RPrm is 80 * Res.V2 and scales table entry j of c0048, which sets the
                        // ring's radius around the current center.
                        tempV2 = ptp[i].RealPos + (c0048.cir[j] * RPrm);
                        Pos[i, j] = tempV2;

                        if (!IsStorm[i, j])
                            红色大圆(tempV2);
                    }

                    // The check runs after drawing, so a ring is still shown on the frame its
                    // center crosses out.
                    if (!isOutScr[i])
                        if (IsOutScr.Chk300(ptp[i].RealPos))
                            isOutScr[i] = true;

                }
            }
        }

        //--------------------------------------------------
        void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Blue(_p, 0, 0, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);
        }


        //--------------------------------------------------
        void chkIsLast()
        {
            // IsLast becomes true as soon as the 35th ring has been released.
            if (!IsLast)
                if (ptp[ptp.Length - 1] != null)
                    IsLast = true;
        }


        void chkIsOver()
        {
            if (!IsOver)
                if (ptp[ptp.Length - 1] != null)
                    if (IsOutScr.Chk300(ptp[ptp.Length - 1].RealPos))
                        IsOver = true;
        }

        //--------------------------------------------------
    }
}
