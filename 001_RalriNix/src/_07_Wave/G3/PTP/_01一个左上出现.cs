/*
 * Wraps one 左上出现 enemy as a complete wave. The constructor stores hp and speed in the base fields
 * and builds w0 with a 6-unit pause, 30 bullets spaced 0.34 apart and the score. Init resets the
 * base and then the enemy, and Draw draws the base and then the enemy. Every status property reads
 * w0 only, so the first and last checks return the same values.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.PTP
{
    public class _01一个左上出现 : WaveBase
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

        public EXS.G3.左上出现.EN w0;

        #region 构造函数
        public _01一个左上出现(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            
            // The arguments follow the 中上出现 wave exactly, including the 0 before the pause time
            // and a zero offset. The constants above match those of the other two single-enemy
            // waves.
            w0 = new EXS.G3.左上出现.EN("0",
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
