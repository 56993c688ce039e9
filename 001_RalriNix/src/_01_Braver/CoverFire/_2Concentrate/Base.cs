/*
 * Runs one straight shot per cycle for subclasses, which supply a spawn offset and a travel
 * vector. Each draw call also does the update. It latches the start flag, builds a PtpOneTime path
 * once and draws the shot in c2 unless IsColl is set. It then resets on arrival, or otherwise
 * advances the path by TElps × spdPrm.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.CoverFire._2Concentrate
{
   public class Base
    {
        public static Color c1 = new Color(255,
            255,
            255,
            70);

        public static Color c2 = new Color(255,
            255,
            255,
            170);


        /// <summary>
        /// While true the shot is hidden, but its path still advances and the arrival reset clears
        /// the flag.
        /// </summary>
        public bool IsColl;

        public bool isStart = false;

        public AldeRen.Ptp.PtpOneTime ptp;

        public float ro;

        /// <summary>
        /// spdPrm scales the elapsed time into the Update_Q step. For example, a TElps of 0.016
        /// gives a step of 40.
        /// </summary>
        public const float scalePrm = 1,
            spdPrm = 2500;


        #region Public Met.

        public Base()
        {
        }



        public void BaseInit()
        {
            IsColl = false;
            isStart = false;
            ptp = null;
        }



        /// <summary>
        /// The start is Braver.PReal + _pAdj and the end is that point plus _pEd. Both Vector2
        /// values are copied when the path is created, so later braver movement does not bend the
        /// shot.
        /// </summary>
        public void BaseDraw(Vector2 _pAdj,
            Vector2 _pEd)
        {
            if (!isStart)
                if (_00_Hlp.InputChk.IsJ)
                    isStart = true;


            // This if has no braces, so it guards only the nested null check. If IsDrawBraverBlt
            // is false, creating the path is just delayed.
            if (isStart && BraverCollChk.IsDrawBraverBlt)


                if (ptp == null)
                    ptp = new AldeRen.Ptp.PtpOneTime(
             Game1.Braver.PReal + _pAdj,
             Game1.Braver.PReal + _pAdj + _pEd);

            if (ptp != null)
            {
                if (!IsColl)
                    Game1.Ctt.Blt2.DrawT5(
                        ptp.RealPos,
                        AldeRen.Cir.c0360.ro[0],
                        scalePrm,
                        Game1.sbBltA,
                        c2);

                // The update below snaps RealPos to EdPos once IsOver is set. The shot is
                // therefore drawn at the end point for one more frame before this reset fires.
                if (ptp.RealPos == ptp.EdPos)
                {
                    ptp = null;
                    isStart = false;
                    IsColl = false;
                }

                if (ptp != null)
                {
                    ptp.Update_Q(AldeRen.MovTimeHlp.TElps * spdPrm);

                    if (ptp.IsOver)
                        ptp.RealPos = ptp.EdPos;
                }
            }

        }




        /// <summary>
        /// Runs the same cycle, but starts without waiting for input and measures from _pBg instead
        /// of the braver.
        /// </summary>
        public void BaseDraw_Sample(Vector2 _pAdj,
            Vector2 _pBg,
            Vector2 _pEd)
        {
            if (!isStart)
                isStart = true;


            if (isStart && BraverCollChk.IsDrawBraverBlt)


                if (ptp == null)
                    ptp = new AldeRen.Ptp.PtpOneTime(
             _pBg + _pAdj,
             _pBg + _pAdj + _pEd);

            if (ptp != null)
            {
                if (!IsColl)
                    Game1.Ctt.Blt2.DrawT5(
                        ptp.RealPos,
                        AldeRen.Cir.c0360.ro[0],
                        scalePrm,
                        Game1.sbBltA,
                        c2);

                if (ptp.RealPos == ptp.EdPos)
                {
                    ptp = null;
                    isStart = false;
                    IsColl = false;
                }

                if (ptp != null)
                {
                    ptp.Update_Q(AldeRen.MovTimeHlp.TElps * spdPrm);

                    if (ptp.IsOver)
                        ptp.RealPos = ptp.EdPos;
                }
            }

        }

        #endregion
    }
}
