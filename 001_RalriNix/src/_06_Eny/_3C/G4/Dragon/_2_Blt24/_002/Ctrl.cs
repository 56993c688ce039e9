/*
 * Runs one enemy that moves along a Bezier path and fires bullet controllers from points on that
 * path. Init resets the base state, re-Inits the thirty OTT gates kept across spawns, then has the
 * Init holder build a new path and bullets. Draw reads init.path, so Init must run first.
 */
using System.Collections.Generic;

namespace RalriNix._06_Eny._3C.G4.Dragon._2_Blt24._002
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        List<AldeRen.OTT> listOttBlt = new List<AldeRen.OTT>();
        /// <summary>
        /// Draw indexes this pool by the path entry index, so the path's Num must not exceed 30.
        /// </summary>
        const int listOttBltCount = 30;
        public Ctrl()
        {
            listOttBlt.Clear();
            for (int i = 0; i < listOttBltCount; i++)
                listOttBlt.Add(new AldeRen.OTT(1.1f));
        }
        Microsoft.Xna.Framework.Vector2 v2Temp;
        public void Init(float _hp, AldeRen.EBrkType _brk, float _bSpd, int _cttType
                        , int _score)
        {
            BaseInit();
            for (int i = 0; i < listOttBltCount; i++)
                listOttBlt[i].Init();
            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
        }
        public void Draw()
        {
            if (!init.path.IsHp0) if (!init.path.IsOver) init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (BaseDraw())
                for (int i = 0; i < init.path.bezierCtrl.ctrl.Num; i++)
                    if (init.path.bezierCtrl.ctrl.ListFlag[i] > init.path.bezierCtrl.ctrl.Num / 8f)
                    {
                        v2Temp = init.path.bezierCtrl.ctrl.ListCanvas[i][init.path.bezierCtrl.ctrl.ListFlag[i]];
                        if (listOttBlt[i].Update(Cfg.ItvPlus))
                            init.listBlt[i].Draw(v2Temp, init.path.IsHp0);
                    }
        }
    }
}
