/*
 * Produces a short random shake of a position. Init fills one random offset per time step, each
 * axis within ±11, and clears the timer. Update advances the timer by step times 震动频率, capped at
 * fTimeLimit, and sets V2ShockPos to the base position passed in plus the offset for the current
 * step. It sets IsShockFinish on the first call after the cap is reached.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._00_Hlp.Effect2D.Ptc
{
    public class Ptc2D_Shock
    {
        //<<Base>>
        Vector2[] 震动坐标Amend;

        //<<Properties>>
        float fTimeLimit = 50;
        float fTime;
        int 震动频率 = 32;
        bool isShowBoss;
        Vector2 v2ShockPos;
        bool isShockFinish;
        Vector2 v2BasePos;
        public float FTime { get { return fTime; } }
        public bool IsShowBoss { get { return isShowBoss; } set { isShowBoss = value; } }
        public Vector2 V2ShockPos { get { return v2ShockPos; } set { v2ShockPos = value; } }
        public bool IsShockFinish { get { return isShockFinish; } }
        public Vector2 V2BasePos { get { return v2BasePos; } set { v2BasePos = value; } }

        //<<Constructor>>
        //_fTimeLimit--max time. 50.
        //_震动频率--shock rate. 32.
        public Ptc2D_Shock(float _fTimeLimit, int _震动频率, Vector2 _v2BasePos)
        {
            fTimeLimit = _fTimeLimit;
            震动频率 = _震动频率;
            // There is one offset per whole unit of fTimeLimit. Capping fTime keeps (int)fTime - 1
            // between 0 and fTimeLimit - 1.
            震动坐标Amend = new Vector2[(int)fTimeLimit];
            v2BasePos = _v2BasePos;
            v2ShockPos = _v2BasePos;
        }

        //<<Methods>>
        //Init.
        public void Init()
        {
            isShowBoss = false;
            isShockFinish = false;
            fTime = 0;
            //Random.
            for (int i = 0; i < 震动坐标Amend.Length; i++)
            {
                震动坐标Amend[i].X = HelperSystem.RanHlp.Flt(-震动坐标Amend_Max, 震动坐标Amend_Max);
                震动坐标Amend[i].Y = HelperSystem.RanHlp.Flt(-震动坐标Amend_Max, 震动坐标Amend_Max);
            }
        }
        private const float 震动坐标Amend_Max = 11;
        //Update.
        public void Update(float fMovFctPerSec, Vector2 v2BasePos)
        {
            if (isShockFinish == false)
            {
                if (fTime < fTimeLimit)
                {
                    // With rate 32 and a step of 1/60, fTime gains about 0.53 per call, so the
                    // default limit of 50 is reached on the 94th call.
                    fTime += fMovFctPerSec * 震动频率;
                    if (fTime > fTimeLimit) fTime = fTimeLimit;
                    //网格点.
                    if (fTime > 1) v2ShockPos = v2BasePos + 震动坐标Amend[(int)fTime - 1];
                }
                else
                {
                    isShockFinish = true;
                }
            }
        }
    }
}
