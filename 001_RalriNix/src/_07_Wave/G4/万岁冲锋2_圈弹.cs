/*
 * Runs six enemies that follow the same start and middle points as the first split group, with
 * setup and drawing moved into the private helpers Init_0 and Draw_0. Init runs BaseInit before
 * Init_0, and Draw runs BaseDraw before Draw_0. Draw_0 draws w01 and then each next enemy only
 * while the one before it has TimeChk true. The status properties read w01, w06 or all six
 * together.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.Ctrl025;


namespace RalriNix._07_Wave.G4
{
    public class 万岁冲锋2_圈弹 : WaveBase
    {
        private int score;

        public 万岁冲锋2_圈弹(float _hp, Vector2 _spd, float _prm, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
        }

        public bool IsFirstBegin { get { return w01.IsBegin; } }
        public bool IsFirstEnd { get { return w01.IsOver; } }

        public bool IsLastBegin { get { return w06.IsBegin; } }
        public bool IsLastEnd { get { return w06.IsOver; } }
        public bool TimeCheck_Last { get { return w06.TimeChk; } }
        /// <summary>
        /// True only once all six enemies report IsOver.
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
            // All enemy setup sits in Init_0, so BaseInit has always run before any enemy is
            // configured.
            Init_0();
        }
            
        private void Init_0()
        {
            // These offsets match the first split group exactly, for example w01 goes from
            // WMin+400 to WMin+300 and w02 from WMin+50 to WMin+400.
            var dg = -10 * Res.H; var dco = 100 * Res.H;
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
            // Keeping BaseDraw here, outside Draw_0, means it runs on every Draw call, even when
            // the chain in Draw_0 stops after w01.
            Draw_0(_s);
        }
        private void Draw_0(string _s)
        {
            w01.Draw(_s);
            // The first false TimeChk returns, so the enemies after it are skipped in this call.
            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) w06.Draw(_s); else return;
            if (w06.TimeChk) ;
        }
    }
}
