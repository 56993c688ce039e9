/*
 * Holds bullet-pattern bookkeeping state. BaseBlt carries an elapsed-time counter plus finished
 * and final-draw flags, which BaseInit returns to their start values. BaseBlt2 carries one draw
 * flag per group and one per bullet, which Init allocates.
 */
namespace RalriNix._01_BltCtrl_1
{
    public class BaseBlt
    {
        public float fTimes;
        public bool isOver;
        public bool isNeedDrawFinalSmall;
        public float fNeedDrawFinalLmt = 4.5f;
        private float fNeedDrawFinal;
        public bool isNeedDrawFinal;
        public bool IsNeedDrawFinal { get { return isNeedDrawFinal; } }
        public float FNeedDrawFinal { get { return fNeedDrawFinal; } set { fNeedDrawFinal = value; } }
        /// <summary>
        /// Returns to a fresh run with both final-draw flags on; fNeedDrawFinalLmt keeps whatever
        /// value it has.
        /// </summary>
        public void BaseInit()
        {
            fTimes = 0;
            isOver = false;
            fNeedDrawFinal = 0;
            isNeedDrawFinal = true;
            isNeedDrawFinalSmall = true;
        }
    }

    public class BaseBlt2
    {
        internal bool[,] isNeedDraw;
        internal bool[] isNeedDrawGrp;

        internal const float fSoundDelayLmt = 0.2f;
        internal float fSoundDelay = 0.15f;

        /// <summary>
        /// Allocates new arrays on each call and marks everything for drawing; _grpNum 3 with _bNum
        /// 5 gives 3 group flags and 15 bullet flags.
        /// </summary>
        internal void Init(int _grpNum, int _bNum)
        {
            isNeedDrawGrp = new bool[_grpNum];
            isNeedDraw = new bool[_grpNum, _bNum];
            for (int i = 0; i < _grpNum; i++)
            {
                isNeedDrawGrp[i] = true;
                for (int j = 0; j < _bNum; j++)
                {
                    isNeedDraw[i, j] = true;
                }
            }
        }
    }
}
