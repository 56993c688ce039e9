/*
 * Shared behaviour for one cover-fire shot: it travels a path from a start point to a fixed offset
 * and is drawn each frame until it reaches the end, then resets so it can fire again. BaseDraw
 * fires from the live player after InputChk.IsJ, while BaseDraw_Sample fires from a given point
 * without input.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._01_Braver.CoverFire._1Radiation
{
    public class Base
    {
        /// <summary>
        /// isStart marks a requested shot and ptp holds its path while in flight. While IsColl is
        /// true the shot is not drawn, and all three are cleared when the path ends.
        /// </summary>
        public bool isStart = false;
        public bool IsColl;
        public Ptp.PtpOneTime ptp;
        public float ro;

        public const float scalePrm = 1f;
        public const float spdPrm = 2500;

        public static Color c1 = new Color(255, 255, 255, 70);
        public static Color c2 = new Color(255, 255, 255, 170);

        public void BaseInit()
        {
            IsColl = false;
            isStart = false;
            ptp = null;
        }

        public void BaseDraw(Vector2 _pEd, int _ro)
        {
            if (!isStart)
                if (InputChk.IsJ) isStart = true;

            // The path is created only while BraverCollChk.IsDrawBraverBlt allows it, so a
            // requested shot may wait several frames. It starts at the player position and ends at
            // that position plus _pEd.
            if (isStart && BraverCollChk.IsDrawBraverBlt)
                if (ptp == null) ptp = new AldeRen.Ptp.PtpOneTime(Game1.Braver.PReal, Game1.Braver.PReal + _pEd);

            if (ptp != null)
            {
                if (!IsColl)
                    Game1.Ctt.Blt2.DrawT5(ptp.RealPos, AldeRen.Cir.c0360.ro[_ro], 1f, Game1.sbBltA, c2);

                // The reset check runs before the update, so a shot clamped to its end is drawn
                // there for one more frame before it is cleared.
                if (ptp.RealPos == ptp.EdPos)
                {
                    ptp = null;
                    isStart = false;
                    IsColl = false;
                }

                if (ptp != null)
                {
                    // The step is Cfg.ItvPlus times spdPrm. When the path reports IsOver, the
                    // position is pinned to EdPos so the equality test above succeeds on the next
                    // frame.
                    ptp.Update_Q(Cfg.ItvPlus * spdPrm);
                    if (ptp.IsOver) ptp.RealPos = ptp.EdPos;
                }
            }
        }

        /// <summary>
        /// Same cycle as BaseDraw, but it starts at once and uses _pBg as the origin.
        /// </summary>
        public void BaseDraw_Sample(Vector2 _pBg, Vector2 _pEd, int _ro)
        {
            if (!isStart) isStart = true;

            if (isStart && BraverCollChk.IsDrawBraverBlt)
                if (ptp == null) ptp = new AldeRen.Ptp.PtpOneTime(_pBg, _pBg + _pEd);

            if (ptp != null)
            {
                if (!IsColl)
                    Game1.Ctt.Blt2.DrawT5(ptp.RealPos, AldeRen.Cir.c0360.ro[_ro], 1f, Game1.sbBltA, c2);

                if (ptp.RealPos == ptp.EdPos)
                {
                    ptp = null;
                    isStart = false;
                    IsColl = false;
                }

                if (ptp != null)
                {
                    ptp.Update_Q(Cfg.ItvPlus * spdPrm);
                    if (ptp.IsOver) ptp.RealPos = ptp.EdPos;
                }
            }
        }
    }
}
