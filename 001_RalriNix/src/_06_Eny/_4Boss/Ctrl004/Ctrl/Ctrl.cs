/*
 * Per-frame controller for one boss. It keeps the elapsed time, updates the path and HP state, and
 * fires the Blt1 attack only once the path's MovSpdPrm reaches its limit and BaseDraw returns
 * true.
 */
namespace RalriNix._06_Eny._4Boss.Ctrl004.Ctrl
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    
    public class Ctrl: CtrlBase
    {
        public Init init = new Init();
        
        public Ctrl(){
        }
        public void Init(float _hp,EBrkType _brk,Vector2 _pBg,Vector2 _pEd,Vector2 _spd,int _score){
            BaseInit();
            this.init.InitPrm(_hp,_brk,_pBg,_pEd,_spd,_score);
        }
        public void Draw(){
            if(init.path.IsHp0 == false && init.path.IsOver == false){
                // ElpsTime stops counting once the path reports zero HP or IsOver.
                this.init.ElpsTime += MovTimeHlp.TElps;
                }
            this.init.path.Update();
            this.init.path.Draw_HPCheck(this.init.eBrkType);
            // This unbraced if wraps the next one, so both conditions must hold before blt.Draw
            // runs.
            if(this.init.path.MovSpdPrm >= this.init.path.MovSpdPrmLmt)
                if(base.BaseDraw()){
                    this.init.blt.Draw(init.path.RealPos,init.path.IsHp0);
                }
        }
        
    }
}
