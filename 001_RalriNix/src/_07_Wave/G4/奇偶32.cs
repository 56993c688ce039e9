/*
 * Pairs two different enemy types, w0 and w1, placed at WMin+100 and WMax-100 and moving straight
 * down between the same two y rows. The constructor stores hp and creates both enemies, and Init
 * then configures them. Draw shows w1 only while w0.TimeChk is true.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_1;
using RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_2;


namespace RalriNix._07_Wave.G4
{
    public class 奇偶32 : WaveBase
    {
        /// <summary>
        /// Both fields are private and are assigned only in the constructor, which the status
        /// properties below rely on.
        /// </summary>
        RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_1.EN w0;
        RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_2.EN w1;

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }

        public bool IsLastBegin { get { return w1.IsBegin; } }
        public bool IsLastEnd { get { return w1.IsOver; } }
        public bool TimeCheck_Last { get { return w1.TimeChk; } }

        /// <summary>
        /// True only when both w0 and w1 report IsOver.
        /// </summary>
        public bool IsCplt2_IsOver { get { return w0.IsOver && w1.IsOver; } }

        public int EnyCount = 2;


        public 奇偶32(float _hp)
        {
            hp = _hp;

            w0 = new _06_Eny._3C.G4.P1到达停留P2_奇偶32_1.EN();
            w1 = new _06_Eny._3C.G4.P1到达停留P2_奇偶32_2.EN();
        }

        public new void Init()
        {
            this.BaseInit();

            var dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            var d1 = 110 * Res.H;
            var pBg = new Vector2((Res.WMin + 100) * Res.W, dg);
            // x is scaled by Res.W here, as y is scaled by Res.H.
            var pEd = new Vector2((Res.WMin + 100) * Res.W, d1);
            // Apart from the points, the first value is the only difference between the two calls:
            // 0.5f here and 1.5f for w1.
            w0.Init(0.5f, pBg, pEd, Score.S00100);

            dg = -20 * Res.H; // 画面上边的外边为敌的生产地线
            d1 = 110 * Res.H;
            pBg = new Vector2((Res.WMax - 100) * Res.W, dg);
            pEd = new Vector2((Res.WMax - 100) * Res.W, d1);
            w1.Init(1.5f, pBg, pEd, Score.S00100);
        }
        public new void Draw(string _s)
        {
            this.BaseDraw();
            w0.Draw(_s);
            // A false w0.TimeChk returns before w1 is drawn.
            if (w0.TimeChk) w1.Draw(_s);  else return;
            if (w1.TimeChk) ;
        }
    }
}
