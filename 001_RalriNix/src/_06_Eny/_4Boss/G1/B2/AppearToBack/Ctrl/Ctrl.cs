/*
 * Runs one enemy's path: Init resets base state and has the Init holder build the path, then each
 * Draw adds elapsed time, moves the path and draws it with the stored break type.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.AppearToBack.Ctrl
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();

        public Ctrl()
        {}

        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            // 初始化
            BaseInit();

            // 初始化指令
            init.InitPrm(0, _brk, _spd, _bSpd,_amend);
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            
            init.enyPath0.Update();

            init.enyPath0.Draw_HPCheck(init.eBrkType);
        }


    }
}
