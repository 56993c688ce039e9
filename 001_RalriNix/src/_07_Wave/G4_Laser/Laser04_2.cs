/*
 * Sets up a wave of six laser enemies in two mirrored columns at heights 80, 160 and 240. w0 to w2
 * (Ro1 type) enter from left of WMin, and w3 to w5 (Ro2 type) enter from right of WMax. Init
 * resets the base state and the interval timers, then places each enemy with the same delay, speed
 * constant, score constant and the wave's hp. Draw calls all six every time with no staggering
 * between them. IsOver turns true only once every one of them is over.
 */
using Microsoft.Xna.Framework;
using Res = AldeRen.Res;

namespace RalriNix._07_Wave.G4_Laser
{
    /// <summary> ６□隊列 </summary>
    public class Laser04_2 : WaveBase
    {
        public bool IsFirstBegin { get { return w0.IsBegin; } }   // チェック(最初の発生状態)
        public bool IsFirstEnd { get { return w0.IsOver; } }    // チェック(最初の発生状態)

        public bool IsLastBegin { get { return w5.IsBegin; } }   // チェック(最後の発生状態)
        public bool IsLastEnd { get { return w5.IsOver; } }     // チェック(最後の発生状態)

        public int EnyCount = 6;

        // 敵構成
        public _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN w0;
        AldeRen.OTT ottNext0 = new AldeRen.OTT(0.3f);
        const float fNextDelay0 = 1.6f;
        public bool TimeCheck_Last { get { return w5.TimeChk; } }       // 強制発射チェック

        public _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN w1;
        AldeRen.OTT ottNext1 = new AldeRen.OTT(0.3f);
        const float fNextDelay1 = 1.6f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN w2;
        AldeRen.OTT ottNext2 = new AldeRen.OTT(0.3f);
        const float fNextDelay2 = 1.6f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN w3;
        AldeRen.OTT ottNext3 = new AldeRen.OTT(0.3f);
        const float fNextDelay3 = 1.6f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN w4;
        AldeRen.OTT ottNext4 = new AldeRen.OTT(0.3f);
        const float fNextDelay4 = 1.6f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN w5;
        AldeRen.OTT ottNext5 = new AldeRen.OTT(0.3f);
        const float fNextDelay5 = 1.6f;

        public bool IsOver { get { return w0.IsOver && w1.IsOver && w2.IsOver && w3.IsOver && w4.IsOver && w5.IsOver; } }

        /// <summary>
        /// Stores hp and spd on the base and creates the six enemies once, so repeated Init calls
        /// reuse the same six enemy objects. w0 to w2 are of type Ro1 and w3 to w5 of type Ro2.
        /// </summary>
        public Laser04_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            w0 = new _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN();
            w1 = new _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN();
            w2 = new _06_Eny._3C.G4.Laser._2_1Way_Ro1.EN();
            w3 = new _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN();
            w4 = new _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN();
            w5 = new _06_Eny._3C.G4.Laser._2_1Way_Ro2.EN();
        }

        public void Init()
        {
            //  基本初期化
            BaseInit();

            // タイムインターバル
            ottNext0.Init();
            ottNext1.Init();
            ottNext2.Init();
            ottNext3.Init();
            ottNext4.Init();
            ottNext5.Init();

            // 各キャラクター初期設定
            Vector2 setP = new Vector2(Res.WMin - 20, 80) * Res.W;
            Vector2 setE = new Vector2(Res.WMin + 100, 80) * Res.W;
            w0.Init(fNextDelay0, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 160) * Res.W;
            setE = new Vector2(Res.WMin + 100, 160) * Res.W;
            w1.Init(fNextDelay1, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 240) * Res.W;
            setE = new Vector2(Res.WMin + 100, 240) * Res.W;
            w2.Init(fNextDelay2, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            // The right column mirrors the left: each enemy starts 20 units past WMax and stops
            // 100 units inside it, at the same three heights.
            setP = new Vector2(Res.WMax + 20, 80) * Res.W;
            setE = new Vector2(Res.WMax - 100, 80) * Res.W;
            w3.Init(fNextDelay3, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 160) * Res.W;
            setE = new Vector2(Res.WMax - 100, 160) * Res.W;
            w4.Init(fNextDelay4, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 240) * Res.W;
            setE = new Vector2(Res.WMax - 100, 240) * Res.W;
            w5.Init(fNextDelay5, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);
        }


        public void Draw(string _s)
        {
            //  基本描画
            BaseDraw();

            // Each enemy is drawn on every call and nothing here holds any of them back, unlike
            // the chained release in the G4 wave.
            w0.Draw(_s);

            w1.Draw(_s);

            w2.Draw(_s);

            w3.Draw(_s);

            w4.Draw(_s);

            w5.Draw(_s);
        }
    }
}
