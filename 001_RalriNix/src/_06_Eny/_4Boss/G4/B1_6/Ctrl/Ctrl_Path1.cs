/*
 * Each frame this advances the shared fTime clock and the boss path, then starts four bullet
 * groups one after another as fTime passes fixed thresholds. All four groups fire from the fourth
 * left anchor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using RalriNix._06_Eny._4Boss.G4.B1_6.Path;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    public class Ctrl_Path1 : CtrlBase
    {
        const float prm1 = 10f;
        Init init;
        
        public Ctrl_Path1(Init _init)
        {
            init = _init;
        }

        public void Init()
        {
        }

        public void Draw(Vector2 _l1, Vector2 _r1, Vector2 _l2, Vector2 _r2, Vector2 _l3, Vector2 _r3, Vector2 _l4, Vector2 _r4)
        {
            init.fTime += Cfg.ItvPlus / Res.W;
            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);

            // fTime is reset only in Init.InitPrm, so once a threshold is passed that group is
            // drawn on every later frame. For example, at 0.02 per frame the first group starts
            // after about 20 frames, and each next group starts about 40 frames later.
            if (init.fTime > 0.4f) init.p1Blt.g1_4.Draw(_l4, init.p1.IsHp0);
            if (init.fTime > 1.2f) init.p1Blt.g1_5.Draw(_l4, init.p1.IsHp0);
            if (init.fTime > 2.0f) init.p1Blt.g1_6.Draw(_l4, init.p1.IsHp0);
            if (init.fTime > 2.8f) init.p1Blt.g1_7.Draw(_l4, init.p1.IsHp0);
        }
    }
}
