/*
 * Wraps the G4_L first-boss EN. IsBegin turns true once the 引导水晶 path reaches its first point.
 * Init starts the boss with 0, and Draw passes the current Hp from ctrl.init.c.
 */
using RalriNix._06_Eny._4Boss.G4L.B1;

namespace RalriNix._10_Play.G4_L.Wave._00_Boss1
{
    public class _1_Boss1
    {
        public RalriNix._06_Eny._4Boss.G4L.B1.EN bossCtrl;
        public bool IsBegin { get { return bossCtrl.ctrl.init.c.path_引导水晶.Path1.IsReach[0]; } }

        public _1_Boss1(float _hp, Microsoft.Xna.Framework.Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G4L.B1.EN(_hp, _spd); }
        public void Init()
        {
            bossCtrl.Init(0);
        }
        public void Draw()
        {
            bossCtrl.Draw(bossCtrl.ctrl.init.c.Hp);
        }
    }
}
