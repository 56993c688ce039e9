/*
 * Drives one enemy for the stage: Init sets the spawn limit and then starts the controller, and
 * Draw does the base drawing before it advances the controller.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.传送1
{
    public class EN : ENBase
    {
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// Unlike the circle templates, finishing does not wait for bullets.
        /// </summary>
        public bool IsOver { get { return IsOver_Eny; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }





        public Ctrl ctrl = new Ctrl();


        public EN()
        {
        }
        public void Init(Vector2 _pBg, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;


            // HP and break type are fixed for this enemy. Only the start position and the score
            // come from the caller.
            ctrl.Init(
                    Hp.G1_蝙蝠紫,
                    AldeRen.EBrkType.s1,
                    
                    _pBg, _score
            );

        }


        public void Draw( string _s )
        {
            // This runs before ctrl.Draw, so it sees the position from the previous frame.
            BaseDraw( ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s );


            ctrl.Draw();
        }
    }
}
