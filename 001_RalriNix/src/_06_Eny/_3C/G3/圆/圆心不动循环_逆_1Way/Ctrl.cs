/*
 * Runs one enemy whose path end is decided by ottOver rather than by the path itself. The
 * constructor only stores the parameters, so Init can rebuild the path and bullets from them any
 * number of times. Draw sets IsOver from ottOver, updates the path, then lets chkPathType choose
 * which check gates the bullet draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path;

using RalriNix._06_Eny._3C;
using RalriNix._06_Eny;

namespace RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way
{
    public class Ctrl : CtrlBase
    {
        OTT ottOver;

        #region P
        private float hp;
        private Vector2 spd;
        private Vector2 amend;
        private Vector2 center;
        private float r;
        private int cirTime;
        private int score;
        #endregion

        #region U
        public Init init = new Init();
        #endregion

        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r, int _cirTime, int _score)
        {
            this.hp = _hp;
            this.brkType = _brk;
            this.spd = _spd;
            // The ottOver argument scales with the x speed: an _spd.X of 500 gives 2.0, and a zero
            // x speed gives 0.
            this.ottOver = new OTT(_spd.X * 0.004f);
            this.amend = _amend;
            this.center = _center;
            this.r = _r;
            this.cirTime = _cirTime;
            this.score = _score;
        }

        public void Init()
        { 
            this.BaseInit();

            // ottOver is reset before the path is rebuilt, so a repeated Init starts its count
            // again.
            this.ottOver.Init();
            this.init.InitPrm(this.hp, this.brkType, this.spd, this.amend, 
                this.center, this.r, this.cirTime, this.score); 
        }

        public void Draw()
        {
            // Time keeps counting after hp runs out. The IsOver read here is the value ottOver set
            // on the previous frame.
            if (!this.init.path.IsOver) this.init.ElpsTime += MovTimeHlp.TElps;

            // Replaces whatever the path held, every frame, before the path's own Update runs.
            this.init.path.IsOver = this.ottOver.Update(Cfg.ItvPlus);

            this.init.path.Update();
            this.init.path.Draw_HPCheck(this.init.eBrkType);

            this.chkPathType(
                this.init.path.Path1, this.init.path.Path2,
                this.init.path.Path3, this.init.path.Path4);
            // Bullets draw only when the check for the current type passes. T2 and T3 also depend
            // on isFirstRun, and a type outside T1 to T4 draws no bullets.
            switch (this.ePathType)
            {
                case EPathType.T1:
                    if (this.IsT1(this.init.path.Path1))
                        this.init.blt1.Draw(this.init.path.RealPos, this.init.path.IsHp0);
                    break;
                case EPathType.T2:
                    if (this.IsT2
                        (this.init.path.Path2, this.init.path.isFirstRun))
                        this.init.blt1.Draw(this.init.path.RealPos, this.init.path.IsHp0);
                    break;
                case EPathType.T3:
                    if (this.IsT3
                        (this.init.path.Path3, this.init.path.isFirstRun))
                        this.init.blt1.Draw(this.init.path.RealPos, this.init.path.IsHp0);
                    break;
                case EPathType.T4:   //  360度
                    if (this.IsT4(this.init.path.Path4))
                        this.init.blt1.Draw(this.init.path.RealPos, this.init.path.IsHp0);
                    break;
            } 
        }

    }
}
