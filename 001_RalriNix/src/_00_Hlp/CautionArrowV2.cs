/*
 * Draws two fixed rows of four red arrows that blink twice and then stop. The constructor places
 * the rows, Init rewinds every arrow so the blink can replay, and each DrawG3R_Down or
 * DrawG3L_Down call both advances and draws one row.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._00_Hlp
{
    public class CautionArrowV2
    {
        System.Collections.Generic.List<Model> listG3_1, listG3_2;

        public CautionArrowV2()
        {
            listG3_1 = new System.Collections.Generic.List<Model>();
            // Right row: x steps by 45 from 400 and the angle drops by 10 from 180, so the arrows
            // fan out as they go right.
            listG3_1.Add(new Model(new Vector2(400, 450) * Res.V2, 180));
            listG3_1.Add(new Model(new Vector2(445, 450) * Res.V2, 170));
            listG3_1.Add(new Model(new Vector2(490, 450) * Res.V2, 160));
            listG3_1.Add(new Model(new Vector2(535, 450) * Res.V2, 150));

            listG3_2 = new System.Collections.Generic.List<Model>();
            // Left row mirrors it: x steps by −45 from 350 and the angle rises by 10 from 180.
            listG3_2.Add(new Model(new Vector2(350, 450) * Res.V2, 180));
            listG3_2.Add(new Model(new Vector2(305, 450) * Res.V2, 190));
            listG3_2.Add(new Model(new Vector2(260, 450) * Res.V2, 200));
            listG3_2.Add(new Model(new Vector2(215, 450) * Res.V2, 210));
        }

        public void Init()
        {
            // Both lists are indexed with listG3_1.Count, so they must stay the same length.
            for (int i = 0; i < listG3_1.Count; i++)
            {
                listG3_1[i].Init();
                listG3_2[i].Init();
            }
        }

        public void DrawG3R_Down()
        {
            for (int i = 0; i < listG3_1.Count; i++) listG3_1[i].Draw();
        }
        public void DrawG3L_Down()
        {
            for (int i = 0; i < listG3_2.Count; i++) listG3_2[i].Draw();
        }

        private class Model
        {
            float fTime;
            bool isOver;
            readonly float itv = 0.15F;
            readonly Vector2 p;
            readonly int roOf360;

            public Model(Vector2 _p, int _roOf360)
            {
                this.p = _p;
                this.roOf360 = _roOf360;

                this.Init();
            }

            public void Init()
            {
                this.fTime = 0;
                isOver = false;
            }

            public void Draw()
            {
                if (this.isOver) return;

                // Time advances only inside Draw, so an arrow that is not being drawn does not
                // age.
                this.fTime += Cfg.ItvPlus / Res.W;

                // With itv 0.15 the arrow shows while time is below 0.15, hides up to 0.30, shows
                // again up to 0.45, and then isOver stops all drawing until Init.
                if (0 <= fTime && fTime < itv * 1)
                {
                    Game1.Ctt.c.DrawArrowRed(p, this.roOf360, Game1.sbNM);
                }
                else if (itv * 1 <= fTime && fTime < itv * 2)
                {
                }
                else if (itv * 2 <= fTime && fTime < itv * 3)
                {
                    Game1.Ctt.c.DrawArrowRed(p, this.roOf360, Game1.sbNM);
                }
                else
                {
                    this.isOver = true;
                }
            }
        }
    }
}
