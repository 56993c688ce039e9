/*
 * Builds a small enemy that follows the _09R path with the 索伦之眼 picture and fires the 随机椭圆发散
 * bullet controller after its first path segment is reached. Calls run EN.Init → Ctrl.Init →
 * Init.InitPrm, which creates the path and then resets the bullets. HP, break type and speed are
 * fixed in EN.Init, so callers choose only NextLmt and score, and Init must precede Draw.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Circle._05_随机椭圆发散;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.随机椭圆发散圆球2R
{
    public class Init : InitBase
    {
        public _09R path;
        
        public float EnyItv = 0.22F;
        public _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl blt1 = new _06_Eny._1B._Circle._05_随机椭圆发散.Ctrl();
        public Init()
        {
        }
        
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,int _score)
        {
            Init(_brk);
            // Uses the same 停07 value and zero offset as the 2L enemy, but on the _09R path.
            path = new _09R(new FA1C(_hp,Game1.Ctt.c索伦之眼.Pic),_spd,停07,Vector2.Zero,_score);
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

        public void Init(float _nextLmt,int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // Passes fixed values: G2_椭圆小怪 HP, break type s1 and speed E0270.
            ctrl.Init(AldeRen.Hp.G2_椭圆小怪,EBrkType.s1,Spd.E0270,_score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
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
            // Time counts only while the enemy is alive and its path is running.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Two gates must both pass before firing: Path1.IsReach[0], then BaseDraw.
            if (init.path.Path1.IsReach[0])
                if (BaseDraw())
                {
                    init.blt1.Draw(init.path.RealPos,init.path.IsHp0);
                }
        }
    }
}
