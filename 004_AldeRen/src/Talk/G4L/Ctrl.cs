/*
 * Copies the four G4L dialogue rows into the single group M1 when constructed, and m1 returns one
 * language's MTk.
 */
namespace AldeRen.Talk.G4L {
    public class Ctrl : TKBase {
        #region 变量
        private MTalk m;
        public MTk m1(ELang _l) { return m.M1[(int)_l]; }
        #endregion

        public Ctrl(float _delay) {
            count = -1;
            m = new MTalk(_delay);

            // tmp and count rise together here, so row i lands in slot i.
            tmp = -1;
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
        }

        public void Init() { m.Init(); }
    }
}
