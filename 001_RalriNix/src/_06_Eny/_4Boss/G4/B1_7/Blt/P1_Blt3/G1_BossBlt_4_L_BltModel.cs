/*
 * Holds one bullet stream's per-slot state in parallel arrays of equal length, indexed by slot,
 * plus the stream's shared sweep value fRoTimes.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3
{
    public class G1_BossBlt_4_L_BltModel
    {

        public float fRoTimes;//攻击角度当前值

        public G1_BossBlt_4_L_BltModel(int _num)
        {
            Pos = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
            isNeedDraw = new bool[_num];
        }

        public Vector2[] Pos;
        public float[] fRo;
        public int[] intRo;
        public bool[] isNeedDraw;

    }
}
