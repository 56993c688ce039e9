/*
 * Runs an enemy on the _07圈2 path around a given center and radius, using the 青蛙 picture and the
 * 两颗分叉 bullet controller. The Ctrl constructor only stores its arguments. Init() later passes them
 * to Init.InitPrm, which creates the path and starts the bullets at Spd.B300, so Init must run
 * before Draw and can be called again to restart with the same values. Each Draw advances the
 * path, works out which of four path types is active, and fires only when that type's check
 * passes.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Ptp._09_两颗分叉;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter2_Type1
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// The constructor arguments are kept in these fields so that every Init() call can rebuild
        /// the path from them.
        /// </summary>
        private int score;
        private float hp;
        private Vector2 spd;
        private Vector2 amend;
        private Vector2 center;
        private float r;
        private int cirTime;
        
        public Init init = new Init();
        public Ctrl(
            float _hp,
            EBrkType _brk,
            Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r,int _cirTime,int _score)
        {
            hp = _hp;
            brkType= _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            cirTime = _cirTime;
            score = _score;
        }

        /// <summary>
        /// Resets the base state, then creates a new path and bullet controller state from the
        /// stored values.
        /// </summary>
        public void Init()
        {
            BaseInit();
            init.InitPrm(hp,brkType,spd,amend,center,r,cirTime,score);
        }

        public void Draw()
        {
            // Unlike the other enemies here, time keeps counting after death; only the end of the
            // path stops it.
            if(!init.path.IsOver)
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // chkPathType sets ePathType from the four sub-paths, and the switch asks the matching
            // IsT check whether to fire this frame. The T2 and T3 checks also receive isFirstRun.
            // If ePathType matches none of the four cases, nothing is fired.
            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);
            switch (ePathType)
            {
                case EPathType.T1:
                    if (IsT1(init.path.Path1))
                    {
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                    }
                    break;
                case EPathType.T2:
                    if (IsT2(init.path.Path2,init.path.isFirstRun))
                    {
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                    }
                    break;
                case EPathType.T3:
                    if (IsT3(init.path.Path3,init.path.isFirstRun))
                    {
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                    }
                    break;
                case EPathType.T4:
                    if (IsT4(init.path.Path4))
                    {
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                    }
                    break;
                
            }
           
        }
        
    }

    public class Init: InitBase
    {
        public _07圈2 path;
        
        public float EnyItv = 0.22F;
        public _06_Eny._1B._Ptp._09_两颗分叉.Ctrl blt1 = new _06_Eny._1B._Ptp._09_两颗分叉.Ctrl();
        public Init()
        {
        }
        
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,Vector2 _amend,Vector2 _center,float _r,int _cirTime,int _score)
        {
            Init(_brk);
            // The path is built from the center, radius r and cirTime, together with speed and
            // offset.
            path = new _07圈2(new FA1C(_hp,Game1.Ctt.c青蛙.Pic),_spd,0,_amend,
                _center,_r,_cirTime,_score);
            // The bullet controller is initialised with Spd.B300, whereas the bullet Init calls in
            // the other enemies take no argument.
            blt1.Init(Spd.B300);
        }
    }
    
}
