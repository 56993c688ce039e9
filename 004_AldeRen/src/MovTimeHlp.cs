/*
 * Turns FPS_Static.Fps into a per-update time step and gives scale factors for it that depend on
 * the current bomb state.
 */
using AldeRen.FPS;

namespace AldeRen
{
    /// <summary>
    /// 移动时间
    /// </summary>
    public static class MovTimeHlp
    {
        /// <summary>
        /// 时间
        /// </summary>
        public static float TElps
        {
            get
            {
                // Fps is divided by 6000, so an Fps of 60 gives a step of 0.01.
                return FPS_Static.Fps / 6000f;
            }
        }

        public static float MovFctPerSec_RoSpd_EnyBlt(bool _isBombBegin, EBombType _type)
        {
            // Returns the full step in exactly the cases where TPlus returns 1, and 0 otherwise.
            if (IsTimesPlus(_isBombBegin, _type))
            {
                return FPS_Static.Fps / 6000f;
            }
            else
            {
                return 0;
            }
        }
        static bool IsTimesPlus(bool _isBombBegin, EBombType _type)
        {
            return (!_isBombBegin && _type == EBombType.BulletTime) ||
                (_type == EBombType.DefenseField);
        }
        public static float TPlus(bool _isBombBegin, EBombType _type)
        {
            // Returns 1 when the type is BulletTime and _isBombBegin is false, or when the type is
            // DefenseField. Otherwise it returns 0.1, so timers scaled by it run at a tenth of the
            // speed.
            return (TimePlus_1(_isBombBegin, _type) || TimePlus_2(_type)) ? 1 : 0.1f;
        }
        static bool TimePlus_1(bool _isBombBegin, EBombType _type)
        {
            return (!_isBombBegin && _type == EBombType.BulletTime);
        }
        static bool TimePlus_2(EBombType _type)
        {
            return (_type == EBombType.DefenseField);
        }


        /// <summary>
        /// 开始时是否为DefenseField
        /// </summary>
        public static bool IsBeginDefenseField(bool _isBegin, EBombType _type)
        {
            return _isBegin && _type == EBombType.DefenseField;
        }
    }
}
