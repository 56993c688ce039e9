/*
 * Shows two-line place names that fade in, fade out once, then stop. Each of six Model objects
 * holds one name group's fade state and two text positions. A Draw_ call, once per frame, checks
 * the play-type guard and IsOver, fetches strings 0 and 1 of that group for the current language,
 * and passes them to DrawSub. DrawSub steps the Model's colour by prmBegin or prmEnd and draws
 * both strings with a shadow. Only Init clears IsOver and refills the fade values, so a name shows
 * again only after Init runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI._1MenuLv._01PlaceName
{
    /// <summary>
    /// 地名列表
    /// </summary>
    public class Ctrl
    {

        //=========================================================
        //サイズ
        Vector2 scale = new Vector2(0.5f, 0.5f) * AldeRen.Res.W;

        //リザルト表示用
        static Vector2 p1 = new Vector2(400, 410) * AldeRen.Res.W;
        static Vector2 p2 = new Vector2(430, 440) * AldeRen.Res.W;
        /// <summary>
        /// Each Model gets its own List holding the same p1 and p2. The static fields are already
        /// set because static initialisers run before instance fields.
        /// </summary>
        Model mg1_1 = new Model(new List<Vector2>() { p1, p2 });
        Model mg1_2 = new Model(new List<Vector2>() { p1, p2 });
        Model mg2 = new Model(new List<Vector2>() { p1, p2 });
        Model mg3 = new Model(new List<Vector2>() { p1, p2 });
        Model mg4_1 = new Model(new List<Vector2>() { p1, p2 });
        Model mg4_2 = new Model(new List<Vector2>() { p1, p2 });

        //=========================================================
        //設定
        //引数取得
        AldeRen.ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }

        //リターンフラグ
        bool IsReturn { get { return Cfg.ePlayType != AldeRen.EPlayType._1Arc; } }


        //文字列取得
        string strG1_1(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG1_1(eLang, Cfg.ePlayType, _num); }
        /// <summary>
        /// Each string helper passes the current language and Cfg.ePlayType with an index. DrawSub
        /// is only given indices 0 and 1.
        /// </summary>
        string strG1_2(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG1_2(eLang, Cfg.ePlayType, _num); }
        string strG2(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG2(eLang, Cfg.ePlayType, _num); }
        string strG3(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG3(eLang, Cfg.ePlayType, _num); }
        string strG4_1(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG4_1(eLang, Cfg.ePlayType, _num); }
        string strG4_2(int _num) { return AldeRen.MenuStr._1MenuLv._01Title.Ctrl.Get_PlaceNameG4_2(eLang, Cfg.ePlayType, _num); }



        //=========================================================
        //比率
        float prmBegin { get { return (Cfg.ItvPlus / AldeRen.Res.W) * 500; } }
        /// <summary>
        /// Example: if Cfg.ItvPlus / Res.W is 0.01, prmBegin is 5, so 255 is reached after 51
        /// calls. prmEnd is 3, so 255 drains in 85 calls.
        /// </summary>
        float prmEnd { get { return (Cfg.ItvPlus / AldeRen.Res.W) * 300; } }

        //---------------------------------------------------------
        public void Init()
        {
            //タグデータ初期化
            mg1_1.Init();
            mg1_2.Init();
            mg2.Init();
            mg3.Init();
            mg4_1.Init();
            mg4_2.Init();
        }


        //---------------------------------------------------------
        /// <summary>
        /// 表示（G1_1）
        /// </summary>
        public void Draw_G1_1()
        {
            // In play types other than _1Arc, the name neither shows nor advances its fade.
            if (IsReturn) return;
            if (mg1_1.IsOver) return;
            DrawSub(mg1_1, strG1_1(0), strG1_1(1));
        }
        /// <summary>
        /// 表示（G1_2）
        /// </summary>
        public void Draw_G1_2()
        {
            if (IsReturn) return;
            if (mg1_2.IsOver) return;
            DrawSub(mg1_2, strG1_2(0), strG1_2(1));
        }
        /// <summary>
        /// 表示（G2）
        /// </summary>
        public void Draw_G2()
        {
            if (IsReturn) return;
            if (mg2.IsOver) return;
            DrawSub(mg2, strG2(0), strG2(1));
        }
        /// <summary>
        /// 表示（G3）
        /// </summary>
        public void Draw_G3()
        {
            if (IsReturn) return;
            if (mg3.IsOver) return;
            DrawSub(mg3, strG3(0), strG3(1));
        }
        /// <summary>
        /// 表示（G4_1）
        /// </summary>
        public void Draw_G4_1()
        {
            if (IsReturn) return;
            if (mg4_1.IsOver) return;
            DrawSub(mg4_1, strG4_1(0), strG4_1(1));
        }
        /// <summary>
        /// 表示（G4_2）
        /// </summary>
        public void Draw_G4_2()
        {
            if (IsReturn) return;
            if (mg4_2.IsOver) return;
            DrawSub(mg4_2, strG4_2(0), strG4_2(1));
        }

        //---------------------------------------------------------
        /// <summary>
        /// 表示(サブ)
        /// </summary>
        private void DrawSub(Model _m, string _str0, string _str1)
        {
            // IsOver is set before this call steps the end values. The call in which they reach 0
            // still draws. The next call draws once at colour 0 and sets IsOver, and only the call
            // after that returns early.
            _m.IsOver = (_m.end_r == 0 && _m.end_g == 0 && _m.end_b == 0 && _m.end_a == 0);
            // Fade-in runs while all begin channels are below 255. All four start at 0 and rise by
            // the same prmBegin, so they reach 255 on the same call, and the else branch takes
            // over from then on.
            if(_m.begin_r < 255 && _m.begin_g < 255 && _m.begin_b < 255 && _m.begin_a < 255)
            {
                //透明->白
                _m.c.R = (byte)_m.begin_r;
                _m.c.G = (byte)_m.begin_g;
                _m.c.B = (byte)_m.begin_b;
                _m.c.A = (byte)_m.begin_a;
                // The colour is copied before stepping. The first call therefore draws at 0, and
                // the final 255 is first drawn by the fade-out branch.
                if (_m.begin_r < byte.MaxValue)
                {
                    _m.begin_r += prmBegin;
                    if (_m.begin_r > 255) _m.begin_r = 255;
                }
                if (_m.begin_g < byte.MaxValue)
                {
                    _m.begin_g += prmBegin;
                    if (_m.begin_g > 255) _m.begin_g = 255;
                }
                if (_m.begin_b < byte.MaxValue)
                {
                    _m.begin_b += prmBegin;
                    if (_m.begin_b > 255) _m.begin_b = 255;
                }
                if (_m.begin_a < byte.MaxValue)
                {
                    _m.begin_a += prmBegin;
                    if (_m.begin_a > 255) _m.begin_a = 255;
                }
            }
            else
            {
                //白->透明
                _m.c.R = (byte)_m.end_r;
                _m.c.G = (byte)_m.end_g;
                _m.c.B = (byte)_m.end_b;
                _m.c.A = (byte)_m.end_a;
                // Fade-out steps down from 255 by prmEnd and clamps at 0, so the IsOver test,
                // which needs all four values exactly 0, can succeed.
                if (_m.end_r > 0)
                {
                    _m.end_r -= prmEnd;
                    if (_m.end_r < 0) _m.end_r = 0;
                }
                if (_m.end_g > 0)
                {
                    _m.end_g -= prmEnd;
                    if (_m.end_g < 0) _m.end_g = 0;
                }
                if (_m.end_b > 0)
                {
                    _m.end_b -= prmEnd;
                    if (_m.end_b < 0) _m.end_b = 0;
                }
                if (_m.end_a > 0)
                {
                    _m.end_a -= prmEnd;
                    if (_m.end_a < 0) _m.end_a = 0;
                }
            }
            // Both strings use the same faded colour. DrawStr draws a Color.Black copy offset by
            // Cfg.PTxtAdj first, then the coloured text on top, so the shadow does not fade with
            // _c.
            DrawStr(_m.ListP[0], _str0, _m.c, scale);
            DrawStr(_m.ListP[1], _str1, _m.c, scale);
        }

        //---------------------------------------------------------
        /// <summary>
        /// 文字列表示
        /// </summary>
        private void DrawStr(Vector2 _p, string _txt, Color _c, Vector2 _scale)
        {
            //黒（効果）
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _txt, _p + Cfg.PTxtAdj, Color.Black, 0, Vector2.Zero, _scale, SpriteEffects.None, 0);

            //指定の文字色
            Game1.sbNM.DrawString(Game1.Ctt.c.fontCH, _txt, _p            , _c, 0, Vector2.Zero, _scale, SpriteEffects.None, 0);
        }


        //-----------------------------
        /// <summary>
        /// タグデータ
        /// </summary>
        private class Model
        {
            public bool IsOver;
            public List<Vector2> ListP;
            /// <summary>
            /// Working colour, overwritten on each DrawSub call before drawing, which is why Init
            /// leaves it alone.
            /// </summary>
            public Color c = new Color(0, 0, 0, 0);

            /// <summary>
            /// The values are floats so that fractional prmBegin and prmEnd steps add up across
            /// calls.
            /// </summary>
            public float begin_r = 0;
            public float end_r = byte.MaxValue;
            public float begin_g = 0;
            public float end_g = byte.MaxValue;
            public float begin_b = 0;
            public float end_b = byte.MaxValue;
            public float begin_a = 0;
            public float end_a = byte.MaxValue;
            public Model(List<Vector2> _p) {
                ListP = _p;
            }
            /// <summary>
            /// Restores the field-initialiser values so this Model can run its fade again.
            /// </summary>
            public void Init()
            {
                IsOver = false;
                begin_r = 0;
                end_r = byte.MaxValue;
                begin_g = 0;
                end_g = byte.MaxValue;
                begin_b = 0;
                end_b = byte.MaxValue;
                begin_a = 0;
                end_a = byte.MaxValue;
            }
        }
    }

}
