/*
 * Five-stream version of the main shot. Bullets are drawn each frame and, for each enemy, searched
 * in list order until the first one that lands, which is then marked spent so it cannot score
 * twice.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._01_Braver.Blt
{
    public class _5WaySystem
    {
        public System.Collections.Generic.List<_1Way> ListBlt { get { return listBlt; } }

        private System.Collections.Generic.List<_1Way> listBlt = new System.Collections.Generic.List<_1Way>();
        private Vector2 v2Default = new Vector2(-9999f, -9999f);
        public _5WaySystem()
        {
            Init();
        }
        private void Init()
        {
            listBlt.Clear();
            // Angles run from 0.12 down to -0.12 in steps of 0.06, with a straight centre stream
            // at 0. Only the first stream gets the true flag.
            listBlt.Add(new _1Way(0.12f, true));
            listBlt.Add(new _1Way(0.06f, false));
            listBlt.Add(new _1Way(0.00f, false));
            listBlt.Add(new _1Way(-0.06f, false));
            listBlt.Add(new _1Way(-0.12f, false));
        }

        public void Draw()
        {
            foreach (_1Way oneWay in listBlt)
                oneWay.Draw();
        }
        /// <summary>
        /// Order matters: streams are searched from 0.12 to -0.12 and indices from 0 upward, so
        /// when two bullets overlap the enemy, the earlier one in that order is spent. Example: if
        /// bullets in streams 0.06 and 0 both overlap, only the 0.06 one is marked.
        /// </summary>
        public void Draw_Sub_Normal(Vector2 _enyPos, Rectangle _enyRec, int _enyCenterX, int _enyCenterY, out Vector2 _pBltPos, out bool _isDecrease)
        {
            _pBltPos = v2Default;
            _isDecrease = false;

            foreach (_1Way oneWay in listBlt)
                for (int i = 0; i < oneWay.Pos.Length; i++)
                    if (!_isDecrease)
                        if (!oneWay.IsColl[i])
                        {
                            Draw_Sub_Normal_Sub(oneWay.Pos[i], oneWay.IsColl[i], _enyPos, _enyRec, _enyCenterX, _enyCenterY, out _pBltPos, out _isDecrease);
                            // Writes through oneWay.IsColl because the helper cannot change the
                            // stored flag.
                            if (_isDecrease)
                                oneWay.IsColl[i] = true;
                        }
        }
        /// <summary>
        /// Reports the enemy position and true when the bullet is vertically on screen and the
        /// collision call returns non-zero; otherwise it reports the sentinel and false.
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
