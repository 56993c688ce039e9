/*
 * Boss enemy whose per-frame work goes through ctrl. Init resets the base, stores NextLmt, and
 * passes hit points, break type, endpoints, speed and score to ctrl.Init. Draw draws the base at
 * the path's real position, then lets ctrl draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._06_Eny._4Boss.Ctrl005.Ctrl;

namespace RalriNix._06_Eny._4Boss.Ctrl005
{
    public class BossCtrl005 : ENBase
    {
        public Ctrl.Ctrl ctrl = new Ctrl.Ctrl();

        public BossCtrl005()
        {
            
        }
        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, _brk, _pBg, _pEd, _spd, _score);            
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
