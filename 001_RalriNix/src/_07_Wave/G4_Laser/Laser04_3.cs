/*
 * Builds a sixteen-enemy laser wave in two mirrored staircases. w00 to w07 enter from left of WMin
 * and w08 to w15 from right of WMax; each row is 20 units lower than the one before and reaches 20
 * units further in. Init resets the base state and all sixteen interval timers, then places every
 * enemy with the same delay, speed, score and hp. Draw handles the left eight on every call but
 * the right eight only once ottNext00 reports IsOK, so the right staircase follows the left. Each
 * timer that Draw touches is updated with Cfg.ItvPlus after its enemy's draw, and IsOver waits for
 * all sixteen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro3;
using Res = AldeRen.Res;

namespace RalriNix._07_Wave.G4_Laser
{
    /// <summary> １６□隊列 </summary>
    public class Laser04_3 : WaveBase
    {
        /// <summary>
        /// w15 is the last row of the right staircase, which is the gated side, so it is also among
        /// the last enemies whose Draw begins to be called.
        /// </summary>
        public bool IsFirstBegin { get { return w00.IsBegin; } }   // チェック(最初の発生状態)
        public bool IsFirstEnd { get { return w00.IsOver; } }    // チェック(最初の発生状態)

        public bool IsLastBegin { get { return w15.IsBegin; } }   // チェック(最後の発生状態)
        public bool IsLastEnd { get { return w15.IsOver; } }     // チェック(最後の発生状態)

        public int EnyCount = 16;

        // 敵構成
        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w00;
        /// <summary>
        /// ottNext00 is the only timer whose IsOK decides anything in Draw. Its constructor
        /// argument is 0.1f, like ottNext01 and ottNext02, while ottNext03 onward use 0.3f.
        /// </summary>
        AldeRen.OTT ottNext00 = new AldeRen.OTT(0.1f);
        const float fNextDelay00 = 1.1f;
        public bool TimeCheck_Last { get { return w15.TimeChk; } }        // 強制発射チェック

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w01;
        AldeRen.OTT ottNext01 = new AldeRen.OTT(0.1f);
        const float fNextDelay01 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w02;
        AldeRen.OTT ottNext02 = new AldeRen.OTT(0.1f);
        const float fNextDelay02 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w03;
        AldeRen.OTT ottNext03 = new AldeRen.OTT(0.3f);
        const float fNextDelay03 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w04;
        AldeRen.OTT ottNext04 = new AldeRen.OTT(0.3f);
        const float fNextDelay04 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w05;
        AldeRen.OTT ottNext05 = new AldeRen.OTT(0.3f);
        const float fNextDelay05 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w06;
        AldeRen.OTT ottNext06 = new AldeRen.OTT(0.3f);
        const float fNextDelay06 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w07;
        AldeRen.OTT ottNext07 = new AldeRen.OTT(0.3f);
        const float fNextDelay07 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w08;
        AldeRen.OTT ottNext08 = new AldeRen.OTT(0.3f);
        const float fNextDelay08 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w09;
        AldeRen.OTT ottNext09 = new AldeRen.OTT(0.3f);
        const float fNextDelay09 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w10;
        AldeRen.OTT ottNext10 = new AldeRen.OTT(0.3f);
        const float fNextDelay10 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w11;
        AldeRen.OTT ottNext11 = new AldeRen.OTT(0.3f);
        const float fNextDelay11 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w12;
        AldeRen.OTT ottNext12 = new AldeRen.OTT(0.3f);
        const float fNextDelay12 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w13;
        AldeRen.OTT ottNext13 = new AldeRen.OTT(0.3f);
        const float fNextDelay13 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w14;
        AldeRen.OTT ottNext14 = new AldeRen.OTT(0.3f);
        const float fNextDelay14 = 1.1f;

        public _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN w15;
        AldeRen.OTT ottNext15 = new AldeRen.OTT(0.3f);
        const float fNextDelay15 = 1.1f;

        /// <summary>
        /// The wave counts as finished once all sixteen, w00 to w15, are over.
        /// </summary>
        public bool IsOver { get { return w00.IsOver && w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver && w06.IsOver && w07.IsOver
            && w08.IsOver && w09.IsOver && w10.IsOver && w11.IsOver && w12.IsOver && w13.IsOver && w14.IsOver && w15.IsOver; } }

        /// <summary>
        /// Stores hp and spd and creates all sixteen Ro3 enemies once. Init only re-places these
        /// same objects.
        /// </summary>
        public Laser04_3(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;

            w00 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w01 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w02 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w03 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w04 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w05 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w06 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w07 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w08 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w09 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w10 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w11 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w12 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w13 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w14 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
            w15 = new _06_Eny._3C.G4.Laser._2_1Way_Ro3.EN();
        }

        public void Init()
        {
            //  基本初期化
            BaseInit();

            // タイムインターバル
            ottNext00.Init();
            ottNext01.Init();
            ottNext02.Init();
            ottNext03.Init();
            ottNext04.Init();
            ottNext05.Init();
            ottNext06.Init();
            ottNext07.Init();
            ottNext08.Init();
            ottNext09.Init();
            ottNext10.Init();
            ottNext11.Init();
            ottNext12.Init();
            ottNext13.Init();
            ottNext14.Init();
            ottNext15.Init();

            // 各キャラクター初期設定
            Vector2 setP = new Vector2(Res.WMin - 20, 80) * Res.W;
            Vector2 setE = new Vector2(Res.WMin + 20, 80) * Res.W;
            w00.Init(fNextDelay00, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 100) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20, 100) * Res.W;
            w01.Init(fNextDelay01, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 120) * Res.W; ;
            setE = new Vector2(Res.WMin + 20 + 20 + 20, 120) * Res.W;
            w02.Init(fNextDelay02, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 140) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20 + 20 + 20, 140) * Res.W;
            w03.Init(fNextDelay03, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 160) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20 + 20 + 20 + 20, 160) * Res.W;
            w04.Init(fNextDelay04, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 180) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20 + 20 + 20 + 20 + 20, 180) * Res.W;
            w05.Init(fNextDelay05, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 200) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20 + 20 + 20 + 20 + 20 + 20, 200) * Res.W;
            w06.Init(fNextDelay06, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMin - 20, 220) * Res.W;
            setE = new Vector2(Res.WMin + 20 + 20 + 20 + 20 + 20 + 20 + 20 + 20, 220) * Res.W;
            w07.Init(fNextDelay07, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);


            // The right staircase mirrors the left: every start is at WMax + 20, and row wk for k
            // = 8 to 15 stops at WMax - 20(k - 7). So w08 stops at WMax - 20 and w15 at WMax -
            // 160, at the same heights 80 to 220.
            setP = new Vector2(Res.WMax + 20, 80) * Res.W;
            setE = new Vector2(Res.WMax - 20, 80) * Res.W;
            w08.Init(fNextDelay08, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 100) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20, 100) * Res.W;
            w09.Init(fNextDelay09, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 120) * Res.W; ;
            setE = new Vector2(Res.WMax - 20 - 20 - 20, 120) * Res.W;
            w10.Init(fNextDelay10, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 140) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20 - 20 - 20, 140) * Res.W;
            w11.Init(fNextDelay11, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 160) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20 - 20 - 20 - 20, 160) * Res.W;
            w12.Init(fNextDelay12, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 180) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20 - 20 - 20 - 20 - 20, 180) * Res.W;
            w13.Init(fNextDelay13, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 200) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20 - 20 - 20 - 20 - 20 - 20, 200) * Res.W;
            w14.Init(fNextDelay14, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);

            setP = new Vector2(Res.WMax + 20, 220) * Res.W;
            setE = new Vector2(Res.WMax - 20 - 20 - 20 - 20 - 20 - 20 - 20 - 20, 220) * Res.W;
            w15.Init(fNextDelay15, AldeRen.Spd.E0270, setP, setE, AldeRen.Score.S00100, hp);
        }


        public void Draw(string _s)
        {
            //  基本描画
            BaseDraw();

            // Each enemy is drawn and then its own timer is updated by Cfg.ItvPlus, so timer
            // progress is tied to how often Draw is called.
            w00.Draw(_s);
            ottNext00.Update(Cfg.ItvPlus);

            w01.Draw(_s);
            ottNext01.Update(Cfg.ItvPlus);

            w02.Draw(_s);
            ottNext02.Update(Cfg.ItvPlus);

            w03.Draw(_s);
            ottNext03.Update(Cfg.ItvPlus);

            w04.Draw(_s);
            ottNext04.Update(Cfg.ItvPlus);

            w05.Draw(_s);
            ottNext05.Update(Cfg.ItvPlus);

            w06.Draw(_s);
            ottNext06.Update(Cfg.ItvPlus);

            w07.Draw(_s);
            ottNext07.Update(Cfg.ItvPlus);

            // Until ottNext00 reports IsOK, the right eight get neither a Draw call nor a timer
            // update. Once it does, both sides run on every call. ottNext00 keeps being updated
            // above, so this check is made anew each call.
            if (ottNext00.IsOK)
            {
                w08.Draw(_s);
                ottNext08.Update(Cfg.ItvPlus);

                w09.Draw(_s);
                ottNext09.Update(Cfg.ItvPlus);

                w10.Draw(_s);
                ottNext10.Update(Cfg.ItvPlus);

                w11.Draw(_s);
                ottNext11.Update(Cfg.ItvPlus);

                w12.Draw(_s);
                ottNext12.Update(Cfg.ItvPlus);

                w13.Draw(_s);
                ottNext13.Update(Cfg.ItvPlus);

                w14.Draw(_s);
                ottNext14.Update(Cfg.ItvPlus);

                w15.Draw(_s);
                ottNext15.Update(Cfg.ItvPlus);
            }
        }
    }
}
