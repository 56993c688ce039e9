/*
 * Plays the G5 ending text as a timed sequence of pages. Each row of MLang.en becomes one Model
 * page of eight strings, with matching colors from MLang_Color. Draw does nothing until SetBegin.
 * After that, each shown page is drawn, and its ottNext timer (ottDelay) hands display to the next
 * page when it fires. IsLastShow reports whether the final page is on screen, and Play_Ctrl uses
 * it to leave the stage.
 */
using RalriNix._08_UI;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._10_Play.G5
{
    public class Play_Talk
    {
        //Play
        const float ottDelay = 5.5f;

        const float yBase = 30;
        const float yItv = 100;

        const float scale1 = 0.8f;
        const float xMin = -200, xMax = 0 + 10;

        /// <summary>
        /// The table is fixed to MLang.en; no language choice is made here.
        /// </summary>
        string[ ,] lang { get { return AldeRen.Talk.G5.MLang.en; } }
        Color[ ,] langColor { get { return AldeRen.Talk.G5.MLang_Color.c; } }



        Color c1 = Color.White;
        /// <summary>
        /// count1 and every per-row array are sized from the row count of MLang.en, so langColor
        /// needs at least as many rows and eight columns.
        /// </summary>
        int count1 = AldeRen.Talk.G5.MLang.en.GetLength(0);
        Model[] m = new Model[AldeRen.Talk.G5.MLang.en.GetLength(0)];
        bool isBegin = false;

        Vector2[] P = new Vector2[AldeRen.Talk.G5.MLang.en.GetLength(0)];
        Vector2[] PSub = new Vector2[AldeRen.Talk.G5.MLang.en.GetLength(0)];

        //Fight
        const float scale魔王魂Cast1 = 1;
        Vector2 p魔王魂Cast1 = new Vector2(270, 115) * AldeRen.Res.V2;



        public Play_Talk()
        {
            //Play
            for (int i = 0; i < count1; i++)
                m[i] = new Model(
                    lang[i, 0],
                    lang[i, 1],
                    lang[i, 2],
                    lang[i, 3],
                    lang[i, 4],
                    lang[i, 5],
                    lang[i, 6],
                    lang[i, 7],

                    langColor[i, 0],
                    langColor[i, 1],
                    langColor[i, 2],
                    langColor[i, 3],
                    langColor[i, 4],
                    langColor[i, 5],
                    langColor[i, 6],
                    langColor[i, 7],

                    ottDelay
                    );

            // Row i sits at x = xMax and y = yBase + yItv*i, with its sub-line offset by (20,
            // yBase). For example, i = 1 gives P = (10, 130) and PSub = (30, 160), both scaled by
            // Res.V2.
            for (int i = 0; i < count1; i++)
            {
                P[i] = new Vector2(xMax, yBase + yItv * i) * AldeRen.Res.V2;
                PSub[i] = P[i] + new Vector2(20, yBase) * AldeRen.Res.V2;
            }
        }
        public void Init()
        {
            isBegin = false;
            //Play
            for (int i = 0; i < count1; i++) m[i].Init();
            // Only the first page is visible after Init; the rest are revealed by the timer chain
            // in Draw.
            m[0].IsDraw = true;
        }
        public void Draw()
        {
            if (!isBegin) return;

            //Play
            for (int i = 0; i < count1; i++)
                if (m[i].IsDraw)
                {
                    DrawSub(m[i]);

                    if (m[i].ottNext.Update(Cfg.ItvPlus))
                    {
                        m[i].IsDraw = false;
                        // The loop runs upward, so the page made visible here is drawn later in
                        // the same pass. After the last page's timer fires, it is hidden and
                        // nothing follows, so IsLastShow turns false again.
                        if (i != count1 - 1)
                            m[i + 1].IsDraw = true;
                    }

                    // The Cast1 picture is drawn while any page from index 2 up to the
                    // second-to-last is shown.
                    if (i >= 2)
                        if (i != count1 - 1)
                            Draw魔王魂Cast1();
                }
        }

        #region .

        /// <summary>
        /// Every page uses the same four row positions, so at least four rows are needed: s1/s2 go
        /// on row 0, through to s7/s8 on row 3.
        /// </summary>
        void DrawSub(Model _m)
        {
            ctt.DrawT(sb, P[0], _m.s1, _m.c1, scale1);
            ctt.DrawT(sb, PSub[0], _m.s2, _m.c2, scale1);

            ctt.DrawT(sb, P[1], _m.s3, _m.c3, scale1);
            ctt.DrawT(sb, PSub[1], _m.s4, _m.c4, scale1);

            ctt.DrawT(sb, P[2], _m.s5, _m.c5, scale1);
            ctt.DrawT(sb, PSub[2], _m.s6, _m.c6, scale1);

            ctt.DrawT(sb, P[3], _m.s7, _m.c7, scale1);
            ctt.DrawT(sb, PSub[3], _m.s8, _m.c8, scale1);

        }
        void DrawSub(Model _m, Color _c)
        {
            ctt.DrawT(sb, P[0], _m.s1, _c, scale1);
            ctt.DrawT(sb, PSub[0], _m.s2, _c, scale1);

            ctt.DrawT(sb, P[1], _m.s3, _c, scale1);
            ctt.DrawT(sb, PSub[1], _m.s4, _c, scale1);

            ctt.DrawT(sb, P[2], _m.s5, _c, scale1);
            ctt.DrawT(sb, PSub[2], _m.s6, _c, scale1);

            ctt.DrawT(sb, P[3], _m.s7, _c, scale1);
            ctt.DrawT(sb, PSub[3], _m.s8, _c, scale1);
        }
        class Model
        {
            public bool IsDraw;

            public string s1, s2, s3, s4, s5, s6, s7, s8;
            public Color c1, c2, c3, c4, c5, c6, c7, c8;
            /// <summary>
            /// The constructor taking _delay replaces this ottDelay timer.
            /// </summary>
            public AldeRen.OTT ottNext = new AldeRen.OTT(ottDelay);

            public Model(string _s1, string _s2, string _s3, string _s4, string _s5, string _s6, string _s7, string _s8, Color _c1, Color _c2, Color _c3, Color _c4, Color _c5, Color _c6, Color _c7, Color _c8)
            {
                s1 = _s1; s2 = _s2; s3 = _s3; s4 = _s4; s5 = _s5; s6 = _s6; s7 = _s7; s8 = _s8;
                c1 = _c1; c2 = _c2; c3 = _c3; c4 = _c4; c5 = _c5; c6 = _c6; c7 = _c7; c8 = _c8;
            }
            public Model(string _s1, string _s2, string _s3, string _s4, string _s5, string _s6, string _s7, string _s8, Color _c1, Color _c2, Color _c3, Color _c4, Color _c5, Color _c6, Color _c7, Color _c8, float _delay)
            {
                s1 = _s1; s2 = _s2; s3 = _s3; s4 = _s4; s5 = _s5; s6 = _s6; s7 = _s7; s8 = _s8;
                c1 = _c1; c2 = _c2; c3 = _c3; c4 = _c4; c5 = _c5; c6 = _c6; c7 = _c7; c8 = _c8;
                ottNext = new AldeRen.OTT(_delay);
            }

            /// <summary>
            /// Resets the timer and hides the page; Play_Talk.Init then shows page 0.
            /// </summary>
            public void Init()
            {
                ottNext.Init();

                IsDraw = false;
            }
        }

        #endregion

        #region .

        public void SetBegin()
        {
            isBegin = true;
        }
        public bool IsLastShow()
        {
            if (m == null) return false;
            else if (m[m.Length - 1] == null) return false;
            else return m[m.Length - 1].IsDraw;
        }

        void Draw魔王魂Cast1()
        {
            Game1.Ctt.c.title.Draw_魔王魂Cast1(Game1.sbNM, p魔王魂Cast1, scale魔王魂Cast1);
        }

        SpriteBatch sb { get { return Game1.sbNM; } }
        ContentSys.ContentCtrl.Ctt2D ctt { get { return Game1.Ctt.c; } }

        #endregion
    }
}
