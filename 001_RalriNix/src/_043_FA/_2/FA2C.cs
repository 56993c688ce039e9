/*
 * Pairs an FA2 supplied by the caller with hit points, a bottom-particle effect, an HP colour
 * controller and a drop model. Each Draw draws the particles, hands HP and the caller's rectangle,
 * scale and center to FA2, copies back Decrease and the explosion-finished flag, and then updates
 * the colour controller. Nothing here lowers HP; the caller applies Decrease.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.AfterBrk;
using RalriNix._043_FA.Ptc._1;
using RalriNix._043_FA._1;

namespace RalriNix._043_FA._2
{
    public class FA2C : FA_Base
    {
        #region 基本资料
        //生命值
        public float HPMax;

        //Content.cs (控制、绘画)
        public FA2 faCtrl;

        //辉光变色机构
        HPColorCtrl_Step2 hpColorCtrl_Step2;

        //M_00_C3_大_掉落系统
        public AfterBrkModel afterBrkM;

        //底部粒子特效
        FA2C_底部粒子 ptc = null;
        #endregion
        #region 构造
        /// <summary>
        /// There is no Init, so this constructor is the only setup. The FA2 is held by reference,
        /// so its animation and death state are shared with anyone else holding the same instance.
        /// </summary>
        public FA2C(float _hp, FA2 _fa)
        {
            HP = _hp;
            HPMax = _hp;
            faCtrl = _fa;

            //辉光变色机构
            hpColorCtrl_Step2 = new HPColorCtrl_Step2(_hp);
            hpColorCtrl_Step2.Init();

            ptc = new FA2C_底部粒子();
            ptc.Init();

            afterBrkM = new AfterBrkModel(EAfterBrkType._3贝塞尔);
        }
        #endregion
        #region 方法
        //[1]、血量扣除
        //[2]、颜色控制
        //[3]、传输扣除流量
        /// <summary>
        /// <para>1、血量扣除</para>
        /// <para>2、颜色控制</para>
        /// <para>3、传输扣除流量</para>
        /// </summary>
        public void Draw(Vector2 _p, Rectangle _rect, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            ptc.Draw(_p, HP);
            // The colour is read before Update below, so it reflects the HP seen on the previous
            // call.
            faCtrl.Draw(_p, _rect, HP, _scale, _center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);
        }

        public void Draw(SpriteBatch _sb, Vector2 _p, Rectangle _rect, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            ptc.Draw(_p, HP);
            // The SpriteBatch is passed on to FA2's own SpriteBatch overload.
            faCtrl.Draw(_sb, _p, _rect, HP, _scale, _center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);
        }
        #endregion
    }
}
