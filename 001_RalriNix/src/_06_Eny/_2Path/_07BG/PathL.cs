/*
 * Defines one straight move for a left-hand enemy whose attack types come from the _Inv
 * namespaces. The constructor sets up the attack through the base, resets existing segments in
 * Init, and then makePath appends one PtpOneTime segment from p1 to p2 with delay 0. Unlike the
 * _05 paths, BaseInit gets no score, and drawing takes a SpriteBatch plus the tint c.
 */
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._07BG
{
    public class PathL : PathBase
    {
        /// <summary>
        /// XNA colour with red, green, blue and alpha each at 80 of 255. It is handed to Draw on
        /// every call.
        /// </summary>
        Color c = new Color(80, 80, 80, 80);

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public PathL(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            // Init runs before makePath, so its loop resets only segments already in Path1.
            makePath(_amend);
        }
        public PathL(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            float y = 200;

            float x1 = 208;
            float y1 = y;
            // Here _amend is added before the multiplication by Res.V2, so the offset is
            // multiplied as well, unlike in the _05 paths. If Res.V2 multiplies by 1 and _amend is
            // zero, p1 is (208,200) and p2 is (410,0).
            Vector2 p1 = new Vector2(x1 + _amend.X, y1 + _amend.Y) * Res.V2;
            float delay1 = 0;

            float x2 = 410;
            float y2 = 0;
            Vector2 p2 = new Vector2(x2 + _amend.X, y2 + _amend.Y) * Res.V2;

            Path1.Add(new PtpOneTime(p1, p2), delay1);
        }


        private void Init(Vector2 _spd, float _overDelay)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            // This BaseInit overload takes no score argument.
            BaseInit(_spd, _overDelay);
        }

        //*****************************************************************************
        //更新
        //*****************************************************************************
        public void Update()
        {
            BaseUpdate();
        }

        //*****************************************************************************
        //描画
        //*****************************************************************************
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _type)
        {
            // Passes the SpriteBatch and the fixed tint c through to Draw.
            Draw(_sb, _type, c);
        }
    }
}
