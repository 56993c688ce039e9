/*
 * Builds a wave of three 右中上出现 enemies that appear one after another, all sharing hp, speed, the
 * parameter, midYAdj and the score. These enemies take no pause or bullet settings. Draw draws w0
 * every frame and draws each later enemy only while its predecessor's TimeChk holds, returning as
 * soon as one fails. The first and last checks read w0 and w2. The wave is over only when all
 * three are over.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.PTP
{
    public class _02三个右中上出现 : WaveBase
    {
        #region 属性
        /// <summary>
        /// Set once from the constructor argument and passed unchanged to all three enemies.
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
        #endregion
        #region 本波敌兵数
        /// <summary>
        /// Equals the three enemies w0, w1 and w2.
        /// </summary>
        public int EnyCount = 3;
        #endregion
        #endregion

        public EXS.G3.右中上出现.EN w0, w1, w2;

        #region 构造函数
        public _02三个右中上出现(float _hp, Vector2 _spd, float _prm, float _midYAdj, int _score)
        {
            hp = _hp;
            spd = _spd;
            midYAdj = _midYAdj;

            w0 = new EXS.G3.右中上出现.EN("0",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, midYAdj,_score);
            // The offsets are (-25, -25) for w1 and (20, -35) for w2, scaled by Res.V2. w0 keeps a
            // zero offset.
            w1 = new EXS.G3.右中上出现.EN("1",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(-25f, -25f) * Res.V2, midYAdj, _score);
            w2 = new EXS.G3.右中上出现.EN("2",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, new Vector2(20f, -35f) * Res.V2, midYAdj, _score);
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
            // w1 waits on w0.TimeChk. If it fails this frame, Draw returns and w2 is not drawn
            // either.
            if (w0.TimeChk) w1.Draw(_s); else return;
            // w2 waits on w1.TimeChk in the same way.
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) { }
        }
        #endregion
    }
}
