/*
 * Keeps the main two-way shot as two _1Way streams and, each frame, draws them together with
 * whichever cover-fire set Cfg.eCoverFireType selects from the Game1.Braver pieces. Draw_CollCheck
 * is the per-enemy hit test. It first walks the main bullets until one lands and marks that bullet
 * spent, then tests the selected cover-fire pieces and reports each hit through its own out flag.
 * Draw_Sample does the same drawing but anchors everything at a supplied position instead of the
 * live player. The cover-fire pieces live in Game1.Braver, so their state is shared with the rest
 * of the game rather than held here.
 */
using Microsoft.Xna.Framework;
using RalriNix._01_Braver.CoverFire._1Radiation;
using AldeRen;

namespace RalriNix._01_Braver.Blt
{
    public class _2WaySystem
    {
        /// <summary>
        /// The two streams use angle arguments 0.05 and -0.05, and only the first is built with the
        /// true flag. The list is public, so outside code can read bullet positions and flags.
        /// </summary>
        public System.Collections.Generic.List<_1Way> blt = new System.Collections.Generic.List<_1Way>();
        /// <summary>
        /// Off-screen sentinel returned in _pBltPos when no main bullet hits the enemy.
        /// </summary>
        private Vector2 defaultPos = new Vector2(-9999f, -9999f);
        public _2WaySystem()
        {
            blt.Clear();
            blt.Add(new _1Way(0.05f, true));
            blt.Add(new _1Way(-0.05f, false));
        }

        public void Draw()
        {
            foreach (_1Way oneWay in blt)
                oneWay.Draw();

            // At most one cover-fire set is drawn per frame. Trace has two pieces, and with no
            // default case any other enum value draws none.
            switch (Cfg.eCoverFireType)
            {
                case ECoverFireType.Radiation:
                    Game1.Braver.副1_L1.Draw();
                    Game1.Braver.副1_L2.Draw();
                    Game1.Braver.副1_L3.Draw();
                    Game1.Braver.副1_R1.Draw();
                    Game1.Braver.副1_R2.Draw();
                    Game1.Braver.副1_R3.Draw();
                    break;
                case ECoverFireType.Concentrate:
                    Game1.Braver.副2_L1.Draw();
                    Game1.Braver.副2_L2.Draw();
                    Game1.Braver.副2_L3.Draw();
                    Game1.Braver.副2_R1.Draw();
                    Game1.Braver.副2_R2.Draw();
                    Game1.Braver.副2_R3.Draw();
                    break;
                case ECoverFireType.Trace:
                    Game1.Braver.副3_1.Draw();
                    Game1.Braver.副3_2.Draw();
                    break;
            }
        }

        /// <summary>
        /// Mirror of Draw for a preview: every piece receives _pBraver as its origin, so the
        /// pattern can be shown away from the live player.
        /// </summary>
        public void Draw_Sample(Vector2 _pBraver)
        {
            foreach (_1Way oneWay in blt)
                oneWay.Draw_Sample(_pBraver);

            switch (Cfg.eCoverFireType)
            {
                case ECoverFireType.Radiation:
                    Game1.Braver.副1_L1.Draw_Sample(_pBraver);
                    Game1.Braver.副1_L2.Draw_Sample(_pBraver);
                    Game1.Braver.副1_L3.Draw_Sample(_pBraver);
                    Game1.Braver.副1_R1.Draw_Sample(_pBraver);
                    Game1.Braver.副1_R2.Draw_Sample(_pBraver);
                    Game1.Braver.副1_R3.Draw_Sample(_pBraver);
                    break;
                case ECoverFireType.Concentrate:
                    Game1.Braver.副2_L1.Draw_Sample(_pBraver);
                    Game1.Braver.副2_L2.Draw_Sample(_pBraver);
                    Game1.Braver.副2_L3.Draw_Sample(_pBraver);
                    Game1.Braver.副2_R1.Draw_Sample(_pBraver);
                    Game1.Braver.副2_R2.Draw_Sample(_pBraver);
                    Game1.Braver.副2_R3.Draw_Sample(_pBraver);
                    break;
                case ECoverFireType.Trace:
                    Game1.Braver.副3_1.Draw_Sample(_pBraver);
                    Game1.Braver.副3_2.Draw_Sample(_pBraver);
                    break;
            }
        }

