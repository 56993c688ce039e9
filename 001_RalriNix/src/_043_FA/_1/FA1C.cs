/*
 * Wraps an FA1 with hit-point bookkeeping. Init reads a PicM_PicsFrms and passes its texture list,
 * interval, frame count and frame rectangle into a new FA1. Each Draw overload draws the bottom
 * particles, hands HP, the picture's rectangle, scale and center to FA1, copies back that frame's
 * Decrease and explosion-finished flag, and then updates the HP colour controller. Nothing here
 * lowers HP; the caller reads Decrease and applies it. The overloads differ only in whether they
 * take a SpriteBatch, an extra scale factor or an explicit colour.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.AfterBrk;
using RalriNix._043_FA.Ptc._1;

namespace RalriNix._043_FA._1
{
    public class FA1C : FA_Base
    {
        #region 基本资料
        //生命值
        public float HPMax;

        //Content.cs (控制、绘画)
        public FA1 faCtrl;

        //辉光变色机构
        public HPColorCtrl_Step2 hpColorCtrl_Step2;

        //对象
        public PicM_PicsFrms pic;

        //M_00_C3_大_掉落系统
        public AfterBrkModel afterBrkM;
        #endregion
        #region 构造
        /// <summary>
        /// Multiplies pic._04Scale in every Draw. It is 1 unless the three-argument constructor
        /// sets it, and Init leaves it unchanged.
        /// </summary>
        float scale修正 = 1;
        public FA1C(float _hp, PicM_PicsFrms _type)
        {
            Init(_hp, _type);
        }
        public FA1C(float _hp, PicM_PicsFrms _type, float _scale)
        {
            scale修正 = _scale;
            Init(_hp, _type);
        }
        /// <summary>
        /// Rebuilds everything from _type. It resets the bottom particles, sets both HP and HPMax
        /// to _hp, and creates a fresh FA1, colour controller and drop model. Calling it again
        /// replaces the old FA1, including its death state.
        /// </summary>
        public void Init(float _hp, PicM_PicsFrms _type)
        {
            //底部粒子特效
            underPtc.Init();

            pic = _type;
            HP = _hp;
            HPMax = _hp;
            faCtrl = new FA1(
                _type._01Texture,
                _type._05Itv,
                _type._06FrmCount,
                _type._07X,
                _type._08Y,
                _type._09W,
                _type._10H);

            //辉光变色机构
            hpColorCtrl_Step2 = new HPColorCtrl_Step2(_hp);
            hpColorCtrl_Step2.Init();

            afterBrkM = new AfterBrkModel(EAfterBrkType._3贝塞尔);
        }


        #endregion
        #region 方法
        //[1]、底部粒子
        //[2]、血量扣除
        //[3]、颜色控制
        //[4]、传输扣除流量
        /// <summary>
        /// <para>1、底部粒子</para>
        /// <para>2、血量扣除</para>
        /// <para>3、颜色控制</para>
        /// <para>4、传输扣除流量</para>
        /// </summary>
        public void Draw(Vector2 _p, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            // Particles are drawn before the sprite, using the HP from before this frame's damage
            // is applied.
            underPtc.Draw(_p, HP);
            // The colour is read from hpColorCtrl_Step2 before the Update below, so it reflects
            // the HP seen on the previous call.
            faCtrl.Draw(_p, pic._02Rec, HP, pic._04Scale * scale修正, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            // Copies this frame's damage outward; applying it to HP is left to the caller.
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);
        }


        /// <summary>
        /// Unlike the first overload, this one also updates the wrapper's own trace position, in
        /// addition to the one FA1 updates for itself.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            underPtc.Draw(_p, HP);
            faCtrl.Draw(_sb, _p, pic._02Rec, HP, pic._04Scale * scale修正, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);

            //注释：追踪逻辑
            updateTracePos(HP, _p, true);
        }

        /// <summary>
        /// <para>100%血量计算时间用_scale = 2.5f</para>
        /// </summary>
        public void Draw(Vector2 _p, float _scale, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            // Scale example: with pic._04Scale (2, 2), _scale 2.5 and scale修正 0.8, FA1 receives
            // (4, 4).
            underPtc.Draw(_p, HP);
            faCtrl.Draw(_p, pic._02Rec, HP, pic._04Scale * _scale * scale修正, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);

            //注释：追踪逻辑
            updateTracePos(HP, _p, true);
        }

        public void Draw(Vector2 _p, float _scale, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_p, HP);
            // The caller's _c replaces the controller colour for this frame, but the controller
            // still updates with HP.
            faCtrl.Draw(_p, pic._02Rec, HP, pic._04Scale * _scale * scale修正, pic._03Center, _brk, _BrkCount, _isOver, _c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);

            //注释：追踪逻辑
            updateTracePos(HP, _p, true);
        }

        /// <summary>
        /// <para>100%血量计算时间用_scale = 2.5f</para>
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, float _scale, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_p, HP);
            faCtrl.Draw(_sb, _p, pic._02Rec, HP, pic._04Scale * _scale * scale修正, pic._03Center, _brk, _BrkCount, _isOver, _c);
            Decrease = faCtrl.Decrease;
            IsOver_EnyBreakFlame = faCtrl.IsOver_EnyBreakFlame;
            hpColorCtrl_Step2.Update(HP);

            //注释：追踪逻辑
            updateTracePos(HP, _p, true);
        }
        #endregion

        //底部粒子
        FA1C_底部粒子 underPtc = new FA1C_底部粒子();
    }
}
