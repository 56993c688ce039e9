/*
 * Tracks which enemies of a wave are broken and turns each break into a combo score of base score
 * times the number broken so far.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._00_Hlp.Score
{
    #region 类：Combo
    public class Combo_In_Wave
    {
        int baseScore;
        bool[] isBrk;
        int count, times;
        public int Score;
        public string ScoreTxt;

        public Combo_In_Wave(int _baseScore, int _enyCount) { baseScore = _baseScore; count = _enyCount; isBrk = new bool[_enyCount]; }

        public void Init() { for (int i = 0; i < count; i++) isBrk[i] = false; }

        public bool GetIsBrk(int _count) { return isBrk[_count]; }

        public int SetBrkCalScore(int _i, Microsoft.Xna.Framework.Vector2 _pBg)
        {
            _pBg = IsOutScr.AdjPosIfOutScr(ref _pBg);

            // Every set flag is counted, so breaking the same index twice adds nothing; with base
            // 100 and three enemies broken the result is 300, with effects for counts 1, 2 and 3.
            times = 0;
            isBrk[_i] = true;
            for (int i = 0; i < count; i++) if (isBrk[i])
            {
                times++;
                Game1.effectCombo.AddOne(_pBg, baseScore, times);
            }
            return baseScore * times;
        }
    }

    #endregion
}
