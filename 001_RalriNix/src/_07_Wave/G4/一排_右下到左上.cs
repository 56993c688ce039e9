/*
 * Builds a five-enemy wave in which every enemy gets the same start point, end point and values,
 * then reveals the enemies one by one in Draw. Init must run before Draw, because it computes the
 * two points from Res and passes them, with prm, score and hp, to each enemy. The status
 * properties read only the first enemy, only the last, or all five together.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G4
{
    public class 一排_右下到左上 : WaveBase
    {
        private int score;

        public 一排_右下到左上(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
            this.prm = _prm;
        }
        
        public bool IsFirstBegin { get { return w01.IsBegin; } }
        public bool IsFirstEnd { get { return w01.IsOver; } }

        public bool IsLastBegin { get { return w05.IsBegin; } }
        public bool IsLastEnd { get { return w05.IsOver; } }
        public bool TimeCheck_Last { get { return w05.TimeChk; } }
        /// <summary>
        /// True only once all five enemies report IsOver; a single enemy still running keeps it
        /// false.
        /// </summary>
        public bool IsOver { get { return w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver; } }

        public int EnyCount = 5;
        public _06_Eny._3C.G4.直线3Way.EN w01 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w02 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w03 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w04 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w05 = new _06_Eny._3C.G4.直线3Way.EN();

        public new void Init()
        {
            this.BaseInit();

            // With Res.W and Res.H at 1, the path runs from (WMax+20, 300) to (WMin-20, 130), so
            // the end y is 170 smaller than the start y.
            var pBg = new Vector2((Res.WMax + 20) * Res.W, 300 * Res.H);
            var pEd = new Vector2((Res.WMin - 20) * Res.W, 130 * Res.H);

            w01.Init(prm, pBg, pEd, score, hp);
            w02.Init(prm, pBg, pEd, score, hp);
            w03.Init(prm, pBg, pEd, score, hp);
            w04.Init(prm, pBg, pEd, score, hp);
            w05.Init(prm, pBg, pEd, score, hp);

        } float prm;

        public new void Draw(string _s)
        {
            this.BaseDraw();
            w01.Draw(_s);
            // A false TimeChk returns at once, so with w01.TimeChk false only w01 is drawn in this
            // call.
            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) ;
        }
    }
}
