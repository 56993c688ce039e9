/*
 * Wraps one boss enemy. The base class handles shared enemy state and drawing, while the Ctrl
 * instance created in the constructor moves and renders the boss. Init must run before Draw so
 * that both are reset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._4Boss.G2.B1.Ctrl;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G2.B1
{
    public class EN : ENBase
    {
        public float EnyItv = 0.018f;   //敌机子弹之间相差时间
        float xAmend;
        float yAmend;
        float amendX = 5 * Res.W;
        public Ctrl.Ctrl ctrl1;

        public EN(float _xAmend, float _yAmend)
        {
            ctrl1 = new Ctrl.Ctrl();
            xAmend = _xAmend;
            yAmend = _yAmend;
        }

        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();

            NextLmt = _nextLmt;
            ctrl1.Init(0f, EBrkType.爆3_Toraiki_1_2, Spd.G2B1_Easy_65, _amend);
            ENBase_不处理IsMiss();  //不使用子类的IsMiss计算方式
        }


        public void Draw(string _s)
        {
            // Base drawing reads the controller's HP-zero flag and position, so ctrl1 must already
            // be initialised.
            BaseDraw(ctrl1.init.p1.IsHp0, ctrl1.init.p1.RealPos, _s);
            ctrl1.Draw();
        }
    }
}
