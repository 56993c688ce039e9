/*
 * Runs a wave built from a single enemy, so every first and last status property reads w0. Init
 * sets two fixed points scaled by Res.V2 and configures w0. Draw calls BaseDraw and then w0.Draw,
 * with no TimeChk gating.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using PathSys;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C;
using RalriNix._06_Eny._3C.G4.P1到达停留P2_左5排右5排中5排;


namespace RalriNix._07_Wave.G4
{
    public class 左5排右5排中5排 : WaveBase
    {
        private int score;

        public RalriNix._06_Eny._3C.G4.P1到达停留P2_左5排右5排中5排.EN w0 = new RalriNix._06_Eny._3C.G4.P1到达停留P2_左5排右5排中5排.EN();

        public 左5排右5排中5排(float _hp, Vector2 _spd, int _score)
        {
            this.hp = _hp;
            this.spd = _spd;
            this.score = _score;
        }

        public bool IsFirstBegin { get { return w0.IsBegin; } }
        public bool IsFirstEnd { get { return w0.IsOver; } }

        public bool IsLastBegin { get { return w0.IsBegin; } }
        public bool IsLastEnd { get { return w0.IsOver; } }
        public bool TimeCheck_Last { get { return w0.TimeChk; } }

        public bool IsOver { get { return w0.IsOver; } }
        public new void Init()
        {
            this.BaseInit();
            // pBg and pEd are not declared in this class, so they are members rather than locals
            // and the scaled points stay on the object after Init. Unscaled, w0 goes from (374,
            // -15) to (334, 100).
            pBg = new Vector2(374, -15) * Res.V2;
            pEd = new Vector2(334, 100) * Res.V2;
            // Fixed values (50, 0.52f, s1, E0270) are passed, and only score comes from the
            // constructor.
            w0.Init(50, pBg, pEd, 0.52f, EBrkType.s1, Spd.E0270, score);
        }

        public new void Draw(string _s)
        {
            this.BaseDraw();
            w0.Draw(_s);
        }
    }
}
