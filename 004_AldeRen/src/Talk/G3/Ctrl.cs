/*
 * Fills five MTalk groups with the G3 dialogue rows and their positions when constructed, and
 * m1–m5 return one group's MTk for a given language.
 */
namespace AldeRen.Talk.G3 {
    public class Ctrl : TKBase {
        #region 变量
        private MTalk m;
        public MTk m1(ELang _l) { return m.M1[(int)_l]; }
        public MTk m2(ELang _l) { return m.M2[(int)_l]; }
        public MTk m3(ELang _l) { return m.M3[(int)_l]; }
        public MTk m4(ELang _l) { return m.M4[(int)_l]; }
        public MTk m5(ELang _l) { return m.M5[(int)_l]; }
        #endregion

        public Ctrl(float _delay) {
            // Both counters start at -1 because every call pre-increments them. count runs over
            // table rows 0–6 across all groups, while tmp restarts in each group. So M2 gets rows
            // 1–2 in slots 0–1, and M5 gets rows 5–6.
            count = -1;
            m = new MTalk(_delay);

            tmp = -1;
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M3, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M4, MLang.str, ++tmp, TalkPos.P, ++count);

            tmp = -1;
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
        }

        public void Init() { m.Init(); }
    }
}