        /// <summary>
        /// Per enemy, _pBltPos is the enemy position on a main-bullet hit and otherwise the
        /// sentinel, and _isDecrease_Main is true when one main bullet hit. _isTrace and _isRad1 to
        /// _isRad6 report cover-fire hits: slots 1 to 3 are L1 to L3 and slots 4 to 6 are R1 to R3,
        /// in both Radiation and Concentrate.
        /// </summary>
        public void Draw_CollCheck(Vector2 _enyPos, Rectangle _enyRec, int _ogX, int _ogY, out Vector2 _pBltPos, out bool _isDecrease_Main,
            out bool _isTrace,
            out bool _isRad1, out bool _isRad2, out bool _isRad3, out bool _isRad4, out bool _isRad5, out bool _isRad6)
        {
            // Every out value is set first so each is defined even when no check below runs, as C#
            // requires for out parameters.
            _pBltPos = defaultPos;
            _isDecrease_Main = false;
            _isTrace = false;
            _isRad1 = false; _isRad2 = false; _isRad3 = false; _isRad4 = false; _isRad5 = false; _isRad6 = false;

            foreach (_1Way oneWay in blt)
            {
                // Testing stops as soon as one bullet hits, so a call uses up at most one main
                // bullet, and bullets already spent (IsColl true) are skipped. Because later
                // iterations skip the helper, _pBltPos keeps the enemy position written by the
                // hitting call.
                for (int i = 0; i < oneWay.Pos.Length; i++)
                    if (!_isDecrease_Main)
                        if (!oneWay.IsColl[i])
                            Draw_Sub_Normal_MainBlt(oneWay, _enyPos, _enyRec, _ogX, _ogY, out _pBltPos, out _isDecrease_Main, i);
            }

            // A piece is tested only while it has a live path (ptp not null) and is not spent. For
            // an idle or spent piece the matching flag stays false.
            switch (Cfg.eCoverFireType)
            {
                case ECoverFireType.Radiation:
                    // Example: if 副1_L1 is in flight and its RealPos overlaps the enemy rectangle,
                    // _isRad1 comes back true. The other five slots are decided independently, so
                    // one call can report several cover-fire hits.
                    if (Game1.Braver.副1_L1.ptp != null)
                        if (!_isRad1) 
                            if (!Game1.Braver.副1_L1.IsColl)
                                Draw_CollCheck_Radiation(Game1.Braver.副1_L1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad1);

                    if (Game1.Braver.副1_L2.ptp != null)
                            if (!_isRad2)
                                if (!Game1.Braver.副1_L2.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副1_L2.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad2);

                    if (Game1.Braver.副1_L3.ptp != null)
                            if (!_isRad3)
                                if (!Game1.Braver.副1_L3.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副1_L3.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad3);

                    if (Game1.Braver.副1_R1.ptp != null)
                            if (!_isRad4)
                                if (!Game1.Braver.副1_R1.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副1_R1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad4);

                    if (Game1.Braver.副1_R2.ptp != null)
                            if (!_isRad5)
                                if (!Game1.Braver.副1_R2.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副1_R2.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad5);

                    if (Game1.Braver.副1_R3.ptp != null)
                            if (!_isRad6)
                                if (!Game1.Braver.副1_R3.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副1_R3.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad6);
                    break;

                // Concentrate reuses the same six out slots and the same radiation helper, reading
                // the 副2 pieces instead of the 副1 pieces.
                case ECoverFireType.Concentrate:
                    if (Game1.Braver.副2_L1.ptp != null)
                            if (!_isRad1)
                                if (!Game1.Braver.副2_L1.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_L1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad1);

                    if (Game1.Braver.副2_L2.ptp != null)
                            if (!_isRad2)
                                if (!Game1.Braver.副2_L2.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_L2.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad2);

                    if (Game1.Braver.副2_L3.ptp != null)
                            if (!_isRad3)
                                if (!Game1.Braver.副2_L3.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_L3.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad3);

                    if (Game1.Braver.副2_R1.ptp != null)
                            if (!_isRad4)
                                if (!Game1.Braver.副2_R1.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_R1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad4);

                    if (Game1.Braver.副2_R2.ptp != null)
                            if (!_isRad5)
                                if (!Game1.Braver.副2_R2.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_R2.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad5);

                    if (Game1.Braver.副2_R3.ptp != null)
                            if (!_isRad6)
                                if (!Game1.Braver.副2_R3.IsColl)
                                    Draw_CollCheck_Radiation(Game1.Braver.副2_R3.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isRad6);
                    break;

                // In Trace mode only 副3_1 is tested, and its hit sets _isTrace.
                case ECoverFireType.Trace:
                        if(Game1.Braver.副3_1.ptp!=null)
                            if(!_isTrace)
                                if(!Game1.Braver.副3_1.IsColl)
                                {
                                    Draw_Sub_Normal_Trace(Game1.Braver.副3_1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isTrace);
                                    Draw_Sub_Normal_Trace(Game1.Braver.副3_1.ptp.RealPos, _enyPos, _enyRec, _ogX, _ogY, out _isTrace);
                                }
                    break;
            }
        }

