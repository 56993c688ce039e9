/*
 * Spawns three upper-left enemies that enter one after another, and reports when the first, the
 * last or all of them have begun or ended. The constructor builds w0 to w2 with the same hp,
 * speed, score and firing settings; they differ only by name and entry offset. Init resets the
 * wave and all three enemies. Each frame, Draw then shows w0 and lets each later enemy in only
 * once its predecessor's TimeChk is true, so w2 can begin only after w1.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.PTP
{
    public class _01三个左上出现 : WaveBase
    {
        #region 属性
        /// <summary>
        /// Pause 2 with 3 shots at intervals of 0.017.
        /// </summary>
        private const float 停顿时间 = 2;

        #region 子弹相关
        private const int bnum = 3;
        private const float bItv = 0.017f;
        #endregion

        #region 关键判断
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
            get { return w2.IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsLastEnd
        {
            get { return w2.IsOver; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsOver
        {
            get
            {
                // Unlike IsLastEnd, which reads only w2, this needs all three to be over. With w2
                // over but w1 still active, IsLastEnd is true and IsOver is false.
                return w0.IsOver &&
                       w1.IsOver &&
                       w2.IsOver;
            }
        }
        #endregion
        #region 本波敌兵数
        /// <summary>
        /// A plain field that is not counted from w0 to w2.
        /// </summary>
        public int EnyCount = 3;
        #endregion
        #endregion

        /// <summary>
        /// Offsets: w1 (-25,-25), w2 (20,-35), times Res.V2; not mirrored from the right-side wave.
        /// </summary>
        public EXS.G3.左上出现.EN w0, w1, w2;

        #region 构造函数
        public _01三个左上出现(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            // The 0 argument comes before the pause time, as in the other upper-left wave.
            w0 = new EXS.G3.左上出现.EN("0",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, 0, 停顿时间, bnum, bItv, _score);
            w1 = new EXS.G3.左上出现.EN("1",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(-25f, -25f) * Res.V2, 0, 停顿时间, bnum, bItv, _score);
            w2 = new EXS.G3.左上出现.EN("2",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(20f, -35f) * Res.V2, 0, 停顿时间, bnum, bItv, _score);
        }
        #endregion

        #region 方法
        /// <summary>
        /// All three enemies are reset here, even though only w0 is drawn at first.
        /// </summary>
        public void Init()
        {
            BaseInit();
            w0.Init();
            w1.Init();
            w2.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();
            w0.Draw(_s);
            // Each enemy is drawn only after the previous one's TimeChk.
            if (w0.TimeChk) w1.Draw(_s); else return;
            if (w1.TimeChk) w2.Draw(_s); else return;
            // w2 has no successor, so its TimeChk changes nothing.
            if (w2.TimeChk) { }
        }
        #endregion
    }
}
