/*
 * Hosts one enemy wave as a game component whose Draw both advances and renders the wave's path,
 * only between SetBegin and SetOver; Init must run first, since it creates that path.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._6BGEny.BG01_1V2._10
{
    public class EN : DrawableGameComponent
    {
        SpriteBatch sbNM;
        bool isDraw = false;

        public void SetBegin() { this.isDraw = true; }
        public void SetOver() { this.isDraw = false; }

        public bool GetIsOver
        {
            get
            {
                return ctrl.init.path.IsOver;
            }
        }

        public WaveController ctrl = new WaveController();
        public EN(Game game)
            : base(game)
        {
            this.sbNM = new SpriteBatch(game.GraphicsDevice);
            this.isDraw = false;
        }

        public void Init(float _nextLmt, int _cttType, int _score)
        {
            this.Initialize();            
            this.isDraw = false;
            // Only content type and score vary per caller; hp, break type and speed are fixed
            // here.
            this.ctrl.Init(Hp.G1_dragon, EBrkType.s1, Spd.B380, _cttType, _score);
        }

        public override void Draw(GameTime _t)
        {
            // Skipping here also freezes the wave, because the path is only updated inside
            // ctrl.Draw.
            if (!this.isDraw) return;
            base.Draw(_t);
            this.sbNM.Begin();
            ctrl.Draw(sbNM);
            this.sbNM.End();

        }
    }
}
