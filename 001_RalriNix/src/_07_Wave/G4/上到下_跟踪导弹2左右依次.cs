/*
 * Creates two enemies of the second enemy type in the constructor and, in Init, places them at
 * WMin+100 and WMax-100 on identical downward paths. Draw always draws w01 and adds w02 only while
 * w01.TimeChk is true. The status properties read w01 for the first enemy, w02 for the last and
 * both for completion.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.上到下_跟踪导弹2;

namespace RalriNix._07_Wave.G4
{
    public class 上到下_跟踪导弹2左右依次 : WaveBase
    {
        public _06_Eny._3C.G4.上到下_跟踪导弹2.EN w01;
        public _06_Eny._3C.G4.上到下_跟踪导弹2.EN w02;
        private int score;

        public 上到下_跟踪导弹2左右依次(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.score = _score;
            this.hp = _hp;
            this.spd = _spd;

            // Both enemies exist from construction on, so the status properties can be read before
            // Init without a null object.
            w01 = new _06_Eny._3C.G4.上到下_跟踪导弹2.EN();
            w02 = new _06_Eny._3C.G4.上到下_跟踪导弹2.EN();
        }

        public bool IsFirstBegin { get { return w01.IsBegin; } }
        public bool IsFirstEnd { get { return w01.IsOver; } }

        public bool IsLastBegin { get { return w02.IsBegin; } }
        public bool IsLastEnd { get { return w02.IsOver; } }
        public bool TimeCheck_Last { get { return w02.TimeChk; } }

        /// <summary>
        /// True only once both w01 and w02 report IsOver.
        /// </summary>
        public bool IsCplt2_IsOver { get { return w01.IsOver && w02.IsOver; } }

        public int EnyCount = 2;


        public new void Init()
        {
            this.BaseInit();

            var dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            var d1 = 110 * Res.H;
            // The x uses WMin+100 and WMax-100 scaled by Res.W, as y is scaled by Res.H. The left
            // enemy is placed first, then the right.
            var pBg = new Vector2((Res.WMin + 100) * Res.W, dg);
            var pEd = new Vector2((Res.WMin + 100) * Res.W, d1);
            w01.Init(1.5f, pBg, pEd, Score.S00100);

            dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            d1 = 110 * Res.H;
            // Mirrors the left enemy's x at WMax-100, keeping the same dg and d1 rows.
            pBg = new Vector2((Res.WMax - 100) * Res.W, dg);
            pEd = new Vector2((Res.WMax - 100) * Res.W, d1);
            w02.Init(1.5f, pBg, pEd, Score.S00100);
        }
        public new void Draw(string _s)
        {
            this.BaseDraw();
            w01.Draw(_s);
            // w02 is drawn only while w01.TimeChk is true; otherwise the else below returns.
            if (w01.TimeChk) w02.Draw(_s) ;
            else return;

            if (w02.TimeChk) ;
        }
    }
}
