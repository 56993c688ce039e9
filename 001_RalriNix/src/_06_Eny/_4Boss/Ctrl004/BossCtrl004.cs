/*
 * Resets the enemy base, stores the next limit and configures ctrl with fixed hit points, break
 * type and speed plus the given endpoints and score; Draw renders the base from ctrl's path state,
 * then ctrl.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.Ctrl004
{
    public class BossCtrl004 : ENBase
    {
        public Ctrl.Ctrl ctrl = new Ctrl.Ctrl();

        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;

            ctrl.Init(Hp.G1_MidBoss, EBrkType.爆2_Toraiki, _pBg, _pEd,Spd.E0200, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
