/*
 * Allocates the G4 dialogue groups. M1, M2 and M3 each get one MTk per language, with n1, n2 and
 * n3 slots of c4 columns, and Init resets their OTT timers.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G4 {
    public class MTalk {
        #region 变量
        private const int n1 = 1;
        /// <summary>
        /// Three slots, because Ctrl copies rows 1–3 into M2.
        /// </summary>
        private const int n2 = 3;
        private const int n3 = 1;
        public List<MTk> M1 = new List<MTk>();
        public List<MTk> M2 = new List<MTk>();
        public List<MTk> M3 = new List<MTk>();
        #endregion

        public MTalk(float _delay) {
            float _a = _delay;
            int _b = TKBase.c4;
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1.Add(new MTk(n1, _b, _a));
                M2.Add(new MTk(n2, _b, _a));
                M3.Add(new MTk(n3, _b, _a));
            }
        }

        public void Init() {
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1[_i].Init();
                M2[_i].Init();
                M3[_i].Init();
            }
        }
    }
}
