/*
 * Places six enemies on individually chosen paths from a shared start row to a shared middle row,
 * then reveals them in a fixed order in Draw. Every enemy gets the same hp, spd, score and 0.1f
 * value; only the two x offsets from WMin change between them. Draw walks w01 to w06 and stops at
 * the first enemy whose TimeChk is false, so a later enemy never appears before the ones ahead of
 * it.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.Ctrl025;


namespace RalriNix._07_Wave.G4
{
    public class 万岁冲锋1_分叉2组_1 : WaveBase
    {
        private int score;

        public 万岁冲锋1_分叉2组_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
        }

        public bool IsFirstBegin { get {  return w01.IsBegin; } }
        public bool IsFirstEnd { get { return w01.IsOver; } }

        public bool IsLastBegin { get { return w06.IsBegin; } }
        public bool IsLastEnd { get { return w06.IsOver; } }
        public bool TimeCheck_Last { get { return w06.TimeChk; } }
        /// <summary>
        /// Over only when all six enemies report IsOver.
        /// </summary>
        public bool IsOver { get { return w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver && w06.IsOver; } }

        public int EnyCount = 6;
        public _06_Eny._3C.G4.Ctrl025.EN w01 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w02 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w03 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w04 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w05 = new _06_Eny._3C.G4.Ctrl025.EN();
        public _06_Eny._3C.G4.Ctrl025.EN w06 = new _06_Eny._3C.G4.Ctrl025.EN();

        public new void Init()
        {
            this.BaseInit();

            // dg is the shared start y (-10 times Res.H) and dco the shared middle y (100 times
            // Res.H); each block below sets only new x values.
            var dg = -10 * Res.H; var dco = 100 * Res.H;
            // With Res.W at 1, w01 moves from x WMin+400 to WMin+300, which is 100 toward WMin,
            // while w02 crosses from WMin+50 to WMin+400.
            var pBg = new Vector2((Res.WMin + 400) * Res.W, dg);
            var pMid = new Vector2((Res.WMin + 300) * Res.W, dco);
            w01.Init(hp, 0.1f, pBg, pMid, spd, score);

            pBg = new Vector2((Res.WMin + 50) * Res.W, dg);
            pMid = new Vector2((Res.WMin + 400) * Res.W, dco);
            w02.Init(hp, 0.1f, pBg, pMid, spd, score);

            pBg = new Vector2((Res.WMin + 350) * Res.W, dg);
            pMid = new Vector2((Res.WMin + 300) * Res.W, dco);
            w03.Init(hp, 0.1f, pBg, pMid, spd, score);

            pBg = new Vector2((Res.WMin + 100) * Res.W, dg);
            pMid = new Vector2((Res.WMin + 150) * Res.W, dco);
            w04.Init(hp, 0.1f, pBg, pMid, spd, score);

            pBg = new Vector2((Res.WMin + 250) * Res.W, dg);
            pMid = new Vector2((Res.WMin + 280) * Res.W, dco);
            w05.Init(hp, 0.1f, pBg, pMid, spd, score);

            pBg = new Vector2((Res.WMin + 290) * Res.W, dg);
            pMid = new Vector2((Res.WMin + 210) * Res.W, dco);
            w06.Init(hp, 0.1f, pBg, pMid, spd, score);

        }

        public new void Draw(string _s)
        {
            this.BaseDraw();
            w01.Draw(_s);
            // The else return ends Draw early: with w03.TimeChk false, w01 to w03 draw and w04 to
            // w06 do not.
            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) w06.Draw(_s); else return;
            if (w06.TimeChk) ;
        }
    }
}
