/*
 * Allocates the G3 dialogue groups. For each language index it adds one MTk per group, with n1–n5
 * slots of c4 columns each, and Init resets all of them.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G3 {
    public class MTalk {
        #region 变量
        /// <summary>
        /// These are the slot counts per group. They must equal the number of Func calls each group
        /// gets in Ctrl (1, 2, 1, 1, 2), or Func indexes past Txt and Pos.
        /// </summary>
        private const int n1 = 1;
        private const int n2 = 2;
        private const int n3 = 1;
        private const int n4 = 1;
        private const int n5 = 2;
        public List<MTk> M1 = new List<MTk>();
        public List<MTk> M2 = new List<MTk>();
        public List<MTk> M3 = new List<MTk>();
        public List<MTk> M4 = new List<MTk>();
        public List<MTk> M5 = new List<MTk>();
        #endregion

        public MTalk(float _delay) {
            float _a = _delay;
            int _b = TKBase.c4;
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1.Add(new MTk(n1, _b, _a));
                M2.Add(new MTk(n2, _b, _a));
                M3.Add(new MTk(n3, _b, _a));
                M4.Add(new MTk(n4, _b, _a));
                M5.Add(new MTk(n5, _b, _a));
            }
        }

        public void Init() {
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1[_i].Init();
                M2[_i].Init();
                M3[_i].Init();
                M4[_i].Init();
                M5[_i].Init();
            }
        }
    }
}
