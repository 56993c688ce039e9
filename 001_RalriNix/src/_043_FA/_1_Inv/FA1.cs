/*
 * Plays a frame animation in which each frame is its own texture from a list. The constructor
 * stores the timing, frame count and rectangle values, then calls Init, which builds a
 * StctFrmAnime1 stepping left to right. Each Draw call runs fa.Update, copies the frame index into
 * Frm_Crt, and draws textures[fa.CrtFrm] through Game1.BossPtc.DrawEny. The draw uses the source
 * rectangle fa.RecRect, with its scale multiplied by scale111.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using AldeRen;
namespace RalriNix._043_FA._1_Inv
{
    public class FA1
    {
        /// <summary>
        /// Every Init call rebuilds this. Its CrtFrm indexes textures, so the list needs an entry
        /// at every index CrtFrm can reach.
        /// </summary>
        public StctFrmAnime1 fa;
        public List<Texture2D> textures;
        int X, Y, W, H;
        float itv;
        /// <summary>
        /// Only Init reads this, so a change here takes effect after the next Init call.
        /// </summary>
        public int Frm_Count;
        /// <summary>
        /// Copy of fa.CrtFrm taken on each draw, so outside code can read the frame shown last.
        /// </summary>
        public int Frm_Crt;
        public FA1(List<Texture2D> _t, float _itv,
                     int _frmCount, int _X, int _Y, int _W, int _H)
        {
            textures = _t;
            itv = _itv;
            Frm_Count = _frmCount;
            X = _X;
            Y = _Y;
            W = _W;
            H = _H;
            Init();
        }
        public void Init()
        {
            fa = new StctFrmAnime1(itv, Frm_Count, X, Y, W, H,
                EFrmAnimeUpdateType.LToR);
        }
        public void Draw(Vector2 _enyPos, Rectangle _enyRec,
            int _enyCenterX, int _enyCenterY, float _enyHP,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Draw_Sub(_enyPos, _enyRec, _enyCenterX, _enyCenterY, _scale, _center, _enyHP, _c);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec,
            int _enyCenterX, int _enyCenterY, float _enyHP,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Draw_Sub(_sb, _enyPos, _enyRec, _enyCenterX, _enyCenterY, _scale, _center, _enyHP, _c);
        }
        void Draw_Sub(Vector2 _enyPos, Rectangle _enyRec,
           int _enyCenterX, int _enyCenterY,
            Vector2 _scale, Vector2 _center, float _enyHP, Color _c)
        {
            fa.Update(Game1.T);
            Frm_Crt = fa.CrtFrm;
            if (_c == Color.Red)
                Game1.BossPtc.DrawEny(_enyPos, fa.RecRect, textures[fa.CrtFrm],
            _scale * scale111, _center, _c);
            else
                Game1.BossPtc.DrawEny(_enyPos, fa.RecRect,
            textures[fa.CrtFrm], _scale * scale111, _center, _c);
        }
        /// <summary>
        /// Extra factor multiplied into the draw scale. At 1 it changes nothing; at 0.5, a scale of
        /// (2, 2) draws as (1, 1).
        /// </summary>
        public float scale111 = 1f;
        void Draw_Sub(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec,
           int _enyCenterX, int _enyCenterY,
            Vector2 _scale, Vector2 _center, float _enyHP, Color _c)
        {
            fa.Update(Game1.T);
            Frm_Crt = fa.CrtFrm;
            Game1.BossPtc.DrawEny(_sb, _enyPos, fa.RecRect, textures[fa.CrtFrm], _scale * scale111,
                _center, 0, _c);
        }
    }
}
