/*
 * Holds one spinning bullet's position, phase and storm flag. The constructor sets the starting
 * phase, while Init only re-arms the 9999 X sentinel and clears R and IsStorm.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01
{
    public class Blt2备份Blt2备份_Model
    {
        public Vector2 P;
        public int P_Dft;
        public float P_num;
        public int P_num_int;

        public bool IsStorm;
        public Vector2 R;


        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            P = new Vector2(9999, 9999);
            P_num = _P_Dft;
        }

        public void Init()
        {
            P.X = 9999;
            R = Vector2.Zero;
            IsStorm = false;
        }
    }
}
