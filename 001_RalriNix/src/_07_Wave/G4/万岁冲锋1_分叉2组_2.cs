/*
 * Builds the same six-enemy setup as the first group, with its own fields w11 to w16 and x offsets
 * shifted by ten units. Init reuses the d1 and d2 locals for each enemy's start x and middle x
 * before scaling them by Res.W. All enemies share hp, spd, score, 0.1f and the dg and dco rows.
 * Draw reveals w11 to w16 in order, each only while the previous TimeChk is true.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.Ctrl025;


namespace RalriNix._07_Wave.G4
{
    public class 万岁冲锋1_分叉2组_2 : WaveBase
    {
        private int score;

        public 万岁冲锋1_分叉2组_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
        }
        
        public bool IsFirstBegin { get { return w11.IsBegin; } }
        public bool IsFirstEnd { get { return w11.IsOver; } }

        public bool IsLastBegin { get { return w16.IsBegin; } }
        public bool IsLastEnd { get { return w16.IsOver; } }
        public bool TimeCheck_Last { get { return w16.TimeChk; } }
        /// <summary>
        /// True only after all six enemies, w11 through w16, report IsOver.
        /// </summary>
        public bool IsOver { get { return w11.IsOver && w12.IsOver && w13.IsOver && w14.IsOver && w15.IsOver && w16.IsOver; } }

        public int EnyCount = 6;
        public _06_Eny._3C.G4.Ctrl025.EN w11 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w12 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w13 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w14 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w15 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w16 = new _06_Eny._3C.G4.Ctrl025.EN();

        public new void Init()
        {
            this.BaseInit();

            var dg = -10 * Res.H; var dco = 100 * Res.H;
            // Compared with the first group, every start x here is 10 larger (400 becomes 410, 50
            // becomes 60). Every middle x is 10 smaller, except w12's, which grows from 400 to
            // 410.
            var d1 = Res.WMin + 410;
            var d2 = Res.WMin + 290;
            var pBg = new Vector2(d1 * Res.W, dg);
            var pMid = new Vector2(d2 * Res.W, dco);
            w11.Init(hp, 0.1f, pBg, pMid, spd, score);

            // d1 and d2 only feed the Vector2 lines below; w11 already received its own pBg and
            // pMid values, since Vector2 is a value type.
            d1 = Res.WMin + 60;
            d2 = Res.WMin + 410;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w12.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 360;
            d2 = Res.WMin + 290;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w13.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 110;
            d2 = Res.WMin + 140;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w14.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 260;
            d2 = Res.WMin + 270;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w15.Init(hp, 0.1f, pBg, pMid, spd, score);

            d1 = Res.WMin + 300;
            d2 = Res.WMin + 200;
            pBg = new Vector2(d1 * Res.W, dg);
            pMid = new Vector2(d2 * Res.W, dco);
            w16.Init(hp, 0.1f, pBg, pMid, spd, score);

        }

        public new void Draw(string _s)
        {
            this.BaseDraw();
            w11.Draw(_s);
            // w12 starts drawing only once w11.TimeChk is true; a false value at any step ends
            // this call.
            if (w11.TimeChk) w12.Draw(_s); else return;
            if (w12.TimeChk) w13.Draw(_s); else return;
            if (w13.TimeChk) w14.Draw(_s); else return;
            if (w14.TimeChk) w15.Draw(_s); else return;
            if (w15.TimeChk) w16.Draw(_s); else return;
            if (w16.TimeChk) ;
        }
    }
}
