/*
 * Holds one bullet's position, phase and storm flag. Init sets the phase, clears IsStorm and sets
 * X to 9999, so the owner re-places the bullet at the enemy.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1
{
    public class P2Blt02_Model
    {
        public Vector2 p;
        public bool IsStorm;
        public float p_num;
        public int p_num_int;
        public float p_dft;

        public P2Blt02_Model()
        {
            p = Vector2.Zero;
        }

        public void Init(float _p_dft)
        {
            IsStorm = false;
            p.X = 9999;
            p_num = _p_dft;
        }
    }

}
