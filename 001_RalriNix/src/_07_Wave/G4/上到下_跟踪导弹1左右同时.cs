/*
 * Creates two enemies in the constructor and, in Init, places one at WMin+100 and one at WMax-100,
 * each moving straight down from dg to d1. Draw always draws w01 and adds w02 only while
 * w01.TimeChk is true. The status properties read w01 as the first enemy and w02 as the last.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.上到下_跟踪导弹;

namespace RalriNix._07_Wave.G4
{
    public class 上到下_跟踪导弹1左右同时 : WaveBase
    {
        public _06_Eny._3C.G4.上到下_跟踪导弹.EN w01;
        public _06_Eny._3C.G4.上到下_跟踪导弹.EN w02;
        private int score;

        public 上到下_跟踪导弹1左右同时(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.score = _score;
            this.hp = _hp;
            this.spd = _spd;

            // The enemies are created here rather than in Init, so calling Init again reconfigures
            // the same two objects.
            w01 = new _06_Eny._3C.G4.上到下_跟踪导弹.EN();
            w02 = new _06_Eny._3C.G4.上到下_跟踪导弹.EN();
        }

        public bool IsFirstBegin { get { return w01.IsBegin; } }
        public bool IsFirstEnd { get { return w01.IsOver; } }

        public bool IsLastBegin { get { return w02.IsBegin; } }
        public bool IsLastEnd { get { return w02.IsOver; } }
        public bool TimeCheck_Last { get { return w02.TimeChk; } }

        /// <summary>
        /// True only when both enemies report IsOver.
        /// </summary>
        public bool IsCplt2_IsOver { get { return w01.IsOver && w02.IsOver; } }

        public int EnyCount = 2;


        public new void Init()
        {
            this.BaseInit();

            var dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            var d1 = 110 * Res.H;
            // The x here is WMin+100 scaled by Res.W, like the y values. The end point lies
            // straight below the start.
            var pBg = new Vector2((Res.WMin + 100) * Res.W, dg);
            var pEd = new Vector2((Res.WMin + 100) * Res.W, d1);
            // Both calls pass literal values, 1.5f and Score.S00100; the stored hp, spd and score
            // are not passed here.
            w01.Init(1.5f, pBg, pEd, Score.S00100);

            // dg and d1 get the same values again, so the right-hand enemy covers the same y range
            // as the left.
            dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            d1 = 110 * Res.H;
            pBg = new Vector2((Res.WMax - 100) * Res.W, dg);
            pEd = new Vector2((Res.WMax - 100) * Res.W, d1);
            w02.Init(1.5f, pBg, pEd, Score.S00100);
        }
        public new void Draw(string _s)
        {
            this.BaseDraw();
            w01.Draw(_s);
            if (w01.TimeChk) w02.Draw(_s);  else return;
            if (w02.TimeChk) ;
        }
    }
}
