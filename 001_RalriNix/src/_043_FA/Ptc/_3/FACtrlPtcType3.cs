/*
 * Streams a chain of up to twelve blue particles inward to a position. Each slot starts at a
 * random point within ±25 of _pos, scaled by Res.W and Res.H, and travels to _pos. A slot becomes
 * active only after the previous slot's timer passes timeLmt. A slot whose particle finishes gets
 * a fresh one on its next call, so the chain repeats until Init clears it. Each slot's state is a
 * path, a timer and a flag, all passed by ref into one shared routine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;


namespace RalriNix._043_FA.Ptc._3
{
    public class FACtrlPtcType3
    {
        const float scalePrm = 0.2f;

        /// <summary>
        /// The per-call step for Update_Q is one of these values multiplied by the elapsed time.
        /// The higher one is used when Draw is called with _isSpdUp.
        /// </summary>
        const float spdLow = 16f;
        const float spdHigh = 150f;

        /// <summary>
        /// This is the delay before the next slot is enabled. With an elapsed time of 0.016 per
        /// call, the timer reaches 0.064 after four increments, so the flag is set on the fifth
        /// call after the creating call.
        /// </summary>
        const float timeLmt = 0.05f;


        float edPosMin = -25f;
        float edPosMax =  25f;


        Ptp.PtpOneTime ptp1;
        float time1;
        bool isTime1;

        Ptp.PtpOneTime ptp2;
        float time2;
        bool isTime2;

        Ptp.PtpOneTime ptp3;
        float time3;
        bool isTime3;

        Ptp.PtpOneTime ptp4;
        float time4;
        bool isTime4;

        Ptp.PtpOneTime ptp5;
        float time5;
        bool isTime5;

        Ptp.PtpOneTime ptp6;
        float time6;
        bool isTime6;

        Ptp.PtpOneTime ptp7;
        float time7;
        bool isTime7;

        Ptp.PtpOneTime ptp8;
        float time8;
        bool isTime8;

        Ptp.PtpOneTime ptp9;
        float time9;
        bool isTime9;

        Ptp.PtpOneTime ptp10;
        float time10;
        bool isTime10;

        Ptp.PtpOneTime ptp11;
        float time11;
        bool isTime11;

        Ptp.PtpOneTime ptp12;
        float time12;
        bool isTime12;

        /// <summary>
        /// This scratch start point is shared by all slots and is passed by value to each new path.
        /// </summary>
        Vector2 ranEdPos = Vector2.Zero;

        public void Init()
        {
            ptp1    = null;
            time1   = 0f;
            isTime1 = false;

            ptp2    = null;
            time2   = 0f;
            isTime2 = false;

            ptp3    = null;
            time3   = 0f;
            isTime3 = false;

            ptp4    = null;
            time4   = 0f;
            isTime4 = false;

            ptp5    = null;
            time5   = 0f;
            isTime5 = false;

            ptp6    = null;
            time6   = 0f;
            isTime6 = false;

            ptp7    = null;
            time7   = 0f;
            isTime7 = false;

            ptp8    = null;
            time8   = 0f;
            isTime8 = false;

            ptp9    = null;
            time9   = 0f;
            isTime9 = false;

            ptp10    = null;
            time10   = 0f;
            isTime10 = false;

            ptp11    = null;
            time11   = 0f;
            isTime11 = false;

            ptp12    = null;
            time12   = 0f;
            isTime12 = false;
        }

        /// <summary>
        /// Each later slot runs only once the previous slot's flag is set. Each flag is checked
        /// right after its slot runs, so a slot can be enabled and drawn in the same call. Flags
        /// stay set until Init, so enabled slots keep running.
        /// </summary>
        public void Draw(Vector2 _pos, SpriteBatch _sb, bool _isSpdUp)
        {
            Draw_Sub(_pos, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp);
            if (isTime1) Draw_Sub(_pos, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp);
            if (isTime2) Draw_Sub(_pos, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp);
            if (isTime3) Draw_Sub(_pos, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp);
            if (isTime4) Draw_Sub(_pos, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp);
            if (isTime5) Draw_Sub(_pos, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp);
            if (isTime6) Draw_Sub(_pos, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp);
            if (isTime7) Draw_Sub(_pos, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp);
            if (isTime8) Draw_Sub(_pos, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp);
            if (isTime9) Draw_Sub(_pos, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp);
            if (isTime10) Draw_Sub(_pos, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp);
            if (isTime11) Draw_Sub(_pos, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp);
        }

        void Draw_Sub(Vector2 _pos, SpriteBatch _sb, ref Ptp.PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _isSpdUp)
        {
            // The creating call neither advances the timer nor draws. Timing and movement start on
            // the next call.
            if (_ptp == null)
            {
                ranEdPos.X = _pos.X + RanHlp.Flt(edPosMin , edPosMax) * Res.W;
                ranEdPos.Y = _pos.Y + RanHlp.Flt(edPosMin , edPosMax) * Res.H;

                _ptp = new Ptp.PtpOneTime(ranEdPos, _pos);
            }
            else
            {
                // Once set, _isTime stays true for this slot even after its particle is replaced.
                if (_t < timeLmt) { _t += MovTimeHlp.TElps; }
                else { _isTime = true; }

                // A finished path is dropped here and replaced by a new random one on the
                // following call, which leaves a one-call gap in that slot's drawing.
                if (!_ptp.IsOver) _ptp.Update_Q(!_isSpdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps);
                else _ptp = null;

                if (_ptp != null)
                    Game1.Ctt.cPtc.DrawB(_ptp.RealPos, scalePrm * Res.W, _sb);
            }
        }
    }
}
