/*
 * Sets up a boss's state. InitPrm runs the base Init with the break type, creates a P1到达停留P2 path
 * around an FA1C built from the HP and the c螃蟹精 picture, and then resets the Blt1 attack.
 */
using RalriNix._06_Eny._2Path._04PTP停留PTP;

namespace RalriNix._06_Eny._4Boss.Ctrl004.Ctrl
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    
    public class Init: InitBase
    {
        #region Fld
        public P1到达停留P2 path;
        public float EnyItv = 0.22f;
        public Blt1 blt = new Blt1();
        #endregion
        #region Ctor
        public Init(){
        }
        #endregion

        #region public method
        public void InitPrm(float _hp,EBrkType _brk,Vector2 _pBg,Vector2 _pEd,Vector2 _spd,int _score){
            this.Init(_brk);
            // A new path is created on every call, so the previous path's position and HP state
            // are dropped.
            this.path = new P1到达停留P2(new _043_FA._1.FA1C(_hp,Game1.Ctt.c螃蟹精.Pic),_pBg,_pEd,_spd,停1000,_score);
            blt.Init();
        }
        #endregion
    }
}
