/*
 * Game component that owns one Crystal and two sprite batches. It passes SetPos through to the
 * Crystal and draws it only when both isDraw and Cfg.IsShowPlay_Bg are true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using RalriNix._043_FA.Ptc._4;
using ContentSys;

//------------G5 传说---------------
namespace RalriNix._09_BG._1Comp.G5_G3.Bg4_Crystal
{
    public class EN : BaseCtrl
    {
        public Ctrl.Eny.Crystal bg;
        public SpriteBatch sbNM;
        public SpriteBatch sbAdtv;

        public void SetPos(Vector2 _pBg)
        {
            bg.SetPos(_pBg);
        }

        public EN(Game game)
            : base(game) 
        {
            bg = new Ctrl.Eny.Crystal();
            // Paths are built here with zero start and end, since SetPos has not run yet.
            bg.Init();
            sbNM = new SpriteBatch(game.GraphicsDevice);
            sbAdtv = new SpriteBatch(game.GraphicsDevice);
        }

        public void Init() 
        {
            BaseInit();
            // Crystal.Init clears its SetPos guard, so the next SetPos applies again.
            bg.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;
                                
            base.Draw(_t);
            // The additive batch is begun first and ended last, so its sprites are submitted after
            // the normal batch's and render over them.
            sbAdtv.Begin(SpriteSortMode.BackToFront, BlendState.Additive);
            sbNM.Begin(SpriteSortMode.Deferred, null);
            {
                bg.Draw(sbNM, sbAdtv);
            } sbNM.End();
            sbAdtv.End();
        }
    }
}
