/*
 * Allocates one MTk per language for the single G4L group, each with n1 slots of c4 columns, and
 * Init resets them.
 */
using System.Collections.Generic;

namespace AldeRen.Talk.G4L {
    public class MTalk {
        #region 变量
        /// <summary>
        /// Four slots, one for each Func call in Ctrl.
        /// </summary>
        private const int n1 = 4;
        public List<MTk> M1 = new List<MTk>();
        #endregion

        public MTalk(float _delay) {
            float _a = _delay;
            int _b = TKBase.c4;
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1.Add(new MTk(n1, _b, _a));
            }
        }

        public void Init() {
            for (int _i = 0; _i < TKBase.LanguageTypeCount; _i++) {
                M1[_i].Init();
            }
        }
    }
}
