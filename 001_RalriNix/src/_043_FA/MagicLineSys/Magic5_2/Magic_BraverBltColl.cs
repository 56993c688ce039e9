/*
 * Tests every curve point stored in Magic_Coll against the Game1.Braver bullets and sets their
 * IsColl flags on a hit. IsCollChk picks one pass by Cfg.eCoverFireType. Each pass walks the
 * stored points in order; for each point it first checks every Blt_2Way bullet through _3_Main,
 * then the sub-weapons of that fire type. A hit is any nonzero result of
 * Game1.coll.EnyRec_BraverBlt for the point, its box and a bullet position. Flags only go from
 * false to true here, so a flagged bullet is skipped for all later points.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic5_2
{
    public class Magic_BraverBltColl
    {
        public void IsCollChk()
        {
            // Any other fire type value runs no check at all, not even the Blt_2Way pass.
            switch (Cfg.eCoverFireType)
            {
                case AldeRen.ECoverFireType.Radiation:
                    _1_Radiation();
                    break;

                case AldeRen.ECoverFireType.Concentrate:
                    _2_Concentrate();
                    break;

                case AldeRen.ECoverFireType.Trace:
                    _3_Trace();
                    break;
            }
        }

        /// <summary>
        /// For each point this checks the six 副1 sub-weapons. One whose ptp is null is skipped,
        /// which also keeps the Sub helpers from reading ptp.RealPos through a null reference.
        /// </summary>
        private void _1_Radiation()
        {
            // Runs once per stored point. With no points stored, nothing is flagged.
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                // The Blt_2Way pass runs first for each point, in all three fire types.
                _3_Main(i);

                if ((Game1.Braver.副1_L1.ptp != null) && (!Game1.Braver.副1_L1.IsColl))
                {
                    if (_1_Radiation_Sub_L1(i)) Game1.Braver.副1_L1.IsColl = true;
                }
                if ((Game1.Braver.副1_L2.ptp != null) && (!Game1.Braver.副1_L2.IsColl))
                {
                    if (_1_Radiation_Sub_L2(i)) Game1.Braver.副1_L2.IsColl = true;
                }
                if ((Game1.Braver.副1_L3.ptp != null) && (!Game1.Braver.副1_L3.IsColl))
                {
                    if (_1_Radiation_Sub_L3(i)) Game1.Braver.副1_L3.IsColl = true;
                }
                if ((Game1.Braver.副1_R1.ptp != null) && (!Game1.Braver.副1_R1.IsColl))
                {
                    if (_1_Radiation_Sub_R1(i)) Game1.Braver.副1_R1.IsColl = true;
                }
                if ((Game1.Braver.副1_R2.ptp != null) && (!Game1.Braver.副1_R2.IsColl))
                {
                    if (_1_Radiation_Sub_R2(i)) Game1.Braver.副1_R2.IsColl = true;
                }
                if ((Game1.Braver.副1_R3.ptp != null) && (!Game1.Braver.副1_R3.IsColl))
                {
                    if (_1_Radiation_Sub_R3(i)) Game1.Braver.副1_R3.IsColl = true;
                }
            }
        }
        /// <summary>
        /// Each helper passes point i, its box Rec[i], the fixed values 5 and 5, and one
        /// sub-weapon's current RealPos. A nonzero result means a hit.
        /// </summary>
        private bool _1_Radiation_Sub_L1(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_L1.ptp.RealPos) != 0); }
        private bool _1_Radiation_Sub_L2(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_L2.ptp.RealPos) != 0); }
        private bool _1_Radiation_Sub_L3(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_L3.ptp.RealPos) != 0); }
        private bool _1_Radiation_Sub_R1(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_R1.ptp.RealPos) != 0); }
        private bool _1_Radiation_Sub_R2(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_R2.ptp.RealPos) != 0); }
        private bool _1_Radiation_Sub_R3(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副1_R3.ptp.RealPos) != 0); }

        /// <summary>
        /// Follows the same flow as _1_Radiation, but over the six 副2 sub-weapons.
        /// </summary>
        private void _2_Concentrate()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);

                if ((Game1.Braver.副2_L1.ptp != null) && (!Game1.Braver.副2_L1.IsColl))
                {
                    if (_2_Concentrate_Sub_L1(i)) Game1.Braver.副2_L1.IsColl = true;
                }
                if ((Game1.Braver.副2_L2.ptp != null) && (!Game1.Braver.副2_L2.IsColl))
                {
                    if (_2_Concentrate_Sub_L2(i)) Game1.Braver.副2_L2.IsColl = true;
                }
                if ((Game1.Braver.副2_L3.ptp != null) && (!Game1.Braver.副2_L3.IsColl))
                {
                    if (_2_Concentrate_Sub_L3(i)) Game1.Braver.副2_L3.IsColl = true;
                }
                if ((Game1.Braver.副2_R1.ptp != null) && (!Game1.Braver.副2_R1.IsColl))
                {
                    if (_2_Concentrate_Sub_R1(i)) Game1.Braver.副2_R1.IsColl = true;
                }
                if ((Game1.Braver.副2_R2.ptp != null) && (!Game1.Braver.副2_R2.IsColl))
                {
                    if (_2_Concentrate_Sub_R2(i)) Game1.Braver.副2_R2.IsColl = true;
                }
                if ((Game1.Braver.副2_R3.ptp != null) && (!Game1.Braver.副2_R3.IsColl))
                {
                    if (_2_Concentrate_Sub_R3(i)) Game1.Braver.副2_R3.IsColl = true;
                }
            }
        }
        /// <summary>
        /// Uses the same test as the 副1 helpers, against the matching 副2 sub-weapon position.
        /// </summary>
        private bool _2_Concentrate_Sub_L1(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_L1.ptp.RealPos) != 0); }
        private bool _2_Concentrate_Sub_L2(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_L2.ptp.RealPos) != 0); }
        private bool _2_Concentrate_Sub_L3(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_L3.ptp.RealPos) != 0); }
        private bool _2_Concentrate_Sub_R1(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_R1.ptp.RealPos) != 0); }
        private bool _2_Concentrate_Sub_R2(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_R2.ptp.RealPos) != 0); }
        private bool _2_Concentrate_Sub_R3(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副2_R3.ptp.RealPos) != 0); }

        /// <summary>
        /// Only the position of 副3_1 is tested, but a hit flags both 副3_1 and 副3_2. The ptp of 副3_2
        /// is never checked here.
        /// </summary>
        private void _3_Trace()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);

                if ((Game1.Braver.副3_1.ptp != null) && (!Game1.Braver.副3_1.IsColl))
                {
                    if (_3_Trace_Sub(i))
                    {
                        Game1.Braver.副3_1.IsColl = true;
                        Game1.Braver.副3_2.IsColl = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reads 副3_1.ptp.RealPos, so it relies on the null check in _3_Trace.
        /// </summary>
        private bool _3_Trace_Sub(int i) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.副3_1.ptp.RealPos) != 0); }

        /// <summary>
        /// Scans every bullet j in Blt_2Way and every position k in it. IsColl is indexed with the
        /// same k as Pos, so each bullet's IsColl array must be at least as long as its Pos array.
        /// </summary>
        private void _3_Main(int i)
        {
            for (int j = 0; j < Game1.Braver.Blt_2Way.blt.Count; j++)
            {
                for (int k = 0; k < Game1.Braver.Blt_2Way.blt[j].Pos.Length; k++)
                {
                    // A position already flagged, whether by this point or an earlier one, is not
                    // tested again.
                    if (!Game1.Braver.Blt_2Way.blt[j].IsColl[k])
                    {
                        if (_3_Main_Sub(i, j, k))
                        {
                            Game1.Braver.Blt_2Way.blt[j].IsColl[k] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same test as the sub-weapon helpers, with position k of Blt_2Way bullet j as
        /// the target.
        /// </summary>
        private bool _3_Main_Sub(int i, int j, int k) { return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i], 5, 5, Game1.Braver.Blt_2Way.blt[j].Pos[k]) != 0); }
    }
}
