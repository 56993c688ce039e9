/*
 * Drives a circling enemy whose end comes from its own OTT. The constructor stores every parameter
 * so that Init can rebuild the path from them on each call. Each Draw writes the OTT's result into
 * path.IsOver, updates the path and HP check, classifies the path type, and draws blt1 at the
 * enemy's position only when the matching IsT check passes.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Magic._2
{
    /// <summary>
    /// 圆周运动  
    /// </summary>
    public class Ctrl : CtrlBase
    {
        //结束计时器
        private OTT ottOver;

        float hp;
        Vector2 spd;
        Vector2 amend;
        Vector2 center;
        float r;
        int cirTime;
        int score;
        public Init init = new Init();//初始化
        //构造函数
        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r,int _cirTime,int _score)
        {
            hp = _hp;
            brkType = _brk;
            spd = _spd;            
            // The OTT argument scales with spd.X. For example, spd.X = 250 gives 250 × 0.004 =
            // 1.0.
            ottOver = new OTT(_spd.X * 0.004f);
            amend = _amend;
            center = _center;
            r = _r;
            cirTime = _cirTime;
            score = _score;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            BaseInit();
            
            ottOver.Init();
            init.InitPrm(hp, brkType, spd,amend, center, r, cirTime, score);
        }
        /// <summary>
        /// 画
        /// </summary>
        public void Draw()
        {
            // Unlike the other controllers, zero HP does not stop elapsed time here; only IsOver
            // does.
            if (!init.path.IsOver)
            {
                init.ElpsTime += MovTimeHlp.TElps;
            }

            // This is overwritten every frame, so an IsOver set elsewhere is replaced by the OTT
            // result on the next Draw.
            init.path.IsOver = ottOver.Update(Cfg.ItvPlus);//子弹射击结束时间
            
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            
            chkPathType(
                init.path.Path1,
                init.path.Path2,
                init.path.Path3,
                init.path.Path4
                );//检查路径类型
            // Each case breaks whether or not it draws. Any other path type leaves blt1 undrawn.
            switch (ePathType)
            {
                case EPathType.T1:
                    if (IsT1(init.path.Path1))
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T2:
                    if (IsT2(init.path.Path2, init.path.isFirstRun))
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun))
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                case EPathType.T4:
                    if (IsT4(init.path.Path4))
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0); break;
                default: break;
            }
        }//end Draw


    }//end class
}//end namespace
