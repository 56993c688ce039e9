/*
 * Three short-lived particles, drawn red, green and blue, burst from a point toward random nearby
 * targets. Draw builds the three paths on its first call after Init. Motion begins only once a
 * caller sets IsStart, and each particle runs on its own timer at a different rate. IsOver becomes
 * true when all three timers have passed timeLmt.
 */
using AldeRen.Ptp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;



namespace RalriNix._00_Hlp.BreakCtrl_Eny
{
    public class Eny_FAEff_1
    {
        /// <summary>
        /// Each timer ends past 0.25 and switches to the small sprite at 0.125.
        /// </summary>
        const float timeLmt = 0.25f;
        const float spdMin = 280f;
        const float spdMax = 420f;



        Color c1 = new Color(255, 255, 255, 200);
        Color c2 = new Color(255, 255, 255, 200);
        Color c3 = new Color(255, 255, 255, 75);

        const float scaleBig = 1f;
        const float scaleSmall = 0.6f;

        public bool IsOver = false;

        public void Init()
        {
            ptp1 = null;
            ptp2 = null;
            ptp3 = null;

            isOver1 = false;
            isOver2 = false;
            isOver3 = false;
        }
        Vector2 pos;
        PtpOneTime ptp1;
        PtpOneTime ptp2;
        PtpOneTime ptp3;

        bool isOver1 = false;
        bool isOver2 = false;
        bool isOver3 = false;

        Vector2 pEd1;
        Vector2 pEd2;
        Vector2 pEd3;

        float spd1;
        float spd2;
        float spd3;

        public bool IsStart = false;

        float time1 = 0f;
        float time2 = 0f;
        float time3 = 0f;
        /// <summary>
        /// On its first call after Init, Draw captures _p and builds every path. Later calls ignore
        /// _p, so the burst stays where it started.
        /// </summary>
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            if (ptp1 == null )
            {
                pos = _p;

                // Targets are drawn from a square of ±40 * Res.W around the start point, so a
                // particle can end up to about 57 units away diagonally when Res.W is 1.
                pEd1 = new Vector2(RanHlp.Flt(pos.X - 40f * Res.W, pos.X + 40f * Res.W) , RanHlp.Flt(pos.Y - 40f * Res.W, pos.Y + 40f * Res.W));
                pEd2 = new Vector2(RanHlp.Flt(pos.X - 40f * Res.W, pos.X + 40f * Res.W) , RanHlp.Flt(pos.Y - 40f * Res.W, pos.Y + 40f * Res.W));
                pEd3 = new Vector2(RanHlp.Flt(pos.X - 40f * Res.W, pos.X + 40f * Res.W) , RanHlp.Flt(pos.Y - 40f * Res.W, pos.Y + 40f * Res.W));

                spd1 = RanHlp.Flt(spdMin, spdMax) * Res.W;
                spd2 = RanHlp.Flt(spdMin, spdMax) * Res.W;
                spd3 = RanHlp.Flt(spdMin, spdMax) * Res.W;

                ptp1 = new PtpOneTime(pos, pEd1);
                ptp2 = new PtpOneTime(pos, pEd2);
                ptp3 = new PtpOneTime(pos, pEd3);
            }

            if (IsStart)
            {
                // The three timers grow at 0.6, 0.8 and 1 times TElps. The timer at 0.6 needs
                // about 0.417 of accumulated TElps to pass 0.25, while the timer at 1 needs 0.25.
                if (time1 < timeLmt) time1 += MovTimeHlp.TElps * scaleSmall;
                if (time2 < timeLmt) time2 += MovTimeHlp.TElps * 0.8f;
                if (time3 < timeLmt) time3 += MovTimeHlp.TElps * 1f;

                if (!isOver1) if (time1 > timeLmt) isOver1 = true;
                if (!isOver2) if (time2 > timeLmt) isOver2 = true;
                if (!isOver3) if (time3 > timeLmt) isOver3 = true;

                // Timers are updated before drawing, so the call that finishes the last timer
                // draws nothing.
                if (isOver1 && isOver2 && isOver3) IsOver = true;
            }

            if (IsStart && !IsOver)
            {

                

                // Paths advance by Cfg.ItvPlus at each particle's rolled speed, independent of the
                // timers, which only choose size and visibility.
                ptp1.Update_always(spd1, Cfg.ItvPlus);



                ptp2.Update_always(spd2, Cfg.ItvPlus);
               


                ptp3.Update_always(spd3, Cfg.ItvPlus);


                // Below 0.125 the full-size sprite is drawn, then the 0.6 sprite until timeLmt;
                // after that the particle is hidden even while its path still advances.
                if (time1 < 0.125f) Game1.Ctt.cPtc.DrawR(ptp1.RealPos, scaleBig, Game1.sbBltA);
                else if (time1 >= 0.125f && time1 < timeLmt) Game1.Ctt.cPtc.DrawR(ptp1.RealPos, scaleSmall, Game1.sbBltA);

                if (time2 < 0.125f) Game1.Ctt.cPtc.DrawG(ptp2.RealPos, scaleBig, Game1.sbBltA);
                else if (time2 >= 0.125f && time2 < timeLmt) Game1.Ctt.cPtc.DrawG(ptp2.RealPos, scaleSmall, Game1.sbBltA);

                if (time3 < 0.125f) Game1.Ctt.cPtc.DrawB(ptp3.RealPos, scaleBig, Game1.sbBltA);
                else if (time3 >= 0.125f && time3 < timeLmt) Game1.Ctt.cPtc.DrawB(ptp3.RealPos, scaleSmall, Game1.sbBltA);
            }
        }
    }
}
