/*
 * Creates an enemy that travels on a PTP到底 path from _pBg to _pEd with the 索伦之眼 picture and fires
 * the _1B._组合._02_ bullet controller. Calls go EN.Init → Ctrl.Init → Init.InitPrm, which builds
 * the path and then resets the bullets. Each frame, EN.Draw draws the base and Ctrl.Draw updates
 * the path and bullets. The enemy is over only once both path and bullets are over.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.向下2串甩
{
    public class Init : InitBase
    {
        public PTP到底 path;
        
        public float EnyItv = 0.22F;
        public _06_Eny._1B._组合._02_.Ctrl1 blt = new _06_Eny._1B._组合._02_.Ctrl1();

        public Init()
        {
        }
        
        public void InitPrm(float _hp,EBrkType _brk,Vector2 _pBg,Vector2 _pEd, Vector2 _spd,int _score)
        {
            Init(_brk);
            // The path runs from _pBg to _pEd at _spd, with 停07 as its third numeric setting.
            path = new PTP到底(new FA1C(_hp,Game1.Ctt.c索伦之眼.Pic),_pBg,_pEd,_spd,停07,_score);
            blt.Init();
        }
    }
    
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        
        public Ctrl() : base( )
        {
            // The OTT(0.35F) is set when the Ctrl is constructed, before any Init or Draw call.
            ottDelay = new OTT(0.35F);
        }
        
        public void Init(float _hp,EBrkType _brk,Vector2 _pBg,Vector2 _pEd, Vector2 _spd,int _score)
        {
            BaseInit();
            init.InitPrm(_hp,_brk,_pBg,_pEd,_spd,_score);
        }

        public void Draw()
        {
            // Elapsed time stops once the enemy dies or the path ends.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // No Path1.IsReach check gates the bullets here. Only BaseDraw decides when the
            // bullets are drawn.
            if (BaseDraw())
                init.blt.Draw(init.path.RealPos,init.path.IsHp0);
        }
    }
    
    
    public class EN : ENBase
    {
        public bool IsOver_Blt {get{return ctrl.init.blt.IsOver;}}
        public bool IsOver_Eny {get{return ctrl.init.path.IsOver;}}

        public bool IsOver {get{return IsOver_Blt && IsOver_Eny;}}
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        
        public Ctrl ctrl = new Ctrl();
        
        public EN()
        {
        }

        /// <summary>
        /// Ctrl.Init receives these arguments in a different order: _brk is moved ahead of the two
        /// points, and _nextLmt stays on EN as NextLmt.
        /// </summary>
        public void Init(float _hp,
            Vector2 _pBg,Vector2 _pEd,
            float _nextLmt,EBrkType _brk,
            Vector2 _spd,float _stopTimeLmt,int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp,_brk,_pBg,_pEd, _spd,_score);
        }

        public void Draw(string _s)
        {
            // BaseDraw runs before ctrl.Draw, so it uses the previous frame's death flag and
            // position.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
        
        
    }
    
}
