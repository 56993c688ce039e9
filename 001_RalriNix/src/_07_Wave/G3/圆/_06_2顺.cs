/*
 * Builds six 圈半最后直行_顺 enemies on concentric circles around one center, with radii stepping by 10
 * units (times Res.W) from the given _r. The enemies are released one at a time. Draw chains them
 * through each enemy's TimeChk, and once the sixth passes it advances the OTT timer that Init
 * creates, storing the result in isCplt1. Radius and center live in public static fields that
 * every instance shares and every constructor rewrites.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using EXS = RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G3.圆
{
    /// <remarks>
    /// 方式
    /// 6圈重叠
    /// final直行_顺
    /// 创建方式
    /// 构造时创建
    /// </remarks>
    public class _06_2顺 : WaveBase
    {
        #region 上方矩形范围：区域1那种
        /// <summary>
        /// Passed unchanged to all six enemies as their circling time.
        /// </summary>
        private const int cirTime = 2200;
        #endregion

        #region 属性
        #region 半径
        /// <summary>
        /// Static initial values are computed once, when the type is first used, from Res.W at that
        /// moment. Each constructor then overwrites all six radii.
        /// </summary>
        public static float r0 = 160f * Res.W;
        public static float r1 = 170f * Res.W;
        public static float r2 = 180f * Res.W;
        public static float r3 = 190f * Res.W;
        public static float r4 = 200f * Res.W;
        public static float r5 = 210f * Res.W;
        #endregion
        #region 圆心
        /// <summary>
        /// 圆心
        /// </summary>
        public static Vector2 center = new Vector2(Res.ScrCenter.X, 40 * Res.H);
        #endregion

        /// <summary>
        /// The enemies go from innermost w0 to outermost w5, and they are drawn in this order.
        /// </summary>
        public EXS.G3.圆.圈半最后直行_顺.EN w0, w1, w2, w3, w4, w5;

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
            get { return w5.IsBegin; }
        }

        /// <summary>
        /// 关键判断，可外部访问
        /// </summary>
        public bool IsLastEnd
        {
            get { return w5.IsOver; }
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
                       w2.IsOver &&
                       w3.IsOver &&
                       w4.IsOver &&
                       w5.IsOver;
            }
        }
        #endregion
        #region 本波敌兵数
        /// <summary>
        /// Equals the six enemies w0 through w5.
        /// </summary>
        public int EnyCount = 6;
        #endregion
        #endregion

        #region 构造函数
        public _06_2顺(float _hp, Vector2 _spd, float _prm, float _r, Vector2 _center, int _score)
        {
            // Example: _r = 150 gives radii of 150, 160, 170, 180, 190 and 200, each multiplied by
            // Res.W, so w0 rides the innermost circle and w5 the outermost.
            r0 = (_r + 0) * Res.W;
            r1 = (_r + 10) * Res.W;
            r2 = (_r + 20) * Res.W;
            r3 = (_r + 30) * Res.W;
            r4 = (_r + 40) * Res.W;
            r5 = (_r + 50) * Res.W;
            center = _center;
            hp = _hp;
            // Speed is divided by Res.W before it is stored and passed on, while the radii are
            // multiplied by it.
            spd = _spd / Res.W;
            // Center and radius are value types, so each enemy gets copies. Later changes to the
            // static fields do not affect enemies that are already built.
            w0 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r0, "0",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
            w1 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r1, "1",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
            w2 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r2, "2",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
            w3 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r3, "3",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
            w4 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r4, "4",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
            w5 = new EXS.G3.圆.圈半最后直行_顺.EN(center, r5, "5",
                                              hp, _prm * nextPrm, EBrkType.s1,
                                              spd, Vector2.Zero, cirTime, _score);
        }
        #endregion

        #region 方法
        public void Init()
        {
            BaseInit();
            // Every Init replaces ott with a fresh 1.2f timer. Draw advances whatever instance
            // Init last created.
            ott = new OTT(1.2f);
            ott.Init();
            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
            w4.Init();
            w5.Init();
        }

        public void Draw(string _s)
        {
            BaseDraw();
            w0.Draw(_s);
            // Each enemy is drawn only while its predecessor's TimeChk holds. The first failure
            // returns, skipping every later enemy, the timer and the completion check below.
            if (w0.TimeChk) w1.Draw(_s); else return;
            if (w1.TimeChk) w2.Draw(_s); else return;
            if (w2.TimeChk) w3.Draw(_s); else return;
            if (w3.TimeChk) w4.Draw(_s); else return;
            if (w4.TimeChk) w5.Draw(_s); else return;

            // The timer advances by Cfg.ItvPlus, and isCplt1 is updated, only once all six TimeChk
            // checks have passed in this call.
            if (w5.TimeChk)
                isCplt1 = ott.Update(Cfg.ItvPlus);
            
            // Reached only when no earlier return fired. It passes the IsOver flags of w2 through
            // w5 to update isCplt2; w0 and w1 are not included.
            IsCplt.Chk(ref isCplt2,
                       w2.IsOver,
                       w3.IsOver,
                       w4.IsOver,
                       w5.IsOver);
        }
        #endregion
    }
}
