/*
 * Sets up the same five-enemy chain as the mirrored wave, with the two x values swapped, so all
 * enemies share one path from the WMin side to the WMax side. Init fills every enemy from prm,
 * score, hp and the two computed points. Draw then adds each next enemy only while the one before
 * it has TimeChk true.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;

namespace RalriNix._07_Wave.G4
{
    /// <summary>
    /// The right-to-left row mirrored in x: it enters at the bottom left and leaves at the top
    /// right.
    /// </summary>
    public class 一排_左下到右上 : WaveBase
    {
        private int score;

        public 一排_左下到右上(float _hp, Vector2 _spd, float _prm, int _score)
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
        /// Needs all five enemies over; IsLastEnd checks only w05.
        /// </summary>
        public bool IsOver { get { return w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver; } }

        /// <summary>
        /// EnyCount is a plain field set to 5 and is not counted from w01 to w05, so adding or
        /// removing an enemy means updating it by hand.
        /// </summary>
        public int EnyCount = 5;
        public _06_Eny._3C.G4.直线3Way.EN w01 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w02 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w03 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w04 = new _06_Eny._3C.G4.直线3Way.EN();
        public _06_Eny._3C.G4.直线3Way.EN w05 = new _06_Eny._3C.G4.直线3Way.EN();

        /// <summary>
        /// Declared with new, so a call made through a WaveBase reference reaches the base version,
        /// not this one.
        /// </summary>
        public new void Init()
        {
            this.BaseInit();

            // The start is twenty units outside WMin and the end twenty units outside WMax, both
            // scaled to the current screen.
            var pBg = new Vector2((Res.WMin - 20) * Res.W, 300 * Res.H);
            // With Res.W and Res.H at 1, the path goes from (WMin-20, 300) to (WMax+20, 130).
            var pEd = new Vector2((Res.WMax + 20) * Res.W, 130 * Res.H);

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
            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) ;
        }
    }
}
