/*
 * Accumulates elapsed time until it passes a limit, then latches as done. The constructor sets
 * only the limit, and Init clears both the flag and the time.
 */
namespace AldeRen
{
    /// <summary>
    /// 计时器
    /// </summary>
    public class OTT
    {
        bool isOK = false;
        public bool IsOK { get { return isOK; } }
        public float time { get; private set; }
        public float timeLmt { get; private set; }

        /// <summary>
        /// 计时器
        /// </summary>
        public OTT(float _lmt)
        {
            timeLmt = _lmt;
        }

        public void Init()
        {
            isOK = false;
            time = 0;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool Update(bool _isBombBegin, EBombType _eBombType)
        {
            if (isOK) return true;

            // Each call adds TElps scaled by TPlus. With a step of 0.01 and a factor of 1, a limit
            // of 0.5 is passed after about 50 calls; at a factor of 0.1 it takes about ten times
            // as many.
            time += MovTimeHlp.TElps
                * MovTimeHlp.TPlus(_isBombBegin, _eBombType);
            // Strictly greater, so reaching the limit exactly does not finish. Once done, time
            // stops growing until Init.
            if (time > timeLmt) isOK = true;
            return isOK;
        }

        /// <summary>
        /// 独有的短暂时间不停计时:
        /// </summary>
        public bool Update(float _itvPlus)
        {
            if (isOK) return true;

            // The caller supplies the step, and dividing by Res.W shrinks it when Res.W is above
            // 1.
            time += _itvPlus / Res.W;
            if (time > timeLmt) isOK = true;
            return isOK;
        }

    }
}
