/*
 * Advances and draws the first boss body each frame while it has HP, using the shared break type.
 * It ends the body by setting IsHp0 once its path's IsReach[45] is true. The bullet steps run
 * every frame either way.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    /// <summary>
    /// P1
    /// </summary>
    public class Ctrl_Path1 : CtrlBase
    {
        const float prm1 = 10f;

        Init init;
        public Ctrl_Path1(Init _init)
        {
            init = _init;
        }

        public void Init()
        {

        }

        public void Draw()
        {
            #region P1
            if (!init.enyP1.IsHp0)
            {
                init.enyP1.Update();
                init.enyP1.Draw_HPCheck(
                    init.eBrkType);

                if (!init.enyP1.IsHp0)
                    if (init.enyP1.Path1.IsReach[45]) init.enyP1.IsHp0 = true;
            }

            Draw_P1_Blt1();
            Draw_P1_Blt2();
            Draw_P1_Blt4();
            #endregion
        }
        #region step
        void Draw_P1_Blt1()
        {
        }

        void Draw_P1_Blt2()
        {
        }

        void Draw_P1_Blt4()
        {
        }

        /// <summary>
        /// True only between reaching point _int[0] and reaching _int[1] or _int[2]. For example,
        /// {3, 7, 9} is true after point 3 is reached and until 7 or 9 is reached.
        /// </summary>
        bool stepChk(int[] _int, Init init)
        {
            return init.enyP1.Path1.IsReach[_int[0]]
            && !init.enyP1.Path1.IsReach[_int[1]]
            && !init.enyP1.Path1.IsReach[_int[2]];
        }

        #endregion
    }
}
