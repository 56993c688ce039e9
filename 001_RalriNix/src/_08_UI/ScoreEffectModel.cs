/*
 * Holds one floating score popup. The constructor picks a random offset once (each axis between -5
 * and 5, times Res.V2). Init resets the popup to idle, with scale 2.25, IsEd true and empty text.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using AldeRen;
using ContentSys;

namespace RalriNix._08_UI
{
    public class ScoreEffectModel
    {
        public bool IsBg, IsEd;
        const float scaleBg = 2.25f;
        const float scaleEd = 1f;
        const float scalePrm1 = 18f;
        public float scale;
        public Vector2 PAdj;
        const float PAdjPrm = 5f;
        public int Score;
        public string ScoreTxt;
        public ScoreEffectModel()
        {
            PAdj = new Vector2(RanHlp.Flt(-PAdjPrm, PAdjPrm),
                RanHlp.Flt(-PAdjPrm, PAdjPrm)) * Res.V2;
        }
        public void Init()
        {
            scale = scaleBg;
            IsBg = false;
            IsEd = true;
            Score = 0;
            ScoreTxt = "";
        }
        public void Update()
        {
            // Each call lowers scale by TElps*18. Once scale is at or below 1, Init restores it to
            // 2.25, so 2.25 runs down to 1 and then starts over.
            if (scale > scaleEd)
                scale -= MovTimeHlp.TElps * scalePrm1;
            else
                Init();
        }
    }
}
