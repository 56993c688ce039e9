/*
 * Runs a wave of one main enemy and a follower group whose drawing is tied to the main enemy's
 * current position. Each frame draws both groups and starts the 0.2 delay once the main enemy's
 * TimeChk is true. After both isCplt1 and isCplt2 are set, only BaseDraw still runs. The four
 * public flags pass the main group's state on to the code that sequences waves.
 */
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// 砲台x1的波.共8个敌人.
    /// </summary>
    public class W23 : WaveBase
    {
        /// <summary>
        /// 主波.
        /// </summary>
        _01一个左上出现 w主;

        /// <summary>
        /// 从波.
        /// </summary>
        _09_1逆 w从3个;

        //状态取得 属性*****
        /// <summary>
        /// 首个敌人出现了.
        /// </summary>
        public bool IsFirstBegin
        {
            get
            {
                return w主.IsFirstBegin;
            }
        }

        /// <summary>
        /// 首个敌人消失了.
        /// </summary>
        public bool IsFirstEnd
        {
            get
            {
                return w主.IsFirstEnd;
            }
        }

        /// <summary>
        /// 末尾敌人出现了.
        /// </summary>
        public bool IsLastBegin
        {
            get
            {
                return w主.IsLastBegin;
            }
        }

        /// <summary>
        /// 末尾敌人消失了.
        /// </summary>
        public bool IsLastEnd
        {
            get
            {
                return w主.IsLastEnd;
            }
        }
        //*****状态取得 属性

        //距离中心的半径.
        private float r = 50 * Res.W;

        //第一个点位.
        private Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        /// <summary>
        /// The field initializers for r and startPos run before this body, so both already hold
        /// their scaled values when they are passed to the follower group.
        /// </summary>
        public W23(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";

            //波数
            w主 = new _01一个左上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            w主.Init();
            w从3个.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            BaseDraw();
            // Once both completion flags are set, nothing below runs again.
            if (isCplt1 && isCplt2) return;
            w主.Draw(CName);
            // The main enemy's RealPos is read again every frame, so the followers use where it is
            // now and not where it started.
            w从3个.Draw(CName, w主.w0.ctrl.init.path.RealPos);
            // The delay only advances on frames where the main enemy's TimeChk is true, and its
            // result becomes isCplt1.
            if (w主.w0.TimeChk) isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // Completion reads only the main enemy's IsOver and the first follower's IsOver.
            IsCplt.Chk(ref isCplt2,
                w主.w0.IsOver,
                w从3个.w0.IsOver);
        }
    }
}
