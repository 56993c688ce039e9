/*
 * Wraps a caller-built FA2 with an FA2C_底部粒子 particle effect and an HPColorCtrl_Step2 colour
 * controller. Each Draw draws the particles with HP, then the animation. The animation is tinted
 * either by the caller's colour or by the controller's c, and most overloads then update the
 * controller with HP.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using AldeRen;

namespace RalriNix._043_FA._2_Inv
{
    public class FA2C : FA_Base
    {
        public FA2 faCtrl;
        HPColorCtrl_Step2 hpColorCtrl_Step2;
        /// <summary>
        /// The FA2 is held by reference, so several FA2C objects given the same one all advance its
        /// animation on each of their draws.
        /// </summary>
        public FA2C(float _hp, FA2 _fa)
        {
            faCtrl = _fa;
            hpColorCtrl_Step2 = new HPColorCtrl_Step2(_hp);
            hpColorCtrl_Step2.Init();
            ptc = new FA2C_底部粒子();
            ptc.Init();
        }


        /// <summary>
        /// The null initializer runs before the constructor body, so the particles created in the
        /// constructor stay in place.
        /// </summary>
        FA2C_底部粒子 ptc = null;
        public void Draw(Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver)
        {
            ptc.Draw(_enyPos, HP);
            faCtrl.Draw(_enyPos, _enyRec, HP,
                _scale, _center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            hpColorCtrl_Step2.Update(HP);
        }

        public void Draw(Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            ptc.Draw(_enyPos, HP);
            faCtrl.Draw(_enyPos, _enyRec, HP,
                _scale, _center, _brk, _BrkCount, _isOver, _c);
            hpColorCtrl_Step2.Update(HP);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver)
        {
            ptc.Draw(_sb, _enyPos, HP);
            faCtrl.Draw(_sb, _enyPos, _enyRec, HP,
                _scale, _center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            hpColorCtrl_Step2.Update(HP);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            // This overload makes no hpColorCtrl_Step2.Update call.
            ptc.Draw(_sb, _enyPos, HP);
            faCtrl.Draw(_sb, _enyPos, _enyRec, HP,
                _scale, _center, _brk, _BrkCount, _isOver, _c);
        }        
    }
}
