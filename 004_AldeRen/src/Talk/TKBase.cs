/*
 * Base for the dialogue controllers. It holds the column count c4, the language count and the
 * tmp/count cursors. Its methods copy one table row into the same slot of six language MTk
 * objects. Func takes the six MTk as a list, while the func3 overloads take them as separate
 * arguments, with the tables either separate or in a list. Each copies columns 0–3 of row _i and
 * sets the slot's position from _p[_i].
 */
using System;
using System.Collections.Generic;

namespace AldeRen.Talk {
    public class TKBase {
        #region 参数
        public const int c4 = 4;
        /// <summary>
        /// This field is static and writable. MTalk reads it when building and resetting its lists,
        /// whereas the copy methods always address exactly six languages.
        /// </summary>
        public static int LanguageTypeCount = 6;
        #endregion

        #region 变量
        /// <summary>
        /// Cursors for the copy calls in derived constructors: tmp is the slot within a group, and
        /// count is the row across all groups.
        /// </summary>
        public int tmp, count;
        #endregion

        /// <summary> 位置 </summary>
        public void func3(MTk _mCh, MTk _mEn, MTk _mEs, MTk _mFr, MTk _mJp, MTk _mRu, string[,] _sCh, string[,] _sEn, string[,] _sEs, string[,] _sFr, string[,] _sJp, string[,] _sRu, int _tmp, ETalkPos[] _p, int _i) {
            for (int _a = 0; _a < c4; _a++) {
                _mCh.Txt[_tmp][_a] = _sCh[_i, _a];
                _mCh.Pos[_tmp] = _p[_i];
                _mEn.Txt[_tmp][_a] = _sEn[_i, _a];
                _mEn.Pos[_tmp] = _p[_i];
                _mEs.Txt[_tmp][_a] = _sEs[_i, _a];
                _mEs.Pos[_tmp] = _p[_i];
                _mFr.Txt[_tmp][_a] = _sFr[_i, _a];
                _mFr.Pos[_tmp] = _p[_i];
                _mJp.Txt[_tmp][_a] = _sJp[_i, _a];
                _mJp.Pos[_tmp] = _p[_i];
                _mRu.Txt[_tmp][_a] = _sRu[_i, _a];
                _mRu.Pos[_tmp] = _p[_i];
            }
        }

        /// <summary> 位置 </summary>
        public void func3(MTk _mCh, MTk _mEn, MTk _mEs, MTk _mFr, MTk _mJp, MTk _mRu, List<string[,]> _str, int _tmp, ETalkPos[] _p, int _i) {
            for (int _a = 0; _a < c4; _a++) {
                _mCh.Txt[_tmp][_a] = _str[0][_i, _a];
                _mCh.Pos[_tmp] = _p[_i];
                _mEn.Txt[_tmp][_a] = _str[1][_i, _a];
                _mEn.Pos[_tmp] = _p[_i];
                _mEs.Txt[_tmp][_a] = _str[2][_i, _a];
                _mEs.Pos[_tmp] = _p[_i];
                _mFr.Txt[_tmp][_a] = _str[3][_i, _a];
                _mFr.Pos[_tmp] = _p[_i];
                _mJp.Txt[_tmp][_a] = _str[4][_i, _a];
                _mJp.Pos[_tmp] = _p[_i];
                _mRu.Txt[_tmp][_a] = _str[5][_i, _a];
                _mRu.Pos[_tmp] = _p[_i];
            }
        }

        /// <summary> 位置 </summary>
        public void Func(List<MTk> _listMTalk, List<string[,]> _str, int _tmp, ETalkPos[] _p, int _i) {
            // Example: with _tmp 1 and _i 2, row 2 of each table is written into slot 1 of all six
            // MTk, and Pos[1] is set to _p[2]. The list needs at least six MTk and _str needs six
            // tables, with index k matched to k.
            for (int _a = 0; _a < c4; _a++) {
                _listMTalk[0].Txt[_tmp][_a] = _str[0][_i, _a];
                _listMTalk[0].Pos[_tmp] = _p[_i];
                _listMTalk[1].Txt[_tmp][_a] = _str[1][_i, _a];
                _listMTalk[1].Pos[_tmp] = _p[_i];
                _listMTalk[2].Txt[_tmp][_a] = _str[2][_i, _a];
                _listMTalk[2].Pos[_tmp] = _p[_i];
                _listMTalk[3].Txt[_tmp][_a] = _str[3][_i, _a];
                _listMTalk[3].Pos[_tmp] = _p[_i];
                _listMTalk[4].Txt[_tmp][_a] = _str[4][_i, _a];
                _listMTalk[4].Pos[_tmp] = _p[_i];
                _listMTalk[5].Txt[_tmp][_a] = _str[5][_i, _a];
                _listMTalk[5].Pos[_tmp] = _p[_i];
            }
        }
    }
}
