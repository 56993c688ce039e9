/*
 * Draws the gameplay background as a parallax scene: one tinted background sprite, then many small
 * rotating sprites drifting downward, all in one back-to-front sprite batch. Both layers are
 * shifted by the player's offset from screen centre scaled by amend, the background by 0.25 and
 * each small sprite by 0.35 times its own random scale, so larger sprites shift more. Init must be
 * called before Draw, because Ctrl_Magic_Small_Gear creates its list only there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G1._88_Gear
{
    public class Ctrl : BaseCtrl
    {        
        Ctrl_Magic_Bg bg;
        Ctrl_Magic_Small_Gear mGear;
        /// <summary>
        /// Share of the player's offset from screen centre used for parallax.
        /// </summary>
        const float amend = 0.12f;
        Vector2 BraverPos { get { return Game1.Braver.PReal; } }
        Vector2 amendPos = Vector2.Zero;
        public Ctrl(Game game)
            : base(game)
        {
            bg = new Ctrl_Magic_Bg();

            mGear = new Ctrl_Magic_Small_Gear();

        }

        public void Init()
        {
            BaseInit();
            mGear.Init();
        }


        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            sb.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied, null, null, null, null, null);

            // Example: with the player 100 pixels left of centre, amendPos.X = 12. The background
            // then shifts 3, and a small sprite of scale 1 shifts 4.2.
            amendPos.X = (AldeRen.Res.ScrCenter.X - BraverPos.X) * amend;
            amendPos.Y = (AldeRen.Res.ScrCenter.Y - BraverPos.Y) * amend;

            bg.Draw(sb, amendPos * 0.25f);

            mGear.Draw(sb, amendPos * 0.35f);
            sb.End();
        }
    }
    #region 背景



    public class Ctrl_Magic_Bg
    {
        /// <summary>
        /// The alpha of 100 out of 255 makes the background partly transparent under the
        /// non-premultiplied blend.
        /// </summary>
        Color bgColor = new Color(255, 255, 255, 100);
        public Ctrl_Magic_Bg()
        {
        }
        public void Init()
        {

        }

        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {



            Game1.Ctt.c.DrawBackground1(_sb, AldeRen.Res.ScrCenter + _posAmend, 0, bgColor);

        }
    }
    #endregion

    #region single magic

    public class Ctrl_Magic_Small_Gear
    {
        /// <summary>
        /// Number of sprites created by Init; Draw loops this many times, so the list must hold at
        /// least this many entries.
        /// </summary>
        const int count = 1000;
        List<Model> listM;
        private Vector2 BasePos;

        private class Model
        {
            public Vector2 P;
            public int RanType;
            public float RanScale;
            public float Ro;
            public float RanAmend;
            public Color c;
            public Model()
            {

            }
        }
        public Ctrl_Magic_Small_Gear()
        {

        }

        public void Init()
        {
            BasePos = Vector2.Zero;
            listM = new List<Model>();
            // The vertical range starts far above the screen and ends at its bottom edge. Sprites
            // placed above the screen come into view as BasePos grows.
            float yMin =  -3000 * AldeRen.Res.H;
            float yMax = AldeRen.Res.ScrH;//加上当前的屏幕高度
            float xMin = 208 * AldeRen.Res.W;
            float xMax = 592 * AldeRen.Res.H;

            Model model;
            for (int i = 0; i < count; i++)
            {
                model = new Model();
                model.P = new Vector2(AldeRen.RanHlp.Flt(xMin, xMax), AldeRen.RanHlp.Flt(yMin, yMax));
                model.Ro = 0;
                model.RanScale = AldeRen.RanHlp.Flt(0.3f, 1f);
                // Picks which sprite variant DrawMagicG1_Sub draws for this entry.
                model.RanType = AldeRen.RanHlp.Int(0, 9);
                
                model.RanAmend = AldeRen.RanHlp.Flt(0.7f, 1.3f) * AldeRen.Res.W;
                model.c =new Color(255,255,255, AldeRen.RanHlp.Int(80, 100));
                listM.Add(model);
            }
        }
        public void Draw(SpriteBatch _sb,Vector2 _posAmend)
        {
            // The shared downward drift grows on every Draw, and only Init resets it, so the whole
            // field keeps sliding down for as long as it is drawn.
            BasePos.Y += AldeRen.MovTimeHlp.TElps * 10;
            for (int i = 0; i < count; i++)
                if (!AldeRen.IsOutScr.Chk100(listM[i].P + _posAmend * listM[i].RanScale + BasePos))
                {
                    // Larger sprites rotate faster, because the rotation step is scaled by
                    // RanScale.
                    listM[i].Ro += AldeRen.MovTimeHlp.TElps * listM[i].RanScale;
                    Game1.Ctt.c.DrawMagicG1_Sub(_sb, listM[i].P + _posAmend * listM[i].RanScale + BasePos, listM[i].Ro, listM[i].c, listM[i].RanScale, listM[i].RanType);
                }
        }
    }
    #endregion        
}
