/*
 * Pairs a main enemy with a trio that takes the main enemy's current path position on each call.
 * Both are drawn from the first call, with no IsNext gating, until isCplt1 and isCplt2 are both
 * set. Delay1 only advances while the main enemy's time check holds.
 */
using RalriNix._07_Wave.G3.PTP;
using RalriNix._07_Wave.G3.圆;
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp.Score;

namespace RalriNix._10_Play.G3.Wave.Wave_3L._1Eny1
{
    public class W23 : WaveBase
    {
        private _01一个左上出现 w主;
        public bool IsFirstBegin { get { return w主.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w主.IsFirstEnd; } }
        public bool IsLastBegin { get { return w主.IsLastBegin; } }
        public bool IsLastEnd { get { return w主.IsLastEnd; } }
        private _09_1逆 w从3个;

        /// <summary>
        /// Field initializers run before the constructor body, so r and startPos already hold their
        /// Res-scaled values when they are passed to _09_1逆.
        /// </summary>
        private float r = 50f * Res.W;
        private Vector2 startPos = new Vector2(-120, -120) * Res.V2;

        public W23(float _hp, Vector2 _spd, float _prm, int _score)
        {
            CName = "4.";
            w主 = new _01一个左上出现(_hp, _spd, _prm, _score);
            w从3个 = new _09_1逆(_hp, _spd, _prm, startPos, r, _score);
        }
        public void Init()
        {
            BaseInit();
            Delay1 = new OTT(0.2f);
            Delay1.Init();

            w主.Init();
            w从3个.Init();
        }
        public void Draw()
        {
            BaseDraw();
            if (isCplt1 && isCplt2) { return; }

            w主.Draw(CName);
            // The trio receives this call's RealPos of the main enemy's path.
            w从3个.Draw(CName, w主.w0.ctrl.init.path.RealPos);
            if(w主.w0.TimeChk) { isCplt1 = Delay1.Update(Cfg.ItvPlus); }
            // Only the first enemy of each part is checked for IsOver.
            IsCplt.Chk(ref isCplt2, w主.w0.IsOver, w从3个.w0.IsOver);
        }
    }
}
