/*
 * Holds one G1_BossBlt_4_L stream: its turning aim counter and, per bullet, position, sprite
 * rotation and captured heading index, with every array sized by the constructor argument.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt4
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
