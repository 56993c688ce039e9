/*
 * Holds wave definitions for this stage group. Only 一排_右上到左下 has behavior: it sends five 直线3Way
 * enemies along one shared diagonal path, from beyond the right edge to beyond the left edge. Init
 * gives every enemy the same start, end, score, hp and prm. The spacing between the enemies
 * therefore comes only from Draw, which releases each enemy after the one before reports TimeChk.
 * IsOver and the first/last checks read these enemies' own states.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny;
using Res = AldeRen.Res;

namespace RalriNix._07_Wave.G4
{
    public class Magic_右左
    {
        public Magic_右左()
        { }
    }


    public class Magic_左右 : WaveBase
    {
        public Magic_左右()
        { }
    }






    public class 一排_右上到左下 : WaveBase
    {
        public bool IsFirstBegin { get { return w01.IsBegin; } }   // チェック(最初の発生状態)
        public bool IsFirstEnd { get { return w01.IsOver; } }    // チェック(最初の発生状態)
        public bool IsLastBegin { get { return w05.IsBegin; } }   // チェック(最後の発生状態)
        public bool IsLastEnd { get { return w05.IsOver; } }     // チェック(最後の発生状態)
        public int EnyCount = 5;

        int score;
        float prm;

        // 敵構成
        public _06_Eny._3C.G4.直线3Way.EN w01 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w02 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w03 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w04 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w05 = new _06_Eny._3C.G4.直线3Way.EN();

        public bool TimeCheck_Last { get { return w05.TimeChk; } }       // 強制発射チェック

        public bool IsOver { get { return w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver; } }

        /// <summary>
        /// hp and spd are fields inherited from WaveBase. score and prm are kept here so that Init
        /// can pass them to each enemy.
        /// </summary>
        public 一排_右上到左下(float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            score = _score;
            prm = _prm;
        }

        public void Init()
        {
            //  基本初期化
            BaseInit();

            // 各キャラクター初期設定
            float x = (Res.WMax + 40) * Res.W;
            float y = 90 * Res.H;
            Vector2 setP = new Vector2(x, y);

            float x2 = (Res.WMin - 40) * Res.W;
            float y2 = 230 * Res.H;
            Vector2 setE = new Vector2(x2, y2);

            w01.Init(prm, setP, setE, score, hp);

            w02.Init(prm, setP, setE, score, hp);

            w03.Init(prm, setP, setE, score, hp);

            w04.Init(prm, setP, setE, score, hp);

            w05.Init(prm, setP, setE, score, hp);
        }


        public void Draw(string _s)
        {
            //  基本描画
            BaseDraw();

            // 拠点構成要素描画
            w01.Draw(_s);

            // The chain returns at the first enemy whose TimeChk is false. So w03 is drawn only
            // once both w01 and w02 report TimeChk, and each enemy appears one step after the one
            // before it.
            if (w01.TimeChk)
            {
                w02.Draw(_s);
            }
            else
            {
                return;
            }

            if (w02.TimeChk)
            {
                w03.Draw(_s);
            }
            else
            {
                return;
            }

            if (w03.TimeChk)
            {
                w04.Draw(_s);
            }
            else
            {
                return;
            }

            if (w04.TimeChk)
            {
                w05.Draw(_s);
            }
            else
            {
                return;
            }

            if (w05.TimeChk)
            {
            }
        }
    }
}
