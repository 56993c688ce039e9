/*
 * Draws a two-layer parallax backdrop: a full-screen background image and a field of 1000 small
 * rotating gear sprites drifting downward. Each frame, Ctrl.Draw turns the gap between the screen
 * centre and Game1.Braver.PReal into one offset vector. It passes that offset to both layers at
 * different strengths, so they shift against the player's movement by different amounts.
 * Ctrl_Magic_Small_Gear keeps per-gear random position, scale, sprite type and alpha in a private
 * Model list. That list is built in Init, so Ctrl.Init (which calls mGear.Init) must run before
 * the first Draw.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using AldeRen;

namespace RalriNix._09_BG._1Comp.G1._81_Gear
{
    public class Ctrl : BaseCtrl
    {
        private const int count = 10;





        private Ctrl_Magic_Bg bg;
        private Ctrl_Magic_Small_Gear mGear;
        public Ctrl(Game game)
            : base(game)
        {
            bg = new Ctrl_Magic_Bg();
            mGear = new Ctrl_Magic_Small_Gear();
        }

        /// <summary>
        /// Resets the base control and rebuilds the whole gear field with fresh random values; the
        /// constructor does not build it.
        /// </summary>
        public void Init()
        {
            BaseInit();
            mGear.Init();
        }

        private const float amend = 0.12f;
        private Vector2 BraverPos { get { return Game1.Braver.PReal; } }
        private Vector2 amendPos = Vector2.Zero;
        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;

            if (!Cfg.IsShowPlay_Bg) return;


            sb.Begin(SpriteSortMode.FrontToBack, BlendState.NonPremultiplied);

            // Offset is 12% of the player's distance from screen centre, pointing away from the
            // player. Example: centre X 640, player X 540 gives 100 * 0.12 = 12, so the background
            // moves 3 and the gear layer moves 4.2.
            amendPos.X = (Res.ScrCenter.X - BraverPos.X) * amend;
            amendPos.Y = (Res.ScrCenter.Y - BraverPos.Y) * amend;

            bg.Draw(sb, amendPos * 0.25f);
            mGear.Draw(sb, amendPos * 0.35f);

            sb.End();
            base.Draw(_t);
        }

    }

    public class Ctrl_Magic_Bg
    {
        #region 方法属性
        private Color bgColor = new Color(255, 255, 255,100);
        #endregion

        public Ctrl_Magic_Bg() { }

        public void Init()
        {
        }

        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {
            Game1.Ctt.c.DrawBackground1(_sb, Res.ScrCenter + _posAmend, 0f, bgColor);
        }



    }

    public class Ctrl_Magic_Small_Gear
    {
        #region 属性
        private const int count = 1000;
        private List<Model> listM;
        private Vector2 BasePos;
        #endregion

        public Ctrl_Magic_Small_Gear() { }

        /// <summary>
        /// X is drawn from [208*Res.W, 592*Res.H] and Y from [-3000*Res.H, ScrH], so most gears
        /// start above the screen and only come into view as BasePos scrolls down.
        /// </summary>
        public void Init()
        {
            BasePos = Vector2.Zero;
            listM = new List<Model>();

            float cMin = -3000 * Res.H;
            float cMax = Res.ScrH;

            float aMin = 208 * Res.W;
            float aMax = 592 * Res.H;

            Model M;
            for (int i = 0; i < count; i++)
            {
                M = new Model()
                {
                    P = new Vector2(
                RanHlp.Flt(aMin, aMax),
                RanHlp.Flt(cMin, cMax)),
                    Ro = 0f,
                    RanScale = RanHlp.Flt(0.3f, 1f),
                    RanType = RanHlp.Int(0, 9),
                    RanAmend = RanHlp.Flt(0.7f, 1.3f) * Res.W,
                    c = new Color(255, 255, 255, RanHlp.Int(80, 100))
                };
                listM.Add(M);
            }
        }

        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {
            // The shared scroll offset grows by 10 units per second of elapsed time and is never
            // reset outside a new Init, so every gear keeps moving down until it leaves the
            // screen.
            BasePos.Y += MovTimeHlp.TElps * 10;


            for (int i = 0; i < count; i++)
            {
                // The layer offset is scaled by each gear's RanScale, so smaller gears move less
                // and look farther away. Gears the check reports as off screen are skipped before
                // their rotation is advanced, so they stop turning until visible.
                if (IsOutScr.Chk100(listM[i].P + _posAmend * listM[i].RanScale + BasePos)) continue;

                listM[i].Ro += MovTimeHlp.TElps * listM[i].RanScale;


                Game1.Ctt.c.DrawMagicG1_Sub(_sb, listM[i].P + _posAmend * listM[i].RanScale + BasePos, listM[i].Ro, listM[i].c, listM[i].RanScale, listM[i].RanType);
            }


        }

        #region 工具方法
        private class Model
        {
            public Vector2 P;
            public int RanType;
            public float RanScale;
            public float Ro;
            public float RanAmend;
            public Color c;
        }

        #endregion


    }
}
