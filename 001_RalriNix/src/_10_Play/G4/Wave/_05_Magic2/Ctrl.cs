/*
 * Chooses the Magic2 wave group for the current difficulty. Init resets all three variants, and
 * Draw each frame forwards to the one matching Cfg.eDifficulty, drawing nothing if it matches
 * none.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._10_Play.G4.Wave._05_Magic2 {
    public class Ctrl {

        public _1N _1N = new _1N();
        public _2H _2H = new _2H();
        public _3L _3L = new _3L();

        public Ctrl() { 
        
        }

        public void Init() {
            _1N.Init();
            _2H.Init();
            _3L.Init();
        }

        public void Draw() {
            switch(Cfg.eDifficulty) {
                case AldeRen.EDifficulty._1N:_1N.Draw();break;
                case AldeRen.EDifficulty._2H:_2H.Draw();break;
                case AldeRen.EDifficulty._3L:_3L.Draw();break;
            }
        }
    }
}
