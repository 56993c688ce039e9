/*
 * Builds one enemy on its path with an attached bullet controller. Ctrl.Init resets base state,
 * then InitPrm creates the path from an FA1C with the given HP and calls blt.Init. Ctrl.Draw moves
 * the enemy and hands its position to the bullets each call.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.L3直线一排子弹目标随Braver变化
    {
    public class Init : InitBase
        {
        public RalriNix._06_Eny._2Path._05_L._3 path;

        public float EnyItv = 0.22f;
        public _06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl blt = new _06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl();

        public void InitPrm(float _hp,AldeRen.EBrkType _brk,Vector2 _spd,float _bSpd,Vector2 _amend,int _score)
            {
            this.Init(_brk);
            path = new _06_Eny._2Path._05_L._3(new _043_FA._1.FA1C(_hp, Game1.Ctt.c七星瓢虫.Pic), _spd, 0, _amend, _score);
            blt.Init();
            }
        }

    public class Ctrl : CtrlBase
        {
        public Init init = new Init();

        public void Init(float _hp,AldeRen.EBrkType _brk,Vector2 _spd,float _bSpd,Vector2 _amend,int _score) { BaseInit(); init.InitPrm(_hp, _brk, _spd, _bSpd, _amend,_score); }

        public void Draw()
            {
            // ElpsTime freezes once HP is zero or the path is over, and it accrues by TElps
            // otherwise.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // The bullets are skipped whenever BaseDraw returns false or Chk000 is true for the
            // enemy's current position.
            if (BaseDraw()&& !AldeRen.IsOutScr.Chk000(init.path.RealPos)) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
            }
        }
    }
