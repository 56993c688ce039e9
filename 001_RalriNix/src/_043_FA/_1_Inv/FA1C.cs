/*
 * Pairs an FA1 texture animation with an FA1C_底部粒子 particle effect and an HPColorCtrl_Step2 colour
 * controller, all built from one PicM_PicsFrms description. Either constructor calls Init, which
 * takes the textures, frame interval, frame count and rectangle from that description; the scale
 * overload also sets the animation's scale111. Every Draw overload first draws the particles with
 * HP, then the animation with the description's rectangle, centre and scale, and most then pass HP
 * to the colour controller. The overloads differ in whether they take a SpriteBatch, whether they
 * add a scale factor, and whether the tint comes from the caller or from hpColorCtrl_Step2.c.
 */
using Microsoft.Xna.Framework;
using ContentSys;
using ContentSys.FA;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;


namespace RalriNix._043_FA._1_Inv
{
    public class FA1C : FA_Base
    {
        public FA1 faCtrl;
        public HPColorCtrl_Step2 hpColorCtrl_Step2;
        public PicM_PicsFrms pic;


        /// <summary>
        /// The Draw overloads without a colour argument tint with c, so this sets their colour.
        /// cWhite and cRed get the same value.
        /// </summary>
        public void SetColor(Color _c)
        {
            hpColorCtrl_Step2.c = _c;
            hpColorCtrl_Step2.cWhite = _c;
            hpColorCtrl_Step2.cRed = _c;
        }

        /// <summary>
        /// Created with the object and re-initialised by each Init call, so Init restarts the
        /// particles too.
        /// </summary>
        FA1C_底部粒子 underPtc = new FA1C_底部粒子();
        public FA1C(float _hp, PicM_PicsFrms _type)
        {
            Init(_hp, _type);
        }
        public FA1C(float _hp, PicM_PicsFrms _type, float _scale)
        {
            Init(_hp, _type, _scale);
        }
        /// <summary>
        /// Replaces faCtrl and hpColorCtrl_Step2 outright, so calling it again discards the current
        /// animation and colour state. The new FA1 keeps its default scale111 of 1.
        /// </summary>
        public void Init(float _hp, PicM_PicsFrms _type)
        {
            underPtc.Init();
            pic = _type;
            faCtrl = new FA1(_type._01Texture,
                              _type._05Itv,
                              _type._06FrmCount,
                              _type._07X,
                              _type._08Y,
                              _type._09W,
                              _type._10H);

            hpColorCtrl_Step2 = new HPColorCtrl_Step2(_hp);
            hpColorCtrl_Step2.Init();
        }
        public void Init(float _hp, PicM_PicsFrms _type, float _scale)
        {
            underPtc.Init();
            pic = _type;
            faCtrl = new FA1(_type._01Texture,
                              _type._05Itv,
                              _type._06FrmCount,
                              _type._07X,
                              _type._08Y,
                              _type._09W,
                              _type._10H);
            faCtrl.scale111 = _scale;
            hpColorCtrl_Step2 = new HPColorCtrl_Step2(_hp);
            hpColorCtrl_Step2.Init();
        }
        public void Draw(Vector2 _enyPos, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            underPtc.Draw(_enyPos, HP);
            // The centre goes in twice: as two ints truncated by the casts, and as the original
            // Vector2. The tint is c read before the Update below, so it is the colour left by the
            // previous call's Update.
            faCtrl.Draw(_enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            hpColorCtrl_Step2.Update(HP);
        }
        public void Draw(Vector2 _enyPos, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_enyPos, HP);
            faCtrl.Draw(_enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale, pic._03Center, _brk, _BrkCount, _isOver, _c);
            hpColorCtrl_Step2.Update(HP);
        }
        /// <summary>
        /// Unlike the overloads above, this one and the next make no hpColorCtrl_Step2.Update call.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_sb, _enyPos, HP);
            faCtrl.Draw(_sb, _enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale, pic._03Center, _brk, _BrkCount, _isOver, _c);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, EBrkType _brk, int _BrkCount, bool _isOver, Color _c, Vector2 _scale)
        {
            underPtc.Draw(_sb, _enyPos, HP);
            // The description's scale is multiplied componentwise by _scale; for example, (2, 2)
            // times (0.5, 1) gives (1, 2).
            faCtrl.Draw(_sb, _enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale * _scale, pic._03Center, _brk, _BrkCount, _isOver, _c);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            underPtc.Draw(_enyPos, HP);
            faCtrl.Draw(_sb, _enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            hpColorCtrl_Step2.Update(HP);
        }

        public void Draw(Vector2 _enyPos, float _scale, EBrkType _brk, int _BrkCount, bool _isOver)
        {
            underPtc.Draw(_enyPos, HP);
            // A float factor scales both axes. A description scale of (2, 2) with _scale 1.5 draws
            // at (3, 3), and FA1 then applies scale111 on top.
            faCtrl.Draw(_enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale * _scale, pic._03Center, _brk, _BrkCount, _isOver, hpColorCtrl_Step2.c);
            hpColorCtrl_Step2.Update(HP);
        }
        public void Draw(Vector2 _enyPos, float _scale, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_enyPos, HP);
            faCtrl.Draw(_enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale * _scale, pic._03Center, _brk, _BrkCount, _isOver, _c);
            hpColorCtrl_Step2.Update(HP);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, float _scale, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            underPtc.Draw(_enyPos, HP);
            faCtrl.Draw(_sb, _enyPos, pic._02Rec, (int)pic._03Center.X, (int)pic._03Center.Y, HP,
                pic._04Scale * _scale, pic._03Center, _brk, _BrkCount, _isOver, _c);
            hpColorCtrl_Step2.Update(HP);
        }

    }
}
