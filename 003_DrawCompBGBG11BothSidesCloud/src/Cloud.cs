/*
 * Draws a mirrored burst of tinted cloud sprites flying outward from the screen centre, with one
 * left-moving and one right-moving cloud at each of four heights. After construction, Init must
 * place the clouds, and the caller must set IsBegin before Draw does anything. Each Draw call both
 * advances motion by MovTimeHlp.TElps and renders, so clouds move only while Draw is called. Row
 * 1's left cloud drives the sequence: once it passes xMin, drawing stops, and fTimeIsOverLmt
 * seconds later the effect marks itself over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

using AldeRen;
using ContentSys;

namespace DrawCompBG.BG1._1_BothSidesCloud
{

    class Cloud
    {
        Color c1 = new Color(50, 200, 200);

        /// <summary>
        /// Left limit in unscaled pixels, multiplied by ResScale_V2.X before it is compared with
        /// row 1's left cloud.
        /// </summary>
        const float xMin = -450;
        const int count = 1;
        /// <summary>
        /// Unscaled horizontal offset on each side of GameCenter.X where the left and right clouds
        /// start.
        /// </summary>
        const float amendX = 15;

        public bool IsBegin = false;

        List<modelL> listL0 = new List<modelL>();
        List<modelL> listR0 = new List<modelL>();
        List<modelL> listL1 = new List<modelL>();
        List<modelL> listR1 = new List<modelL>();
        List<modelL> listL2 = new List<modelL>();
        List<modelL> listR2 = new List<modelL>();
        List<modelL> listL3 = new List<modelL>();
        List<modelL> listR3 = new List<modelL>();

        /// <summary>
        /// IsOver becomes true fTimeIsOverLmt seconds after row 1's left cloud finishes, and from
        /// then on Draw returns at once.
        /// </summary>
        private bool IsOver; private float fTimeIsOver; private const float fTimeIsOverLmt = 5.5F;

        public bool IsDrawOver;

        /// <summary>
        /// Clouds start at scale 0.2 and grow by one per second, so each stays invisible for
        /// roughly its first 0.15 seconds.
        /// </summary>
        const float fIsScaleCanDraw = 0.35f;

        float fTime;

        Vector2 ResScale_V2; Vector2 GameCenter;

        public List<PicM_OnePic> listM;

        public Cloud(Vector2 _ResScale_V2, Vector2 _GameCenter, List<PicM_OnePic> _listM)
        {
            ResScale_V2 = _ResScale_V2;
            GameCenter = _GameCenter;

            listM = _listM;


            for (int a = 0; a < count; a++)
            {
                listL0.Add(new modelL(ResScale_V2));
                listR0.Add(new modelL(ResScale_V2));


                listL1.Add(new modelL(ResScale_V2));
                listR1.Add(new modelL(ResScale_V2));

                listL2.Add(new modelL(ResScale_V2));
                listR2.Add(new modelL(ResScale_V2));

                listL3.Add(new modelL(ResScale_V2));
                listR3.Add(new modelL(ResScale_V2));
            }


        }

        public void Init()
        {
            IsBegin = false;
            fTime = 0;

            for (int a = 0; a < listL1.Count; a++)
            {
                // Rows are 160 unscaled pixels apart, and modelL.Init applies ResScale_V2, so with
                // (1,1) and GameCenter.X 640 the pair starts at X 625 and 655.
                listL0[a].Init(GameCenter.X - amendX, 0);
                listR0[a].Init(GameCenter.X + amendX, 0);

                listL1[a].Init(GameCenter.X - amendX, 160);
                listR1[a].Init(GameCenter.X + amendX, 160);

                listL2[a].Init(GameCenter.X - amendX, 320);
                listR2[a].Init(GameCenter.X + amendX, 320);

                listL3[a].Init(GameCenter.X - amendX, 480);
                listR3[a].Init(GameCenter.X + amendX, 480);
            }


            IsOver = false; fTimeIsOver = 0;
            IsDrawOver = false;
        }

        public void Draw(SpriteBatch _sb, Vector2 _posAmend)
        {
            if (IsOver) return;
            if (!IsBegin) return;

            IsOverChk();

            fTime += MovTimeHlp.TElps;

            // An index starts once fTime exceeds a*0.1 seconds, and the loop stops at the first
            // index not yet due.
            if (!listL1[0].isBg)
            {
                for (int a = 0; a < count; a++)
                {
                    if (fTime > a * 0.1F)
                    {
                        listL1[a].isBg = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            if (listL1[0].isBg) IsDrawOver = true;

            // Only row 1's left-cloud flags decide whether all eight clouds at an index are moved
            // and drawn.
            for (int a = count - 1; a >= 0; a--)
                if (listL1[a].isBg)
                    if (!listL1[a].isOver)
                    {
                        // The 9999 sentinel set in modelL.Init marks an unplaced index, so on that
                        // frame all eight clouds jump to their start points and nothing is drawn.
                        if (listL1[a].p.X == 9999)
                        {
                            listL0[a].p = listL0[a].pBg;
                            listR0[a].p = listR0[a].pBg;
                            listL1[a].p = listL1[a].pBg;
                            listR1[a].p = listR1[a].pBg;
                            listL2[a].p = listL2[a].pBg;
                            listR2[a].p = listR2[a].pBg;
                            listL3[a].p = listL3[a].pBg;
                            listR3[a].p = listR3[a].pBg;

                        }
                        else
                        {
                            DrawSub2L(listL0[a], _sb, _posAmend);
                            DrawSub2R(listR0[a], _sb, _posAmend);

                            DrawSub2L(listL1[a], _sb, _posAmend);
                            DrawSub2R(listR1[a], _sb, _posAmend);

                            DrawSub2L(listL2[a], _sb, _posAmend);
                            DrawSub2R(listR2[a], _sb, _posAmend);

                            DrawSub2L(listL3[a], _sb, _posAmend);
                            DrawSub2R(listR3[a], _sb, _posAmend);


                            if (listL1[a].p.X < xMin * ResScale_V2.X) listL1[a].isOver = true;
                        }
                    }



        }

        /// <summary>
        /// modelL is a class, so these updates persist in the stored cloud; the left and right
        /// variants differ only in the sign of the X step.
        /// </summary>
        void DrawSub2L(modelL m, SpriteBatch _sb, Vector2 _posAmend)
        {
            m.p.X -= m.spdX * MovTimeHlp.TElps;
            m.p.Y += m.spdY * MovTimeHlp.TElps;
            m.fTime += MovTimeHlp.TElps;
            m.scale += MovTimeHlp.TElps;

            DrawSub2_test1(m.p, m.cloudType, m.scale, _sb, _posAmend);
        }

        void DrawSub2R(modelL m, SpriteBatch _sb, Vector2 _posAmend)
        {
            m.p.X += m.spdX * MovTimeHlp.TElps;
            m.p.Y += m.spdY * MovTimeHlp.TElps;
            m.fTime += MovTimeHlp.TElps;
            m.scale += MovTimeHlp.TElps;

            DrawSub2_test1(m.p, m.cloudType, m.scale, _sb, _posAmend);
        }

        void DrawSub2_test1(Vector2 _p, int _ranType, float _scale, SpriteBatch _sb, Vector2 _posAmend)
        {
            if (_scale > fIsScaleCanDraw)
            {
                // Size is the picture's own scale times ResScale_V2.X times the cloud's growing
                // scale; texture, source rectangle and origin all come from the listM entry at
                // cloudType.
                _sb.Draw(listM[_ranType]._01Texture, _p + _posAmend, listM[_ranType]._02Rec, c1, 0,
                    listM[_ranType]._03Center, listM[_ranType]._04Scale * ResScale_V2.X * _scale, SpriteEffects.None, 0);
            }
        }

        void IsOverChk()
        {
            if (listL1[0] != null)
                if (listL1[0].isOver)
                {
                    fTimeIsOver += MovTimeHlp.TElps;
                    if (fTimeIsOver > fTimeIsOverLmt) IsOver = true;
                }
        }


        class modelL
        {
            Vector2 ResScale_V2;
            public bool isBg = false;
            public Vector2 pBg;
            public Vector2 p;
            public float spdX;
            public float spdY;
            public float fTime;
            public bool isOver;
            public int cloudType;
            public float scale;


            public modelL(Vector2 _ResScale_V2)
            {
                ResScale_V2 = _ResScale_V2;
            }

            /// <summary>
            /// Picks a random horizontal speed of 150 to 180 and a vertical drift of -30 to 30 per
            /// second, plus which listM picture to use.
            /// </summary>
            public void Init(float _x, float _y)
            {
                pBg = new Vector2(_x, _y) * ResScale_V2;
                p = new Vector2(9999, 9999);
                spdX = RanHlp.Flt(150f, 180f);
                spdY = RanHlp.Flt(-30f, 30f);
                cloudType = RanHlp.Int(0, 5);
                isBg = false;
                fTime = 0;
                isOver = false;
                scale = 0.2F;
            }

        }
    }
}
