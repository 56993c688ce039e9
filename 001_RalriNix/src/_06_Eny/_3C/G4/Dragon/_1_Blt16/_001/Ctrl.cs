/*
 * Per-frame driver for one enemy: it moves the enemy along its Bezier path, runs the HP check, and
 * then draws the bullet controller for each path index at that index's current canvas point. Call
 * Init before Draw, because InitPrm is what creates the init.path and init.listBlt that Draw
 * reads.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._001
{
    public class Ctrl : CtrlBase
    {


        Vector2 v2Temp;
        public Init init=new Init();

        /// <summary>
        /// The 30 OTT gates are built once in the constructor. Init only resets them, and Draw uses
        /// gate b for path index b.
        /// </summary>
        const int listOttBltCount = 30;
        List<OTT> listOttBlt = new List<OTT>();

        public Ctrl()
        {
            listOttBlt.Clear();
            for (int c = 0; c < listOttBltCount; ++c) listOttBlt.Add(new OTT(1.1f));
        }
        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            base.BaseInit();
            for (int c = 0; c < listOttBltCount; ++c) listOttBlt[c].Init();
            init.InitPrm(_hp,_brk,_bSpd,_cttType,_score);
        }

        public void Draw()
        {
            if(!init.path.IsHp0 && !init.path.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;//记录存活时间
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (base.BaseDraw())
            {
                for (int b = 0; b < init.path.bezierCtrl.ctrl.Num; ++b)
                {
                    // Index b fires only after its flag passes Num/8. With Num = 16 the bar is
                    // 2.0, so ListFlag[b] must reach 3 before bullets for b are drawn.
                    if (init.path.bezierCtrl.ctrl.ListFlag[b] > init.path.bezierCtrl.ctrl.Num / 8f)
                    {
                        v2Temp = init.path.bezierCtrl.ctrl.ListCanvas[b][init.path.bezierCtrl.ctrl.ListFlag[b]];
                        if (listOttBlt[b].Update(Cfg.ItvPlus))
                            init.listBlt[b].Draw(v2Temp,init.path.IsHp0);
                    }
                }
            }
        }
    }
}
