/*
 * Sets up five laser enemies of one type that drop from above the top of the screen (y = -20) to y
 * = 100. They line up around the horizontal center at offsets 0, -25, -50, +25 and +50. Init
 * resets the base state and the timers, then places each enemy with the same delay of 2.0, speed,
 * score and hp. Draw draws all five on every call, updating each one's timer after it, and IsOver
 * waits for all five.
 */
using Microsoft.Xna.Framework;
using Res = AldeRen.Res;

namespace RalriNix._07_Wave.G4_Laser
{
    /// <summary> ５□隊列 </summary>
    public class Laser04_4 : WaveBase
    {
        public bool IsFirstBegin { get { return w0.IsBegin; } }   // チェック(最初の発生状態)
        public bool IsFirstEnd { get { return w0.IsOver; } }    // チェック(最初の発生状態)

        public bool IsLastBegin { get { return w4.IsBegin; } }   // チェック(最後の発生状態)
        public bool IsLastEnd { get { return w4.IsOver; } }     // チェック(最後の発生状態)

        public int EnyCount = 5;

        /// <summary>
        /// prm1 is the inner column offset, 25 units before scaling. The outer columns use a
        /// literal 50, twice that value.
        /// </summary>
        const float prm1 = 25;

        // 敵構成
        public _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN w0;
        AldeRen.OTT ottNext0 = new AldeRen.OTT(0.3f);
        const float fNextDelay0 = 2.0f;
        public bool TimeCheck_Last { get { return w4.TimeChk; } }       // 強制発射チェック

        public _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN w1;
        AldeRen.OTT ottNext1 = new AldeRen.OTT(0.3f);
        const float fNextDelay1 = 2.0f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN w2;
        AldeRen.OTT ottNext2 = new AldeRen.OTT(0.3f);
        const float fNextDelay2 = 2.0f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN w3;
        AldeRen.OTT ottNext3 = new AldeRen.OTT(0.3f);
        const float fNextDelay3 = 2.0f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN w4;
        AldeRen.OTT ottNext4 = new AldeRen.OTT(0.3f);
        const float fNextDelay4 = 2.0f;

        public bool IsOver { get { return w0.IsOver && w1.IsOver && w2.IsOver && w3.IsOver && w4.IsOver; } }

        public Laser04_4(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            w0 = new _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN();
            w1 = new _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN();
            w2 = new _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN();
            w3 = new _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN();
            w4 = new _06_Eny._3C.G4.Laser._2_1Way_Ro4.EN();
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

            // 各キャラクター初期設定
            Vector2 setP = new Vector2(Res.ScrCenter.X, -20 * Res.W);
            Vector2 setE = new Vector2(Res.ScrCenter.X, 100 * Res.W);
            w0.Init(fNextDelay0, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2((Res.ScrCenter.X - prm1 * Res.W), -20 * Res.W);
            setE = new Vector2((Res.ScrCenter.X - prm1 * Res.W), 100 * Res.W);
            w1.Init(fNextDelay1, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            // The placement order is center, inner left, outer left, inner right, outer right. So
            // w4, which the last-enemy checks read, is the outer right column.
            setP = new Vector2((Res.ScrCenter.X - 50 * Res.W), -20 * Res.W);
            setE = new Vector2((Res.ScrCenter.X - 50 * Res.W), 100 * Res.W);
            w2.Init(fNextDelay2, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2((Res.ScrCenter.X + prm1 * Res.W), -20 * Res.W);
            setE = new Vector2((Res.ScrCenter.X + prm1 * Res.W), 100 * Res.W);
            w3.Init(fNextDelay3, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2((Res.ScrCenter.X + 50 * Res.W), -20 * Res.W);
            setE = new Vector2((Res.ScrCenter.X + 50 * Res.W), 100 * Res.W);
            w4.Init(fNextDelay4, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);
        }


        public void Draw(string _s)
        {
            //  基本描画
            BaseDraw();

            // All five are drawn on every call with no gate between them, each followed by an
            // update of its own timer by Cfg.ItvPlus.
            w0.Draw(_s);
            ottNext0.Update(Cfg.ItvPlus);

            w1.Draw(_s);
            ottNext1.Update(Cfg.ItvPlus);

            w2.Draw(_s);
            ottNext2.Update(Cfg.ItvPlus);

            w3.Draw(_s);
            ottNext3.Update(Cfg.ItvPlus);

            w4.Draw(_s);
            ottNext4.Update(Cfg.ItvPlus);
        }
    }
}
