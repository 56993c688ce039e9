/*
 * Draws columns of small sprites that move around circular paths, with only part of each path
 * shown, while the whole set slides downward. Ctrl builds 100 path centres stacked 160 units
 * apart, and Init staggers each path's 36 points evenly around a 3600-entry circle table. Each
 * Draw advances every point's table index, wraps it at the end, scales the table entry by 290 *
 * Res.V2, and draws the point only when its index lies within 900 of the table's start or end.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._09_BG._1Comp.G1._89_Arrow
{

    public class Ctrl : BaseCtrl
    {

        List<Ctrl_Magic_Small_Arrow> listA;


        const float amend = 0.12f;
        Vector2 BraverPos { get { return Game1.Braver.PReal; } }
        Vector2 amendPos = Vector2.Zero;


        public Ctrl(Game game)
            : base(game)
        {
            listA = new List<Ctrl_Magic_Small_Arrow>();
            for (int i = 0; i < 100; i++)
                listA.Add(new Ctrl_Magic_Small_Arrow(new Vector2(400, 280 - 160 * (i + 1))));
        }


        public void Init()
        {
            BaseInit();


            for (int i = 0; i < listA.Count; i++) listA[i].Init();
        }


        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            sb.Begin(SpriteSortMode.BackToFront, BlendState.NonPremultiplied, null, null, null, null, null);

            // amendPos is never changed from zero in this class, so no player-based parallax is
            // applied here.
            for (int i = 0; i < listA.Count; i++) listA[i].Draw(sb, amendPos * 0.45f);

            sb.End();
        }
    }

    public class Ctrl_Magic_Small_Arrow
    {
        private Vector2 Pos;
        private int ITime;
        const int count = 36;
        const int type = 9;
        const float RPrm = 290;
        List<float> listTime;
        List<Vector2> listPos;
        float ro;
        Vector2 BasePos;

        private Vector2 MovUpAmend;
        Color c1 = new Color(255, 255, 255, 255);
        Color c2 = new Color(150, 150, 150, 150);



        public Ctrl_Magic_Small_Arrow(Vector2 _pBase)
        {
            BasePos = _pBase * AldeRen.Res.V2;

            listTime = new List<float>();
            listPos = new List<Vector2>();
            for (int i = 0; i < count; i++)
            {
                listTime.Add(0);
                listPos.Add(Vector2.Zero);
            }
        }

        public void Init()
        {
            MovUpAmend = Vector2.Zero;
            // Spaces the 36 points 100 apart (0, 100, ..., 3500), covering the 3600-entry table
            // evenly.
            for (int i = 0; i < listTime.Count; i++) listTime[i] = 100 * i;
        }
        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {
            // The downward slide is shared by all points of this path and is reset only by Init.
            MovUpAmend.Y += 120 * AldeRen.MovTimeHlp.TElps;
            for (int i = 0; i < listTime.Count; i++)
            {
                listTime[i] += AldeRen.MovTimeHlp.TElps * 100;
                // Indices above 3599 wrap to 0. The value is then rounded to an int for the table
                // lookup.
                if (listTime[i] > 3599) listTime[i] = 0;
                ITime = Convert.ToInt32(listTime[i]);

                listPos[i] = AldeRen.Cir.c3600.cir[ITime] * RPrm * AldeRen.Res.V2;
                Pos = BasePos + listPos[i] + _posAmend + MovUpAmend;
                // Shows only table indices 0..900 and 2700..3600, which is half of each path.
                if (0 <= ITime && ITime <= 900 || 2700 <= ITime && ITime <= 3600)
                {          
                    Game1.Ctt.c.DrawMagicG1_Sub(_sb, Pos, 0, c1, type);
                }
            }
            ro += AldeRen.MovTimeHlp.TElps;
        }
    }
}
