/*
 * Defines one enemy unit that follows the _13绕圈R path and fires the Ctrl1 bullet pattern from its
 * current position. EN is the caller-facing object: its Init and Draw forward to Ctrl, which owns
 * an Init holding the path and the bullet controller. Init has to be called before Draw, since
 * Draw reads init.path, which InitPrm creates. IsOver becomes true only when both path and bullets
 * are over.
 */
using RalriNix._043_FA._1;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G2.绕圈R
{
    public class Init : InitBase
    {
        public _13绕圈R path;
        
        public float EnyItv = 0.22F;
        public Ctrl1 blt = new Ctrl1();
        public Init()
        {
        }
        
        /// <summary>
        /// Calls Init(_brk) before constructing the path and resetting blt. A repeated call
        /// replaces the path with a new one.
        /// </summary>
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,Vector2 _amend,int _score)
        {
            Init(_brk);

            path = new _13绕圈R(new FA1C(_hp,Game1.Ctt.c七星瓢虫.Pic),_spd,0,_amend,_score);
            blt.Init();
        }
    }

    
    
    public class EN : ENBase
    {
        public bool IsOver_Blt {get{return ctrl.init.blt.IsOver;}}
        public bool IsOver_Eny {get{return ctrl.init.path.IsOver;}}

        public bool IsOver {get{return IsOver_Blt && IsOver_Eny;}}
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        
        public Ctrl ctrl = new Ctrl();
        private static float amend = 40F * AldeRen.Res.W;
        public EN()
        {
        }
        
        public void Init(float _hp,float _nextLmt,EBrkType _brk, Vector2 _spd,Vector2 _amend,int _score)
        {
            // Follows the same order as the other enemies: base reset, then NextLmt, then the Ctrl
            // chain that builds the path.
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp,_brk,_spd,_amend,_score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
        
        public void Draw(string _s,bool _isBossHp0)
        {
            // BaseDraw is given the death flag and position from before this frame's ctrl.Draw
            // runs.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw(_isBossHp0);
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
            // Time accumulates only while the enemy is alive and its path has not ended.
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // Firing waits for Path1.IsReach[0] and a true BaseDraw. After that, the bullets
            // follow RealPos and receive IsHp0 each frame.
            if (init.path.Path1.IsReach[0])
                if (BaseDraw())
                    init.blt.Draw(init.path.RealPos,init.path.IsHp0);
        }
        
        /// <summary>
        /// This overload adds a boss link. Once _isBossHp0 is true, this enemy is forced dead a
        /// single time and its bullets are no longer drawn, while the path keeps updating.
        /// </summary>
        public void Draw(bool _isBossHp0)
        {
            if(!init.path.IsHp0 && !init.path.IsOver)   //#死亡时不能增加
                init.ElpsTime += MovTimeHlp.TElps;

            if (_isBossHp0 && !init.path.IsHp0)
            {
                init.path.IsHp0 = true;
                // HP is zeroed on just one of eny1, eny2 and eny3: the first that is not null.
                if(init.path.eny1 != null) init.path.eny1.HP = 0;
                else if(init.path.eny2 != null) init.path.eny2.HP = 0;
                else if(init.path.eny3 != null) init.path.eny3.HP = 0;
            }

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            
            if (!_isBossHp0)
                if (init.path.Path1.IsReach[0])
                    if (BaseDraw())
                        init.blt.Draw(init.path.RealPos,init.path.IsHp0);
        }
    };
}
