/*
 * Draws the same frame animation at a list of positions. Frames are cut from one texture by
 * parallel X and Y coordinate arrays and share one width and height. Each Draw returns at once
 * when _isOver is true. Otherwise its Draw_Sub runs stctFA.Update once and draws the current
 * rectangle at every position, so all copies show the same frame. The overloads differ in whether
 * a SpriteBatch is given and whether the tint is the caller's colour or cDark.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using RalriNix._043_FA._2_Inv;
using AldeRen;
using ContentSys.FA;

namespace RalriNix._043_FA._3_Inv
{
    public class FA3
    {
        ContentSys.FA.StctFrmAnime2 stctFA;
        Texture2D texture;
        int[] listX, listY;
        int W, H;

        public FA3(Texture2D _texture, int[] _listX, int[] _listY, int _W, int _H)
        {
            texture = _texture;
            listX = _listX;
            listY = _listY;
            W = _W;
            H = _H;
            Init();
        }
        public void Init()
        {
            // The first argument is 100f / 0.9f, about 111.11, the same value FA2 uses.
            stctFA = new StctFrmAnime2(100f / 0.9f,
                listX, listY, W, H);
        }
        /// <summary>
        /// Static, so changing it retints every FA3 that draws without a colour argument.
        /// </summary>
        public static Color cDark = new Color(210, 210, 210, 255);
        public void Draw(List<Vector2> _listEnyPos, Rectangle _enyRec, float _enyHP, Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver)
        {
            // Returning here also skips stctFA.Update, so the animation stays paused while _isOver
            // is true.
            if (_isOver) return;
            Draw_Sub(_listEnyPos, _enyRec, _scale, _center, _enyHP);
        }
        Vector2 pBltPos = Vector2.Zero;
        Vector2 v2Temp = Vector2.Zero;
        List<Vector2> listPBltPos = new List<Vector2>();
        List<float> listDecreasePow = new List<float>();
        public void Draw(List<Vector2> _listEnyPos, Rectangle _enyRec, float _enyHP, Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, SpriteBatch _sb)
        {
            if (_isOver) return;
            Draw_Sub(_sb, _listEnyPos, _enyRec, _scale, _center, _enyHP);
        }
        public void Draw(List<Vector2> _listEnyPos, Rectangle _enyRec, float _enyHP, Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver, SpriteBatch _sb, Color _c)
        {
            if (_isOver) return;
            Draw_Sub(_sb, _listEnyPos, _enyRec, _scale, _center, _enyHP, _c);
        }
        void Draw_Sub(List<Vector2> _listEnyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center, float _enyHP)
        {
            stctFA.Update(Game1.T);
            // An empty list still advances the animation but draws nothing.
            for (int i = 0; i < _listEnyPos.Count; i++)
                Game1.BossPtc.DrawEny(_listEnyPos[i], stctFA.CrtRec, texture,
                   _scale, _center, cDark);
        }
        void Draw_Sub(SpriteBatch _sb, List<Vector2> _listEnyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center, float _enyHP)
        {
            stctFA.Update(Game1.T);
            for (int i = 0; i < _listEnyPos.Count; i++)
                Game1.BossPtc.DrawEny(_sb, _listEnyPos[i], stctFA.CrtRec, texture,
                   _scale, _center, 0, cDark);
        }
        void Draw_Sub(SpriteBatch _sb, List<Vector2> _listEnyPos, Rectangle _enyRec,
           Vector2 _scale, Vector2 _center, float _enyHP, Color _c)
        {
            stctFA.Update(Game1.T);
            for (int i = 0; i < _listEnyPos.Count; i++)
                Game1.BossPtc.DrawEny(_sb, _listEnyPos[i], stctFA.CrtRec, texture,
                   _scale, _center, 0, _c);
        }
    }
}
