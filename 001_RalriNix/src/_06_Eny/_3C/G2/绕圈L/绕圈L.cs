/*
 * Defines one enemy unit that follows the _13绕圈L path and fires the Ctrl1 bullet pattern from its
 * current position. Callers hold EN, and EN's Init and Draw pass straight down to Ctrl, which owns
 * an Init holding the path and the bullet controller. Init must run before any Draw, because every
 * Draw reads init.path, which only InitPrm creates. The unit counts as over only when both the
 * path and its bullets report IsOver.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.绕圈L
{
    public class Init : InitBase
    {
        public _13绕圈L path;
        
        public float EnyItv = 0.22F;
        public Ctrl1 blt1 = new Ctrl1();
        public Init()
        {
        }
        
        /// <summary>
        /// Runs Init(_brk) first, then builds a new path and resets the bullets. Calling it again
        /// therefore restarts the enemy with a fresh path object.
        /// </summary>
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,Vector2 _amend,int _score)
        {
            Init(_brk);

            path = new _13绕圈L(new FA1C(_hp,Game1.Ctt.c七星瓢虫.Pic),_spd,0,_amend,_score);
            blt1.Init();
        }
    }
    
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        
        public Ctrl() : base( )
        {
        }
        
        public void Init(float _hp,EBrkType _brk, Vector2 _spd,Vector2 _amend,int _score)
        {
            BaseInit();
            init.InitPrm(_hp,_brk,_spd,_amend,_score);
        }

        public void Draw()
        {
            // Elapsed time stops advancing once the enemy is dead or its path is over, so ElpsTime
            // holds only the time spent alive on the path.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Bullets start only after the first path segment reports reached and BaseDraw returns
            // true. The current position and death flag are handed to the bullet controller on
            // each such frame.
            if (init.path.Path1.IsReach[0])
                if (BaseDraw())
                    init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
        }
        
        /// <summary>
        /// This variant is used alongside a boss. When _isBossHp0 is true, the enemy is killed by
        /// setting IsHp0 and zeroing HP, and no bullets are drawn. The path still updates and runs
        /// its HP check.
        /// </summary>
        public void Draw(bool _isBossHp0)
        {
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;

            if (_isBossHp0 && !init.path.IsHp0)
            {
                init.path.IsHp0 = true;
                // Only the first non-null of eny1, eny2 and eny3 gets HP = 0, because the else-if
                // chain stops there.
                if(init.path.eny1 != null) init.path.eny1.HP = 0;
                else if(init.path.eny2 != null) init.path.eny2.HP = 0;
                else if(init.path.eny3 != null) init.path.eny3.HP = 0;
            }

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            
            if (!_isBossHp0)
                if (init.path.Path1.IsReach[0])
                    if (BaseDraw())
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
        }
    }; 
    
    
    public class EN : ENBase
    {
        public bool IsOver_Blt {get{return ctrl.init.blt1.IsOver;}}
        public bool IsOver_Eny {get{return ctrl.init.path.IsOver;}}

        /// <summary>
        /// Both must be over. For example, a dead enemy whose bullets are still active is not yet
        /// over.
        /// </summary>
        public bool IsOver {get{return IsOver_Blt && IsOver_Eny;}}
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        
        public Ctrl ctrl = new Ctrl();
        private static float amend = 40F * AldeRen.Res.W;
        public EN()
        {
        }
        
        public void Init(float _hp,float _nextLmt,EBrkType _brk, Vector2 _spd,Vector2 _amend,int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp,_brk,_spd,_amend,_score);
        }

        /// <summary>
        /// BaseDraw runs before ctrl.Draw, so it sees IsHp0 and RealPos as they stood after the
        /// previous frame's update.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
        
        public void Draw(string _s,bool _isBossHp0)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw(_isBossHp0);
        }
    }
}
