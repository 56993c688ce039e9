/*
 * Plays a frame animation whose frames are rectangles cut from one texture. Parallel X and Y
 * coordinate arrays place the rectangles, which share one width and height. Init builds the
 * StctFrmAnime2 from these values. Each Draw call runs its Update with Game1.T and draws the
 * texture with the current rectangle fa.CrtRec through Game1.BossPtc.DrawEny.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using AldeRen;
namespace RalriNix._043_FA._2_Inv
{
    public class FA2
    {
        StctFrmAnime2 fa;

        public Texture2D texture;
        int[] listX, listY;
        int W, H;

        public FA2(Texture2D _t, int[] _listX, int[] _listY, int _W, int _H)
        {
            texture = _t;
            listX = _listX;
            listY = _listY;
            W = _W;
            H = _H;
            Init();
        }
        public void Init()
        {
            // The first argument is 100f / 0.9f, about 111.11. FA3 passes the same value, but each
            // class builds its own StctFrmAnime2 with it.
            fa = new StctFrmAnime2(100f / 0.9f,
                listX, listY, W, H);
        }
        public void Draw(Vector2 _enyPos, Rectangle _enyRec, float _enyHP,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Draw_Sub(_enyPos, _enyRec, _scale, _center, _enyHP, _c);
        }
        public void Draw(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec, float _enyHP,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Draw_Sub(_sb, _enyPos, _enyRec, _scale, _center, _enyHP, _c);
        }
        void Draw_Sub(Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center, float _enyHP, Color _c)
        {
            fa.Update(Game1.T);
            Game1.BossPtc.DrawEny(_enyPos, fa.CrtRec, texture, _scale, _center, _c);
        }
        void Draw_Sub(SpriteBatch _sb, Vector2 _enyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center, float _enyHP, Color _c)
        {
            fa.Update(Game1.T);
            Game1.BossPtc.DrawEny(_sb, _enyPos, fa.CrtRec, texture,
                _scale, _center, 0, _c);
        }
    }
}
