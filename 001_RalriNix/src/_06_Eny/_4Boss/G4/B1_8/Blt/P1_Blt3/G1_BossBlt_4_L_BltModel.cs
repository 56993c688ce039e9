/*
 * Holds per-bullet state for one stream as parallel arrays indexed by bullet number, plus the
 * stream's current firing angle index.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P1_Blt3
{
    public class G1_BossBlt_4_L_BltModel
    {
        public float fRoTimes;//旋转数值,3600取值区间。
        public Vector2[] Pos;
        public float[] fRo;
        public int[] intRo;
        public bool[] isNeedDraw;

        public G1_BossBlt_4_L_BltModel(int _num)
        {
            Pos = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
            isNeedDraw = new bool[_num];
        }
    }
}
