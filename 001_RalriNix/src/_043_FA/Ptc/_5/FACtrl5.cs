/*
 * Emits up to twelve chained flower sprites outward from a position. Each slot builds a path from
 * _p to a random point within ±35, scaled by Res.W and Res.H. It moves the path by a
 * speed-dependent step and draws it with a per-slot variant chosen at Init. Slots are enabled one
 * after another, each once the previous slot's timer passes timeLmt, and finished paths are
 * rebuilt on the next call. The public IsStop and IsOver flags block new paths. IsStop also
 * enables pending slots at once, while IsOver freezes the timers. In both cases, particles already
 * in flight keep moving and drawing until their paths end.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;


namespace RalriNix._043_FA.Ptc._5
{
    public class FACtrl5
    {
        /// <summary>
        /// Within this class, these flags are only cleared by Init. They only gate Draw_Sub.
        /// </summary>
        public bool IsOver = false;
        public bool IsStop = false;

        const float scalePrm = 0.4f;

        const float spdLow = 16f;
        const float spdHigh = 150f;

        const float timeLmt = 0.05f;


        float edPosMin = -35f;
        float edPosMax =  35f;

        /// <summary>
        /// These are the bounds for the variant passed to DrawFlowerRan. It is rolled once per slot
        /// in Init, so a slot keeps the same variant across its rebuilt paths until the next Init.
        /// </summary>
        int ranMin = 0;
        int ranMax = 8;


        Ptp.PtpOneTime ptp1;
        float time1;
        bool isTime1;
        int ran1;

        Ptp.PtpOneTime ptp2;
        float time2;
        bool isTime2;
        int ran2;

        Ptp.PtpOneTime ptp3;
        float time3;
        bool isTime3;
        int ran3;

        Ptp.PtpOneTime ptp4;
        float time4;
        bool isTime4;
        int ran4;

        Ptp.PtpOneTime ptp5;
        float time5;
        bool isTime5;
        int ran5;

        Ptp.PtpOneTime ptp6;
        float time6;
        bool isTime6;
        int ran6;

        Ptp.PtpOneTime ptp7;
        float time7;
        bool isTime7;
        int ran7;

        Ptp.PtpOneTime ptp8;
        float time8;
        bool isTime8;
        int ran8;

        Ptp.PtpOneTime ptp9;
        float time9;
        bool isTime9;
        int ran9;

        Ptp.PtpOneTime ptp10;
        float time10;
        bool isTime10;
        int ran10;

        Ptp.PtpOneTime ptp11;
        float time11;
        bool isTime11;
        int ran11;

        Ptp.PtpOneTime ptp12;
        float time12;
        bool isTime12;
        int ran12;

        Vector2 ranEdPos = Vector2.Zero;

        /// <summary>
        /// Init resets every slot and re-rolls each slot's variant. Before the first Init, all
        /// variants are 0, since int fields default to zero.
        /// </summary>
        public void Init()
        {
            IsOver = false;

            IsStop = false;

            ptp1    = null;
            time1   = 0f;
            isTime1 = false;
            ran1    = RanHlp.Int(ranMin,ranMax);

            ptp2    = null;
            time2   = 0f;
            isTime2 = false;
            ran2    = RanHlp.Int(ranMin,ranMax);

            ptp3    = null;
            time3   = 0f;
            isTime3 = false;
            ran3    = RanHlp.Int(ranMin,ranMax);

            ptp4    = null;
            time4   = 0f;
            isTime4 = false;
            ran4    = RanHlp.Int(ranMin,ranMax);

            ptp5    = null;
            time5   = 0f;
            isTime5 = false;
            ran5    = RanHlp.Int(ranMin,ranMax);

            ptp6    = null;
            time6   = 0f;
            isTime6 = false;
            ran6    = RanHlp.Int(ranMin,ranMax);

            ptp7    = null;
            time7   = 0f;
            isTime7 = false;
            ran7    = RanHlp.Int(ranMin,ranMax);

            ptp8    = null;
            time8   = 0f;
            isTime8 = false;
            ran8    = RanHlp.Int(ranMin,ranMax);

            ptp9    = null;
            time9   = 0f;
            isTime9 = false;
            ran9    = RanHlp.Int(ranMin,ranMax);

            ptp10    = null;
            time10   = 0f;
            isTime10 = false;
            ran10    = RanHlp.Int(ranMin,ranMax);

            ptp11    = null;
            time11   = 0f;
            isTime11 = false;
            ran11    = RanHlp.Int(ranMin,ranMax);

            ptp12    = null;
            time12   = 0f;
            isTime12 = false;
            ran12    = RanHlp.Int(ranMin,ranMax);
        }

        /// <summary>
        /// Slot n+1 is processed only once slot n's flag is set, and each flag is checked right
        /// after its slot runs in this call.
        /// </summary>
        public void Draw(Vector2 _pos, SpriteBatch _sb, bool _isSpdUp)
        {
            Draw_Sub(_pos, _sb, ref ptp1, ref time1, ref isTime1, _isSpdUp, ran1);
            if (isTime1) Draw_Sub(_pos, _sb, ref ptp2, ref time2, ref isTime2, _isSpdUp, ran2);
            if (isTime2) Draw_Sub(_pos, _sb, ref ptp3, ref time3, ref isTime3, _isSpdUp, ran3);
            if (isTime3) Draw_Sub(_pos, _sb, ref ptp4, ref time4, ref isTime4, _isSpdUp, ran4);
            if (isTime4) Draw_Sub(_pos, _sb, ref ptp5, ref time5, ref isTime5, _isSpdUp, ran5);
            if (isTime5) Draw_Sub(_pos, _sb, ref ptp6, ref time6, ref isTime6, _isSpdUp, ran6);
            if (isTime6) Draw_Sub(_pos, _sb, ref ptp7, ref time7, ref isTime7, _isSpdUp, ran7);
            if (isTime7) Draw_Sub(_pos, _sb, ref ptp8, ref time8, ref isTime8, _isSpdUp, ran8);
            if (isTime8) Draw_Sub(_pos, _sb, ref ptp9, ref time9, ref isTime9, _isSpdUp, ran9);
            if (isTime9) Draw_Sub(_pos, _sb, ref ptp10, ref time10, ref isTime10, _isSpdUp, ran10);
            if (isTime10) Draw_Sub(_pos, _sb, ref ptp11, ref time11, ref isTime11, _isSpdUp, ran11);
            if (isTime11) Draw_Sub(_pos, _sb, ref ptp12, ref time12, ref isTime12, _isSpdUp, ran12);
        }

        void Draw_Sub(Vector2 _p, SpriteBatch _sb, ref Ptp.PtpOneTime _ptp, ref float _t, ref bool _isTime, bool _spdUp, int _ran)
        {
            // With IsOver or IsStop set, an empty slot falls through to the else branch. No path
            // is created and nothing is drawn, but the timer logic may still set the flag.
            if (_ptp == null && !IsOver && !IsStop)
            {
                ranEdPos.X = _p.X + RanHlp.Flt(edPosMin , edPosMax) * Res.W;
                ranEdPos.Y = _p.Y + RanHlp.Flt(edPosMin , edPosMax) * Res.H;

                _ptp = new Ptp.PtpOneTime(_p, ranEdPos);
            }
            else
            {
                if (!IsOver)
                {
                    // With an elapsed time of 0.016 per call, the timer reaches 0.064 after four
                    // increments, and the flag is set on the next call. Under IsStop, the flag is
                    // set on the first pass through here.
                    if (_t < timeLmt && !IsStop) { _t += MovTimeHlp.TElps; }
                    else { _isTime = true; }
                }

                // This null check is needed because the path can be null here when IsOver or
                // IsStop kept it from being created.
                if (_ptp != null)
                {
                    // Movement continues even while IsOver is set, so in-flight particles finish
                    // their paths. A finished path is nulled and, unless a flag blocks it, rebuilt
                    // on the next call.
                    if (!_ptp.IsOver) _ptp.Update_Q(!_spdUp ? spdLow * MovTimeHlp.TElps : spdHigh * MovTimeHlp.TElps);
                    else _ptp = null;

                    if (_ptp != null)
                    {
                        Game1.Ctt.c.DrawFlowerRan(_ptp.RealPos, _sb, _ran);
                    }
                }
            }
        }
    }
}
