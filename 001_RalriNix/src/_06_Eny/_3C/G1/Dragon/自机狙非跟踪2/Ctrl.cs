/*
 * Runs one frame of a Bezier-path enemy wave. Init resets the base state and forwards all
 * parameters to init. Draw advances time, updates the path, checks HP, and fires each curve's
 * bullet controller from that curve's current point.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪2
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl() { }

        public void Init(float _hp, AldeRen.EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
        }

        Vector2 v2Temp;
        public void Draw()
        {
            // Time accumulates only while the path is alive and not over; the update and drawing
            // below run regardless.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            for (int i = 0; i < init.path.bezierCtrl.ctrl.Num; i++)
            {
                // A curve fires only once its flag exceeds Num/8; with Num 8 the threshold is 1.0,
                // so the flag must reach 2.
                if (init.path.bezierCtrl.ctrl.ListFlag[i] > init.path.bezierCtrl.ctrl.Num / 8f)

                    if (BaseDraw())
                    {
                        // The flag is used as an index into ListCanvas[i], so it must stay within
                        // that curve's point count.
                        v2Temp = init.path.bezierCtrl.ctrl.ListCanvas[i][init.path.bezierCtrl.ctrl.ListFlag[i]];
                        init.listBlt[i].Draw(v2Temp, init.path.IsHp0);
                    }
            }
        }
    }
}
