/*
 * Builds an enemy on the _08L path with the 蝴蝶1 picture that fires the 随机椭圆发散 bullet controller
 * after reaching its first path segment. EN.Init takes HP from the caller but fixes break type and
 * speed, then goes through Ctrl.Init to Init.InitPrm, which creates the path and resets the
 * bullets. A second Draw overload ties the enemy to a boss: once the boss is dead, this enemy is
 * killed and stops firing. Init must run before either Draw.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Circle._05_随机椭圆发散;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L
{
    public class Init : InitBase
    {
        public _08L path;
        
        public float EnyItv = 0.22F;
        public _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl blt1 = new _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl();
        public Init()
        {
        }
        
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,int _score)
        {
            Init(_brk);
            // The path gets 停07 and no offset.
            path = new _08L(new FA1C(_hp,Game1.Ctt.c蝴蝶1.Pic),_spd,停07,Vector2.Zero,_score);
            blt1.Init();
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
            
            
            // ElpsTime freezes on death or when the path ends.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Bullets begin only after the first segment is reached and BaseDraw returns true.
            if (init.path.Path1.IsReach[0])
                if (BaseDraw())
                {
                    init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                }

        }
        
        /// <summary>
        /// When _isBossHp0 is true and the enemy is still alive, the enemy is marked dead and its
        /// HP is zeroed. The path still updates so its HP check can run, but bullets are skipped
        /// for as long as the flag stays true.
        /// </summary>
        public void Draw(bool _isBossHp0)
        {
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;

            if (_isBossHp0 && !init.path.IsHp0)
            {
                init.path.IsHp0 = true;
                // Only the first non-null of eny1, eny2 and eny3 is zeroed, because of the else-if
                // chain.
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
    
    public class EN : ENBase
    {
        public bool IsOver_Blt {get{return ctrl.init.blt1.IsOver;}}
        public bool IsOver_Eny {get{return ctrl.init.path.IsOver;}}

        /// <summary>
        /// True only once both the bullets and the path have ended.
        /// </summary>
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
            // HP comes from the caller, while break type s1 and speed Spd.E0270 are fixed.
            ctrl.Init(_hp,EBrkType.s1,Spd.E0270,_score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
        
        public void Draw(string _s,bool _isBossHp0)
        {
            // IsHp0 | _isBossHp0 lets BaseDraw treat the enemy as dead on the very frame the boss
            // dies, before ctrl.Draw sets path.IsHp0. For example, if the boss is dead and
            // path.IsHp0 is still false, BaseDraw receives true.
            BaseDraw(ctrl.init.path.IsHp0 | _isBossHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw(_isBossHp0);
        }
    }
}
