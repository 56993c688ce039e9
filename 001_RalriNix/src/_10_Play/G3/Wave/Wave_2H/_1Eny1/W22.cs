using RalriNix._07_Wave.G3.PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    /// <summary>
    /// 波数.
    /// </summary>
    public class W22 : WaveBase
    {
        /// <summary>
        /// 波.
        /// </summary>
        _04向下折返三段 w0;

        //状态取得 属性*****
        /// <summary>
        /// 首个敌人出现了.
        /// </summary>
        public bool IsFirstBegin
        {
            get
            {
                return w0.IsFirstBegin;
            }
        }

        /// <summary>
        /// 首个敌人消失了.
        /// </summary>
        public bool IsFirstEnd
        {
            get
            {
                return w0.IsFirstEnd;
            }
        }

        /// <summary>
        /// 末尾敌人出现了.
        /// </summary>
        public bool IsLastBegin
        {
            get
            {
                return w0.IsLastBegin;
            }
        }

        /// <summary>
        /// 末尾敌人消失了.
        /// </summary>
        public bool IsLastEnd
        {
            get
            {
                return w0.IsLastEnd;
            }
        }
        //*****状态取得 属性

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_hp"></param>
        /// <param name="_spd"></param>
        /// <param name="_prm"></param>
        public W22(float _hp, Vector2 _spd, float _prm)
        {
            CName = "4.";

            //*****波
            w0 = new _04向下折返三段(_hp, _spd, _prm);
            //*****波
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();
            w0.Init();
        }

        /// <summary>
        /// 绘制.
        /// </summary>
        public void Draw()
        {
            BaseDraw();
            // Once both the delay and the completion check are done, the wave draws nothing more
            // except BaseDraw.
            if (isCplt1 && isCplt2) return;
            w0.Draw(CName);
            // The 0.2 s delay only advances after the fourteenth enemy (w13) has passed its time
            // check.
            if (w0.w13.TimeChk) isCplt1 = Delay1.Update(Cfg.ItvPlus);
            IsCplt.Chk(ref isCplt2,
                w0.IsOver);
        }
    }
}
