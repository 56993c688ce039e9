/*
 * Runs one enemy per frame. Init resets the base state and hands its parameters to the Init
 * object; Draw needs that first, because the path is built there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path;

using RalriNix._06_Eny._3C;
using RalriNix._06_Eny;

namespace RalriNix._06_Eny._3C.G2.绕圈R直线追Braver弹
{
    public class Ctrl : CtrlBase
    {
        #region U
        public Init init = new Init();
        #endregion

        public Ctrl(){}

        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, 
            Vector2 _amend, int _score)
        {
            this.BaseInit();
            this.init.InitPrm(_hp, _brk, _spd, _bSpd, _amend, _score); 
        }

        public void Draw()
        {
            // Elapsed time stops growing once the path reports IsHp0 or IsOver.
            if (!this.init.path.IsHp0 && !this.init.path.IsOver) this.init.ElpsTime += MovTimeHlp.TElps;

            this.init.path.Update();
            this.init.path.Draw_HPCheck(this.init.eBrkType);
            // The bullets get the position left by this frame's Update.
            if (this.BaseDraw()) this.init.blt.Draw(this.init.path.RealPos, this.init.path.IsHp0);

        }
    }
}
