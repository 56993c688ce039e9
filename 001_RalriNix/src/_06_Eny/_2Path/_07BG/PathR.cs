/*
 * Defines one straight move for a right-hand enemy whose attack types come from the _Inv
 * namespaces, mirroring PathL. The constructor sets up the attack through the base, resets
 * existing segments in Init, and then makePath appends one PtpOneTime segment from p1 to p2 with
 * delay 0. BaseInit gets no score, and drawing uses the SpriteBatch and the tint c.
 */
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._07BG
{
    public class PathR : PathBase
    {
        /// <summary>
        /// XNA colour with all four channels at 80 of 255, including alpha. It is passed to Draw on
        /// every call.
        /// </summary>
        Color c = new Color(80, 80, 80, 80);

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public PathR(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            // Because Init comes first, the segment makePath adds is outside its reset loop.
            makePath(_amend);
        }
        public PathR(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            float y = 200;

            float x1 = 592;
            float y1 = y;
            // Before the multiplication, x values mirror PathL's about 400: 208 + 592 = 800 and
            // 410 + 390 = 800. _amend is also multiplied by Res.V2. If Res.V2 multiplies by 1 and
            // _amend is zero, p1 is (592,200) and p2 is (390,0).
            Vector2 p1 = new Vector2(x1 + _amend.X, y1 + _amend.Y) * Res.V2;
            float delay1 = 0;

            float x2 = 390;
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
            // This BaseInit overload is called without a score.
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
            // Forwards the SpriteBatch and tint c to Draw.
            Draw(_sb, _type, c);
        }
    }
}
