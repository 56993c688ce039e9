/*
 * Stores one dialogue group in one language: _i slots, each with a _j-column text row, a position
 * and an OTT built with the given delay.
 */
using System.Collections.Generic;

namespace AldeRen.Talk {
    #pragma warning disable

    public class MTk {
        #region 变量
        public List<string[]> Txt;
        public ETalkPos[] Pos;
        public OTT[] Ott;
        #endregion

        public MTk(int _i, int _j, float _ottDelay) {
            Txt = new List<string[]>();
            Ott = new OTT[_i];
            for (int _a = 0; _a < _i; _a++) {
                Txt.Add(new string[_j]);
                Ott[_a] = new OTT(_ottDelay);
            }
            Pos = new ETalkPos[_i];
        }

        /// <summary>
        /// Resets each OTT; the text and positions are left as they were filled.
        /// </summary>
        public void Init() {
            for (int _a = 0; _a < Ott.Length; _a++) Ott[_a].Init();
        }
    }
}
