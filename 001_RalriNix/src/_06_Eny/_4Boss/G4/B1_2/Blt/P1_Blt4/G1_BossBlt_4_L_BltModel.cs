/*
 * Holds per-bullet arrays for position, float and int rotation, and draw flags, together with one
 * shared fRoTimes value.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Blt.P1_Blt4
{
    public class G1_BossBlt_4_L_BltModel
    {
        public float fRoTimes;
        public Vector2[] v2Pos;
        public float[] fRo;
        public int[] intRo;
        public bool[] isNeedDraw;

        /// <summary>
        /// All four arrays get the same length, _num.
        /// </summary>
        public G1_BossBlt_4_L_BltModel(int _num)
        {
            v2Pos = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
            isNeedDraw = new bool[_num];
        }
    }
}
