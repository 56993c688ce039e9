/*
 * Wraps a Ctrl in an ENBase object. Init sets NextLmt and passes the remaining values to
 * ctrl.Init. Draw runs the base drawing with the path's IsHp0 and RealPos, and then calls
 * ctrl.Draw.
 */
namespace RalriNix._06_Eny._4Boss.G2Ctrl003
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    
    public class G2BossCtrl003:ENBase
    {
        public Ctrl.Ctrl ctrl = new Ctrl.Ctrl();

        #region Ctor
        public G2BossCtrl003(){
        }
        #endregion

        public void Init(float _hp,Vector2 _pBg,Vector2 _pEd,float _nextLmt,EBrkType _brk,Vector2 _spd){
            base.BaseInit();
            this.NextLmt = _nextLmt;
            this.ctrl.Init(_hp,_brk,_pBg,_pEd,_spd);
        }
        public void Draw(string _s){
            // The base draw reads the path state before ctrl.Draw runs for this frame.
            base.BaseDraw(this.ctrl.init.path.IsHp0,this.ctrl.init.path.RealPos,_s);
            this.ctrl.Draw();
        }
    }
}
