/*
 * Boss enemy wrapper. Init resets the shared enemy base state and passes health, break type, start
 * and end points, speed and score to its ctrl. Draw renders the base layer from ctrl's path and
 * then ctrl itself.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._4Boss.Ctrl007.Ctrl;//共FA调用

namespace RalriNix._06_Eny._4Boss.Ctrl007
{
    public class BossCtrl007 : ENBase
    {
        public Ctrl.Ctrl ctrl = new Ctrl.Ctrl();

        public BossCtrl007()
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
