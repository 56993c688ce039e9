/*
 * Gives an enemy a one-segment path that falls straight down from just above the screen to near
 * its bottom edge. Each constructor sets the enemy up through the FA1 or FA2 base helper, resets
 * path state in Init, then appends the segment in makePath. Update and Draw_HPCheck only forward
 * to the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input;


using AldeRen;
using AldeRen.Ptp;
using PathSys;

namespace RalriNix._06_Eny._2Path
{
    public class _02左上左下右下 : PathBase
    {

        #region KONS

        public _02左上左下右下(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        public _02左上左下右下(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        #endregion

        void makePath(Vector2 _amend)
        {
            #region 左上左下

            //->下
            float x0 = Res.WMin * Res.W;
            // A negative y starts the enemy above the visible area; with Res.H of 1 it begins at y
            // = -10.
            float y0 = -10f * Res.H;
            var pos0 = new Vector2(x0, y0) + _amend;
            float d0 = 0f;

            float x1 = Res.WMin * Res.W;
            // x is the same as at the start, so the move is vertical; with ScrH 720 and Res.H 1 it
            // stops at y = 670.
            float y1 = Res.ScrH - 50 * Res.H;
            var pos1 = new Vector2(x1, y1) + _amend;
            Path1.Add(new PtpOneTime(pos0, pos1), d0);

            #endregion
        }

        void Init(Vector2 _spd, float _overDelay)
        {
            for (var i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }

            BaseInit(_spd, _overDelay);
        }

        #region UPDATE

        public void Update()
        {
            BaseUpdate();
        }

        #endregion

        #region DRAW

        public void Draw_HPCheck(EBrkType _type) { Draw(_type); }

        #endregion

    }
}
