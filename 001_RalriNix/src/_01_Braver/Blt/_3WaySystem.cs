/*
 * Three-stream version of the main shot: it holds three _1Way streams, draws them, and tests them
 * against one enemy per call. Draw_Sub_Normal walks every bullet in list order, stops at the first
 * hit and marks that bullet spent.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.Blt
{
    public class _3WaySystem
    {
        public System.Collections.Generic.List<_1Way> ListBlt = new System.Collections.Generic.List<_1Way>();
        /// <summary>
        /// Sentinel reported in _pBltPos when no bullet hits.
        /// </summary>
        private Vector2 v2Default = new Vector2(-9999f, -9999f);
        public _3WaySystem()
        {
            Init();
        }
        private void Init()
        {
            // The angle arguments 0.06, 0 and -0.06 make a fan spaced 0.06 apart with a straight
            // centre stream. Only the first stream gets the true flag.
            ListBlt.Clear();
            ListBlt.Add(new _1Way(0.06f, true));
            ListBlt.Add(new _1Way(0, false));
            ListBlt.Add(new _1Way(-0.06f, false));
        }

        public void Draw()
        {
            foreach (_1Way oneWay in ListBlt)
                oneWay.Draw();
        }
        /// <summary>
        /// Returns at most one hit per call. Once _isDecrease is true the remaining indices are
        /// skipped, so _pBltPos keeps the enemy position from the hitting bullet; with no hit it
        /// holds the sentinel.
        /// </summary>
        public void Draw_Sub_Normal(Vector2 _enyPos, Rectangle _enyRec, int _enyCenterX, int _enyCenterY, out Vector2 _pBltPos, out bool _isDecrease)
        {
            _pBltPos = v2Default;
            _isDecrease = false;

            foreach (_1Way oneWay in ListBlt)
                for (int i = 0; i < oneWay.Pos.Length; i++)
                    if (!_isDecrease)
                        if (!oneWay.IsColl[i])
                        {
                            Draw_Sub_Normal_Sub(oneWay.Pos[i], oneWay.IsColl[i], _enyPos, _enyRec, _enyCenterX, _enyCenterY, out _pBltPos, out _isDecrease);
                            // Marking the bullet here is what stops it from counting again on
                            // later frames.
                            if (_isDecrease)
                                oneWay.IsColl[i] = true;
                        }
        }
        /// <summary>
        /// _listBool is a copy of the flag, so setting it here leaves the bullet's IsColl unchanged;
        /// the caller marks the bullet on a hit.
        /// </summary>
        private void Draw_Sub_Normal_Sub(Vector2 _listV2, bool _listBool, Vector2 _enyPos, Rectangle _enyRec, int _enyCenterX, int _enyCenterY, out Vector2 _pBltPos, out bool _isDecrease)
        {
            _pBltPos = v2Default;
            _isDecrease = false;
            if (0f <= _listV2.Y && _listV2.Y <= AldeRen.Res.ScrH)
                if (!_listBool)
                    if (Game1.coll.EnyRec_BraverBlt(_enyPos, _enyRec, _enyCenterX, _enyCenterY, _listV2) != 0)
                    {
                        _pBltPos = _enyPos;
                        _listBool = true;
                        _isDecrease = true;
                    }
        }
    }
}
