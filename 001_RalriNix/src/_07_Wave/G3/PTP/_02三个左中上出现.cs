/*
 * Builds a wave of three 左中上出现 enemies released in order, sharing hp, speed, the parameter,
 * midYAdj and the score. Draw chains them through each predecessor's TimeChk and returns early
 * when one fails. Beyond the first, last and overall checks, this wave exposes each enemy's IsHp0
 * separately so outside code can react to a single enemy.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.PTP
{
    public class _02三个左中上出现 : WaveBase
    {
        #region 属性
        /// <summary>
        /// Stored from the constructor and handed to every enemy as-is.
        /// </summary>
        private float midYAdj;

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
                return w0.IsOver &&
                       w1.IsOver &&
                       w2.IsOver;
            }
        }

        /// <summary>
        /// IsHp0_0, IsHp0_1 and IsHp0_2 map to w0, w1 and w2, in declaration order.
        /// </summary>
        public bool IsHp0_0
        { get { return w0.IsHp0; } }
        public bool IsHp0_1
        { get { return w1.IsHp0; } }
        public bool IsHp0_2
        { get { return w2.IsHp0; } }
        #endregion
        #region 本波敌兵数
        /// <summary>
        /// Equals the three enemies w0, w1 and w2.
        /// </summary>
        public int EnyCount = 3;
        #endregion
        #endregion

        public EXS.G3.左中上出现.EN w0, w1, w2;

        #region 构造函数
        public _02三个左中上出现(float _hp, Vector2 _spd, float _prm, float _midYAdj, int _score)
        {
            hp = _hp;
            spd = _spd;
            midYAdj = _midYAdj;

            w0 = new EXS.G3.左中上出现.EN("0",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, midYAdj, _score);
            // This wave uses the same offsets as the 右中上出现 wave: (-25, -25) and (20, -35), times
            // Res.V2. They are not mirrored for the left side.
            w1 = new EXS.G3.左中上出现.EN("1",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(-25f, -25f) * Res.V2, midYAdj, _score);
            w2 = new EXS.G3.左中上出现.EN("2",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(20f,-35f) * Res.V2, midYAdj, _score);
            
        }
        #endregion

        #region 方法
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
            // w1 is drawn only when w0.TimeChk holds this frame. Otherwise Draw returns, so w2 is
            // skipped too.
            if (w0.TimeChk) w1.Draw(_s); else return;
            // w2 waits on w1.TimeChk, so all earlier checks must pass in the same call.
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) {}
        }
        #endregion
    }
}
