/*
 * State of one spiralling shot: position P, where an X of 9999 means not yet placed, phase P_num
 * and its rounded table index.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01
{
    public class Blt2备份Blt2备份_Model
    {
        public Microsoft.Xna.Framework.Vector2 P;
        public int P_Dft;
        public float P_num;
        public int P_num_int;
        public bool IsStorm;
        public Microsoft.Xna.Framework.Vector2 R;

        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            P = new Microsoft.Xna.Framework.Vector2(9999f, 9999f);
            P_num = _P_Dft;
        }
        /// <summary>
        /// Keeps P_num, so phases carry over between resets.
        /// </summary>
        public void Init()
        {
            P.X = 9999f; R = Microsoft.Xna.Framework.Vector2.Zero; IsStorm = false;
        }
    }
}
