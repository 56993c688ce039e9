/*
 * Builds an enemy on the _08R path with the 蝴蝶1 picture that fires the 随机椭圆发散 bullet controller
 * after its first path segment is reached. EN.Init takes the caller's HP, fixes break type and
 * speed, and goes through Ctrl.Init to Init.InitPrm, which creates the path and then resets the
 * bullets. The boss-aware Draw overload kills this enemy and stops its firing once the boss is
 * dead. Draw needs the path that Init creates.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Circle._05_随机椭圆发散;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R
{
    public class Init : InitBase
    {
        public _08R path;
        public float EnyItv = 0.22F;
        public _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl blt1 = new _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl();
        public Init()
        {
        }
        
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,int _score)
        {
            Init(_brk);
            // Same 停07 value and zero offset as the L version, but on the _08R path.
            path = new _08R(new FA1C(_hp,Game1.Ctt.c蝴蝶1.Pic),_spd,停07,Vector2.Zero,_score);
            blt1.Init();
        }
    }

    
    public class EN : ENBase
    {
        public bool IsOver_Blt {get{return ctrl.init.blt1.IsOver;}}
        public bool IsOver_Eny {get{return ctrl.init.path.IsOver;}}

        public bool IsOver {get{return IsOver_Blt && IsOver_Eny;}}
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        
        public Ctrl ctrl = new Ctrl();
        private static float amend = 40F * AldeRen.Res.W;
        public EN()
        {
        }
        
        public void Init(float _hp,float _nextLmt,int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // Break type s1 and speed E0270 are fixed; HP and score come from the caller.
            ctrl.Init(_hp,EBrkType.s1,Spd.E0270,_score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }

        public void Draw(string _s,bool _isBossHp0)
        {
            // OR-ing in _isBossHp0 means BaseDraw sees the enemy as dead as soon as the boss is
            // dead, one step ahead of ctrl.Draw setting path.IsHp0.
            BaseDraw(ctrl.init.path.IsHp0 | _isBossHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw(_isBossHp0);
        }
    }
    
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        
        public Ctrl() : base( )
        {
        }
        
        public void Init(float _hp,EBrkType _brk, Vector2 _spd,int _score)
        {
            BaseInit();
            init.InitPrm(_hp,_brk,_spd,_score);
        }

        public void Draw()
        {
            // Time counts only while the enemy is alive and its path is still running.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Both Path1.IsReach[0] and BaseDraw must pass before the bullets are drawn.
            if (init.path.Path1.IsReach[0])
                if (BaseDraw())
                {
                    init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                }
        }
        
        /// <summary>
        /// A dead boss forces this enemy dead exactly once, guarded by !IsHp0. From then on the
        /// path still updates and checks HP, but no bullets are drawn.
        /// </summary>
        public void Draw(bool _isBossHp0)
        {
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;

            if (_isBossHp0 && !init.path.IsHp0)
            {
                init.path.IsHp0 = true;
                // The else-if chain zeroes HP on just the first of eny1, eny2 and eny3 that
                // exists.
                if(init.path.eny1 != null) init.path.eny1.HP = 0;
                else if(init.path.eny2 != null) init.path.eny2.HP = 0;
                else if(init.path.eny3 != null) init.path.eny3.HP = 0;
            }

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            
            if (!_isBossHp0)
                if (init.path.Path1.IsReach[0])
                    if (BaseDraw())
                    {
                        init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                    }
        }
    }
}
