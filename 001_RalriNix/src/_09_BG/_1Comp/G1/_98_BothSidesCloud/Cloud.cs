/*
 * Animates eight cloud sprites in left/right pairs on four rows, starting near the screen's centre
 * line and spreading outward while growing. Cloud.Init resets the eight entries to their start
 * points with random speed, drift and sprite type. Draw does nothing until IsBegin is set and
 * stops for good once IsOver is set. The left cloud of row 1 (listL1[0]) drives the shared state
 * for all eight: it marks the start, and its crossing of xMin ends drawing for every pair.
 * IsOverChk then counts down before IsOver is set.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._09_BG._1Comp.G1._98_BothSidesCloud
{
    public class Cloud
    {
        class modelL
        {
            public Vector2 pBg;
            public Vector2 p;
            public float spdX, spdY;
            public float fTime;

            public bool isOver;

            public int cloudType;
            public float scale;
            public bool isBg=false;
            public modelL()
            {

            }
            public void Init(float _x, float _y)
            {
                pBg = new Vector2(_x, _y) * AldeRen.Res.V2;
                // The X of 9999 marks a cloud that has not yet been placed; Draw checks for it to
                // copy pBg into p on the first active frame.
                p = new Vector2(9999, 9999);
                spdX = AldeRen.RanHlp.Flt(150f, 180f);
                spdY = AldeRen.RanHlp.Flt(-30, 30);

                cloudType = AldeRen.RanHlp.Int(0, 5);

                isBg = false;
                fTime = 0f;
                isOver = false;
                // The scale starts at 0.2 and must pass fIsScaleCanDraw (0.35) before the sprite
                // shows, so each cloud stays hidden for its first 0.15 of accumulated elapsed
                // time.
                scale = 0.2f;
            }
        }
        #region field
        public bool IsBegin = false;

        /// <summary>
        /// One model per list, so each list index used below is 0.
        /// </summary>
        const int count = 1;

        const float xMin = -450f;

        Color c1 = new Color(50, 200, 200);


        /// <summary>
        /// Horizontal gap from the screen centre for each pair: left clouds start 15 left of it and
        /// right clouds 15 right, before Res.V2 scaling.
        /// </summary>
        const float amendX = 15f;

        List<modelL> listL0 = new List<modelL>();
        List<modelL> listR0 = new List<modelL>();

        List<modelL> listL1 = new List<modelL>();
        List<modelL> listR1 = new List<modelL>();

        List<modelL> listL2 = new List<modelL>();
        List<modelL> listR2 = new List<modelL>();

        List<modelL> listL3 = new List<modelL>();
        List<modelL> listR3 = new List<modelL>();
        #endregion
        #region 多个全串联
        bool IsOver;
        float fTimeIsOver;
        /// <summary>
        /// Time counted after the row-1 left cloud finishes before IsOver stops Draw entirely.
        /// </summary>
        const float fTimeIsOverLmt = 5.5f;
        public bool IsDrawOver;
        #endregion
        const float fIsScaleCanDraw = 0.35f;
        float fTime;
        public Cloud()
        {
            for (int i = 0; i < count; i++)
            {
                listL0.Add(new modelL());
                listR0.Add(new modelL());//right

                listL1.Add(new modelL());
                listR1.Add(new modelL());//right

                listL2.Add(new modelL());
                listR2.Add(new modelL());//right

                listL3.Add(new modelL());
                listR3.Add(new modelL());//right
            }

        }

        public void Init()
        {
            IsBegin = false;
            fTime = 0f;
            for (int i = 0; i < listL1.Count; i++)
            {
                // The four rows sit at y 0, 160, 320 and 480 before scaling by Res.V2 in
                // modelL.Init.
                listL0[i].Init(AldeRen.Res.ScrCenter.X - amendX, 0f);
                listR0[i].Init(AldeRen.Res.ScrCenter.X + amendX, 0f);

                listL1[i].Init(AldeRen.Res.ScrCenter.X - amendX, 160f);
                listR1[i].Init(AldeRen.Res.ScrCenter.X + amendX, 160f);

                listL2[i].Init(AldeRen.Res.ScrCenter.X - amendX, 320f);
                listR2[i].Init(AldeRen.Res.ScrCenter.X + amendX, 320f);

                listL3[i].Init(AldeRen.Res.ScrCenter.X - amendX, 480f);
                listR3[i].Init(AldeRen.Res.ScrCenter.X + amendX, 480f);
            }

            IsOver = false;
            fTimeIsOver = 0f;
            IsDrawOver = false;
        }
        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {
            // IsOver is checked first, so a finished cloud set stays idle even while IsBegin is
            // still true.
            if (IsOver) return;
            if (!IsBegin) return;
            IsOverChk();
            fTime += AldeRen.MovTimeHlp.TElps;

            if (!listL1[0].isBg)
            {
                for (int i = 0; i < count; i++)
                {
                    // With i = 0, the condition holds as soon as fTime > 0, so the set starts on
                    // the first Draw with nonzero elapsed time.
                    if (fTime > i * 0.1f)
                    {
                        listL1[i].isBg = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Read by the owning Ctrl to decide when a following Cloud may begin.
            if (listL1[0].isBg) IsDrawOver = true;
            // The loop runs exactly once, with i = 0.
            for (int i = 0; i >= 0; i--) if (listL1[i].isBg)
                    if (!listL1[i].isOver)
                    {
                        // On the first active frame, all eight clouds are only snapped to their
                        // start points; movement and drawing begin on the next Draw.
                        if (listL1[i].p.X == 9999)
                        {
                            listL0[i].p = listL0[i].pBg;
                            listR0[i].p = listR0[i].pBg;

                            listL1[i].p = listL1[i].pBg;
                            listR1[i].p = listR1[i].pBg;

                            listL2[i].p = listL2[i].pBg;
                            listR2[i].p = listR2[i].pBg;

                            listL3[i].p = listL3[i].pBg;
                            listR3[i].p = listR3[i].pBg;

                        }
                        else
                        {
                            DrawSub2L(listL0[i], _sb, _posAmend);
                            DrawSub2R(listR0[i], _sb, _posAmend);

                            DrawSub2L(listL1[i], _sb, _posAmend);
                            DrawSub2R(listR1[i], _sb, _posAmend);

                            DrawSub2L(listL2[i], _sb, _posAmend);
                            DrawSub2R(listR2[i], _sb, _posAmend);

                            DrawSub2L(listL3[i], _sb, _posAmend);
                            DrawSub2R(listR3[i], _sb, _posAmend);

                            // Only the row-1 left cloud is tested. Once it passes xMin scaled by
                            // Res.W, none of the eight are drawn any more.
                            if (listL1[i].p.X < xMin * AldeRen.Res.W) listL1[i].isOver = true;
                        }
                    }
        }

        private void DrawSub2L(modelL m, SpriteBatch _sb, Vector2 _posAmend)
        {
            m.p.X -= m.spdX * AldeRen.MovTimeHlp.TElps;
            m.p.Y += m.spdY * AldeRen.MovTimeHlp.TElps;
            m.fTime += AldeRen.MovTimeHlp.TElps;

            m.scale += AldeRen.MovTimeHlp.TElps;


            DrawSub2_test1(m.p, m.cloudType, m.scale, _sb, _posAmend);

        }
        private void DrawSub2R(modelL m, SpriteBatch _sb, Vector2 _posAmend)
        {
            // Mirror of DrawSub2L: the cloud moves toward positive X.
            m.p.X += m.spdX * AldeRen.MovTimeHlp.TElps;
            m.p.Y += m.spdY * AldeRen.MovTimeHlp.TElps;
            m.fTime += AldeRen.MovTimeHlp.TElps;

            m.scale += AldeRen.MovTimeHlp.TElps;

            DrawSub2_test1(m.p, m.cloudType, m.scale, _sb, _posAmend);

        }

        private void DrawSub2_test1(Vector2 _p, int _ranType, float _scale, SpriteBatch _sb, Vector2 _posAmend)
        {
            // The final scale is the table entry's own scale times Res.W times the cloud's growing
            // scale.
            if (_scale > fIsScaleCanDraw)
                _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_ranType]._01Texture,
                             _p + _posAmend, Game1.Ctt.c.Cloud_4_5_7_12_13[_ranType]._02Rec,
                             c1, 0,
                             Game1.Ctt.c.Cloud_4_5_7_12_13[_ranType]._03Center, Game1.Ctt.c.Cloud_4_5_7_12_13[_ranType]._04Scale * AldeRen.Res.W * _scale, SpriteEffects.None, 0);
        }
        private void IsOverChk()
        {
            // Counting starts only after isOver is set. IsOver becomes true once more than 5.5 of
            // elapsed time has passed since then.
            if (listL1[0] != null)
                if (listL1[0].isOver)
                {
                    fTimeIsOver += AldeRen.MovTimeHlp.TElps;
                    if (fTimeIsOver > fTimeIsOverLmt) IsOver = true;
                }
        }
    }
}
