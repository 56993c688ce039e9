/*
 * Runs one enemy per frame. Init resets the base state and fills the Init holder; Draw advances
 * elapsed time, updates and draws the path, then hands the path position and HP-zero flag to the
 * bullets.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B2.Appear.Ctrl
{
    public class Ctrl:CtrlBase
    {
        public Init init = new Init();

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd,float _bSpd,Vector2 _amend)
        {
            //* 基本属性初始化
            base.BaseInit();

            //* 个体属性初始化
            this.init.InitPrm(0f, _brk, _spd, _bSpd, _amend);
        }

        public void Draw()
        {
            //* Update
            init.ElpsTime += AldeRen.MovTimeHlp.TElps;

            init.enyPath0.Update();


            //* Draw
            init.enyPath0.Draw_HPCheck(init.eBrkType);

            init.blt.Draw(init.enyPath0.RealPos, init.enyPath0.IsHp0);
        }
    }
}
