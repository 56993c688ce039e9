/*
 * Drives the boss's AppearToBack movement along its path, and IsReach and IsOver both turn true
 * once the second-to-last point is reached. Draw hands the boss HP over as a string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using M1 = RalriNix._06_Eny._4Boss.G1.B2.AppearToBack;

namespace RalriNix
{
    namespace _10_Play.G1.Wave._03_Boss
    {
        public class Boss_1_AppearToBack
        {
            public M1.EN bossCtrl = new M1.EN();



            /// <summary>
            /// Count minus 2 picks the second-to-last point, so a path with fewer than two entries
            /// gives a negative index.
            /// </summary>
            private int lastListM
            {
                get { return this.bossCtrl.ctrl.init.enyPath0.Path1.Count - 2; }
            }
            public bool IsReach
            {
                get { return this.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[this.lastListM]; }
            }
            public bool IsOver
            {
                get { return this.bossCtrl.ctrl.init.enyPath0.Path1.IsReach[this.lastListM]; }
            }




            public Boss_1_AppearToBack()
            {
            }
            public void Init()
            {
                this.bossCtrl.Init(0, Vector2.Zero);
            }
            public void Draw()
            {
                this.bossCtrl.Draw(this.bossCtrl.ctrl.init.enyPath0.eny1.HP.ToString());
            }
        }
    }
}
