/*
 * Fills three MTalk groups with the five G4 dialogue rows when constructed, and m1–m3 return one
 * language's MTk by the integer value of the ELang.
 */
namespace AldeRen.Talk.G4 {
    public class Ctrl : TKBase {
        #region 变量
        private MTalk m;
        public MTk m1(ELang _l) { return m.M1[(int)_l]; }
        public MTk m2(ELang _l) { return m.M2[(int)_l]; }
        public MTk m3(ELang _l) { return m.M3[(int)_l]; }
        #endregion

        public Ctrl(float _delay) {
            count = -1;
            m = new MTalk(_delay);

            // Rows are assigned as follows: row 0 to M1, rows 1–3 to M2 slots 0–2, and row 4 to
            // M3. This matches n1–n3 in MTalk.
            tmp = -1;
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M3, MLang.str, ++tmp, TalkPos.P, ++count);
        }

        public void Init() { m.Init(); }
    }
}
