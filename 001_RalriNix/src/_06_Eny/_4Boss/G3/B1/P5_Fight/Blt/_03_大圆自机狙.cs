/*
 * Ten rings of 48 large red bullets are launched one after another, each ring aimed at the player
 * and moving as a single body. Each frame Draw advances fTimes and creates a ring's PtpOneTime
 * when the ring launches. It then moves the ring's centre, places the 48 bullets around it, and
 * draws them along with their hit areas. Pos and IsStorm are public and indexed by ring, then
 * bullet. Init must run before the first Draw.
 */
using Microsoft.Xna.Framework;

using RalriNix._06_Eny;


namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Blt
{
    public class _03_大圆自机狙
    {
        Vector2 tempV2 = Vector2.Zero;

        static Vector2 RPrm = 80f * AldeRen.Res.V2;

        float fTimes;

        /// <summary>
        /// Ring i launches once fTimes passes 1.5·i, so the last ring, index 9, waits until fTimes
        /// is past 13.5.
        /// </summary>
        const float itv = 1.5f;
        
        const int Count1 = 10;
        const int Count2 = 48;

        public Vector2[,] Pos = new Vector2[Count1, Count2];
        public bool[,] IsStorm = new bool[Count1, Count2];

        public AldeRen.Ptp.PtpOneTime[] ptp = new AldeRen.Ptp.PtpOneTime[Count1];

        private bool[] isOutScr = new bool[Count1];

        public bool IsLast;
        public bool IsOver;

        public _03_大圆自机狙()
        {
            for (int i = 0; i < Count1; i++)
            {
                for (int j = 0; j < Count2; j++)
                {
                    Pos[i, j] = Vector2.Zero;
                }
            }
        }

        public void Init()
        {
            this.IsLast = false; this.IsOver = false;
            fTimes = 0;

            for (int i = 0; i < Count1; i++)
            {
                for (int j = 0; j < Count2; j++)
                {
                    IsStorm[i, j] = false;
                    Pos[i, j].X = 9999;
                    ptp[i] = null;
                    this.isOutScr[i] = false;
                }
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            chkIsLast(); chkIsOver();
            // The launch clock stops while HP is zero, but rings already launched keep moving.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < Count1; i++)
                if (!isOutScr[i])
                    if (fTimes > i * itv)
                    {
                        // The ring's aim is built from the enemy position and the player's
                        // position at the moment of launch.
                        if (ptp[i] == null) ptp[i] = new AldeRen.Ptp.PtpOneTime(_enyPos, Game1.Braver.PReal);
                        ptp[i].Update_always(AldeRen.Spd.B300 * AldeRen.Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                        
                        for (int j = 0; j < Count2; j++)
                        {
                            // Bullet j sits on a 48-point circle around the ring centre, with RPrm
                            // as the radius on each axis.
                            tempV2.X = ptp[i].RealPos.X + AldeRen.Cir.c0048.cir[j].X * RPrm.X;
                            tempV2.Y = ptp[i].RealPos.Y + AldeRen.Cir.c0048.cir[j].Y * RPrm.Y;
                            // Pos is updated even for bullets with IsStorm set. Those bullets are
                            // only skipped for drawing and collision.
                            Pos[i, j] = tempV2;

                            if (!IsStorm[i, j])
                            {
                                红色大圆(tempV2);
                            }

                        }

                        // Once a ring's centre is off screen according to Chk300, that ring is
                        // skipped entirely in later frames, including drawing and collision.
                        if (!isOutScr[i])
                            if (AldeRen.IsOutScr.Chk300(ptp[i].RealPos))
                                isOutScr[i] = true;
                    }

        }

        private void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);
        }

        private void chkIsLast()
        { if (!IsLast) if (ptp[ptp.Length - 1] != null) IsLast = true; }

        /// <summary>
        /// IsOver needs the last ring to be launched and its centre off screen. Earlier rings are
        /// not checked.
        /// </summary>
        private void chkIsOver()
        {
            if (!IsOver)
                if (ptp[ptp.Length - 1] != null)
                    if (AldeRen.IsOutScr.Chk300(ptp[ptp.Length - 1].RealPos))
                        IsOver = true;
        }
    }
}
