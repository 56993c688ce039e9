/*
 * Wraps one 中上出现 enemy as a complete wave. The constructor copies hp and speed into the base
 * fields and builds w0 with a 6-unit pause, 30 bullets at 0.34 spacing and the given score. Init
 * resets the base wave and then the enemy, and Draw does the base drawing before the enemy's. With
 * only one enemy, every status property reads w0, so the first and last checks give the same
 * answers.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.PTP
{
    public class _01一个中上出现 : WaveBase
    {
        #region 属性
        private const float 停顿时间 = 6;

        #region 子弹相关
        private const int bnum = 30;
        private const float bItv = 0.34000003f;
        #endregion

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsFirstBegin
        {
            get { return w0.IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsFirstEnd
        {
            get { return w0.IsOver; }
        }
        public bool IsLastBegin
        {
            get { return w0.IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsLastEnd
        {
            get { return w0.IsOver; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsOver
        {
            get
            {
                return w0.IsOver;
            }
        }
        #endregion

        public EXS.G3.中上出现.EN w0;

        #region 构造函数
        public _01一个中上出现(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            
            // The value passed on is _prm times the base class's nextPrm. The offset is
            // Vector2.Zero, where the three-enemy waves give their later enemies nonzero offsets.
            w0 = new EXS.G3.中上出现.EN("0",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, 0, 停顿时间, bnum, bItv, _score);
        }
        #endregion

        #region 方法
        public void Init()
        {
            BaseInit();
            w0.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();
            w0.Draw(_s);
            if (w0.TimeChk) {}
        }
        #endregion
    }
}
