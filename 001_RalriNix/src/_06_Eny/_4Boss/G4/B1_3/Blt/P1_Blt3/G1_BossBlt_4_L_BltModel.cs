/*
 * Keeps the state of one bullet stream: parallel per-slot arrays of positions, draw angles,
 * direction indexes and draw flags, plus one shared direction counter.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3
{
   public class G1_BossBlt_4_L_BltModel
    {
        public float fRoTimes;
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