        /// <summary>
        /// Tests main bullet i. It counts only if its Y lies from 0 to Res.ScrH inclusive, it is
        /// unspent, and Game1.coll.EnyRec_BraverBlt returns non-zero. Example: a bullet at Y = -3,
        /// above the top edge, never counts even if it overlaps the enemy.
        /// </summary>
        private void Draw_Sub_Normal_MainBlt(_1Way _blt, Vector2 _pEny, Rectangle _recEny, int _enyCenterX, int _enyCenterY, out Vector2 _pBltPos, out bool _isDecrease, int i)
        {
            _pBltPos = defaultPos;
            _isDecrease = false;
            if (0f <= _blt.Pos[i].Y && _blt.Pos[i].Y <= AldeRen.Res.ScrH)
                if (!_blt.IsColl[i])
                    if (Game1.coll.EnyRec_BraverBlt(_pEny, _recEny, _enyCenterX, _enyCenterY, _blt.Pos[i]) != 0)
                    {
                        // On a hit the enemy's position, not the bullet's, is reported. The
                        // bullet's IsColl entry is written directly in the stream's array, so
                        // later checks skip it.
                        _pBltPos = _pEny;
                        _blt.IsColl[i] = true;
                        _isDecrease = true;
                    }
        }

        /// <summary>
        /// Same screen-band and collision test for a trace piece, but it changes no state; the hit
        /// is reported only through _isDecrease.
        /// </summary>
        private void Draw_Sub_Normal_Trace(Vector2 pBraverBlt, Vector2 _pEny, Rectangle _recEny, int _enyCenterX, int _enyCenterY, out bool _isDecrease)
        {
            _isDecrease = false;
            if (0f <= pBraverBlt.Y && pBraverBlt.Y <= AldeRen.Res.ScrH)
                if (Game1.coll.EnyRec_BraverBlt(_pEny, _recEny, _enyCenterX, _enyCenterY, pBraverBlt) != 0)
                    _isDecrease = true;
        }
        /// <summary>
        /// One test serves both Radiation and Concentrate pieces. It leaves the piece's IsColl
        /// untouched, so only the returned flag records the hit.
        /// </summary>
        private void Draw_CollCheck_Radiation(Vector2 pBraverBlt, Vector2 _pEny, Rectangle _recEny, int _enyCenterX, int _enyCenterY, out bool _isDecrease)
        {
            _isDecrease = false;
            if (0f <= pBraverBlt.Y && pBraverBlt.Y <= AldeRen.Res.ScrH)
                if (Game1.coll.EnyRec_BraverBlt(_pEny, _recEny, _enyCenterX, _enyCenterY, pBraverBlt) != 0)
                    _isDecrease = true;
        }
    }
}
