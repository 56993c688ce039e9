/*
 * Builds a third variant of the six-enemy setup, using fields w21 to w26 and x offsets shifted
 * from the first group in the opposite direction to the second. Init derives each start x and
 * middle x from the d1 and d2 locals, while every enemy shares the dg and dco rows, hp, spd, score
 * and 0.1f. Draw reveals the enemies in order and stops at the first TimeChk that is false.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.Ctrl025;


namespace RalriNix._07_Wave.G4
{
    public class 万岁冲锋1_分叉2组_3 : WaveBase
    {
        private int score;

        public 万岁冲锋1_分叉2组_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
        }

        public bool IsFirstBegin { get { return w21.IsBegin; } }
        public bool IsFirstEnd { get { return w21.IsOver; } }

        public bool IsLastBegin { get { return w26.IsBegin; } }
        public bool IsLastEnd { get { return w26.IsOver; } }
        public bool TimeCheck_Last { get { return w26.TimeChk; } }
        /// <summary>
        /// True only after all six enemies, w21 through w26, report IsOver.
        /// </summary>
        public bool IsOver { get { return w21.IsOver && w22.IsOver && w23.IsOver && w24.IsOver && w25.IsOver && w26.IsOver; } }

        public int EnyCount = 6;
        public _06_Eny._3C.G4.Ctrl025.EN w21 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w22 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w23 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w24 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w25 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w26 = new _06_Eny._3C.G4.Ctrl025.EN();

        public new void Init()
        {
            this.BaseInit();

            var dg = -10 * Res.H; var dco = 100 * Res.H;
            // Against the first group, every start x is 10 smaller (400 to 390, 50 to 40) and
            // every middle x 10 larger (300 to 310, 400 to 410), so each start x sits 20 below the
            // second group's.
            var d1 = Res.WMin + 390;
            var d2 = Res.WMin + 310;
            var pBg = new Vector2(d1 * Res.W, dg);
            var pMid = new Vector2(d2 * Res.W, dco);
            w21.Init(hp, 0.1f, pBg, pMid, spd, score);

            // With Res.W at 1, w22 crosses most of the row, from x WMin+40 to WMin+410.
            d1 = Res.WMin + 40;
            d2 = Res.WMin + 410;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w22.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 340;
            d2 = Res.WMin + 310;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w23.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 90;
            d2 = Res.WMin + 160;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w24.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 240;
            d2 = Res.WMin + 290;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w25.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 280;
            d2 = Res.WMin + 220;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w26.Init(hp, 0.1f, pBg, pMid, spd, score);

        }

        public new void Draw(string _s)
        {
            this.BaseDraw();
            w21.Draw(_s);
            // Each else return stops the chain, so w22 is drawn only while w21.TimeChk is true.
            if (w21.TimeChk) w22.Draw(_s); else return;
            if (w22.TimeChk) w23.Draw(_s); else return;
            if (w23.TimeChk) w24.Draw(_s); else return;
            if (w24.TimeChk) w25.Draw(_s); else return;
            if (w25.TimeChk) w26.Draw(_s); else return;
            if (w26.TimeChk) ;
        }
    }
}
