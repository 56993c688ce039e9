/*
 * Checks player shots against the magic-line points stored in Magic_Coll. For each stored point,
 * the Blt_2Way bullets are checked first, then the side shots of the current mode. A hit only sets
 * an IsColl flag. Shots already flagged, or side shots without a ptp, are skipped, and this class
 * never clears a flag.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;

namespace RalriNix._043_FA.MagicLineSys.Magic1
{
    public class Magic_BraverBltColl
    {
        public void IsCollChk()
        {
            // Only the shot family of the current fire type is tested; any other value matches no
            // case and checks nothing.
            switch (Cfg.eCoverFireType)
            {
                case ECoverFireType.Radiation:
                    _1_Radiation();
                    break;
                case ECoverFireType.Concentrate:
                    _2_Concentrate();
                    break;
                case ECoverFireType.Trace:
                    _3_Trace();
                    break;
            }
        }
        /// <summary>
        /// Cost example: 40 stored points with Blt_2Way holding 2 entries of 3 positions each make
        /// at most 40 × (6 + 6) = 480 tests, and fewer as flags get set.
        /// </summary>
        private void _1_Radiation()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                // The full bullet scan repeats once for every stored point, before that point's
                // side shots.
                _3_Main(i);
                // The ptp null check has to come first, because the Sub method reads ptp.RealPos.
                if (Game1.Braver.副1_L1.ptp != null)
                    if (!Game1.Braver.副1_L1.IsColl)
                        if (_1_Radiation_Sub_L1(i)) Game1.Braver.副1_L1.IsColl = true;
                if (Game1.Braver.副1_L2.ptp != null)
                    if (!Game1.Braver.副1_L2.IsColl)
                        if (_1_Radiation_Sub_L2(i)) Game1.Braver.副1_L2.IsColl = true;
                if (Game1.Braver.副1_L3.ptp != null)
                    if (!Game1.Braver.副1_L3.IsColl)
                        if (_1_Radiation_Sub_L3(i)) Game1.Braver.副1_L3.IsColl = true;

                if (Game1.Braver.副1_R1.ptp != null)
                    if (!Game1.Braver.副1_R1.IsColl)
                        if (_1_Radiation_Sub_R1(i)) Game1.Braver.副1_R1.IsColl = true;
                if (Game1.Braver.副1_R2.ptp != null)
                    if (!Game1.Braver.副1_R2.IsColl)
                        if (_1_Radiation_Sub_R2(i)) Game1.Braver.副1_R2.IsColl = true;
                if (Game1.Braver.副1_R3.ptp != null)
                    if (!Game1.Braver.副1_R3.IsColl)
                        if (_1_Radiation_Sub_R3(i)) Game1.Braver.副1_R3.IsColl = true;

            }
        }
        /// <summary>
        /// A point counts as hit when EnyRec_BraverBlt returns any nonzero value for the shot
        /// position, given the stored point, its rectangle and margins of 5 on both axes.
        /// </summary>
        private bool _1_Radiation_Sub_L1(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_L1.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _1_Radiation_Sub_L2(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_L2.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _1_Radiation_Sub_L3(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_L3.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _1_Radiation_Sub_R1(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_R1.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _1_Radiation_Sub_R2(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_R2.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _1_Radiation_Sub_R3(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副1_R3.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }

        /// <summary>
        /// Same scheme as _1_Radiation, applied to the 副2 shots.
        /// </summary>
        private void _2_Concentrate()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);
                if (Game1.Braver.副2_L1.ptp != null)
                    if (!Game1.Braver.副2_L1.IsColl)
                        if (_2_Concentrate_Sub_L1(i)) Game1.Braver.副2_L1.IsColl = true;
                if (Game1.Braver.副2_L2.ptp != null)
                    if (!Game1.Braver.副2_L2.IsColl)
                        if (_2_Concentrate_Sub_L2(i)) Game1.Braver.副2_L2.IsColl = true;
                if (Game1.Braver.副2_L3.ptp != null)
                    if (!Game1.Braver.副2_L3.IsColl)
                        if (_2_Concentrate_Sub_L3(i)) Game1.Braver.副2_L3.IsColl = true;

                if (Game1.Braver.副2_R1.ptp != null)
                    if (!Game1.Braver.副2_R1.IsColl)
                        if (_2_Concentrate_Sub_R1(i)) Game1.Braver.副2_R1.IsColl = true;
                if (Game1.Braver.副2_R2.ptp != null)
                    if (!Game1.Braver.副2_R2.IsColl)
                        if (_2_Concentrate_Sub_R2(i)) Game1.Braver.副2_R2.IsColl = true;
                if (Game1.Braver.副2_R3.ptp != null)
                    if (!Game1.Braver.副2_R3.IsColl)
                        if (_2_Concentrate_Sub_R3(i)) Game1.Braver.副2_R3.IsColl = true;

            }
        }
        private bool _2_Concentrate_Sub_L1(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_L1.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _2_Concentrate_Sub_L2(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_L2.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _2_Concentrate_Sub_L3(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_L3.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _2_Concentrate_Sub_R1(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_R1.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _2_Concentrate_Sub_R2(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_R2.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }
        private bool _2_Concentrate_Sub_R3(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副2_R3.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }

        /// <summary>
        /// Only 副3_1's position is tested here; 副3_2's own position is never checked.
        /// </summary>
        private void _3_Trace()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);
                if (Game1.Braver.副3_1.ptp != null)
                    if (!Game1.Braver.副3_1.IsColl)
                        if (_3_Trace_Sub(i))
                        {
                            // Both flags are set together, even when 副3_2 has no ptp.
                            Game1.Braver.副3_1.IsColl = true;
                            Game1.Braver.副3_2.IsColl = true;
                        }
            }
        }
        private bool _3_Trace_Sub(int i)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.副3_1.ptp.RealPos) != 0 //如果无碰撞则不执行
                );
        }

        /// <summary>
        /// Runs in every mode. It walks each Blt_2Way entry and each position in its Pos array,
        /// skipping positions already flagged, so each IsColl array must be at least as long as its
        /// Pos array.
        /// </summary>
        private void _3_Main(int i)
        {
            for (int j = 0; j < Game1.Braver.Blt_2Way.blt.Count; j++)
                for (int k = 0; k < Game1.Braver.Blt_2Way.blt[j].Pos.Length; k++)
                    if (!Game1.Braver.Blt_2Way.blt[j].IsColl[k])
                        if (_3_Main_Sub(i, j, k)) Game1.Braver.Blt_2Way.blt[j].IsColl[k] = true;
        }
        /// <summary>
        /// i picks the stored magic point, j the Blt_2Way entry, and k the position inside that
        /// entry.
        /// </summary>
        private bool _3_Main_Sub(int i, int j, int k)
        {
            return (Game1.coll.EnyRec_BraverBlt(Magic_Coll.Pos[i], Magic_Coll.Rec[i],
                5,//左右方向裕量
                5//上下方向裕量
                , Game1.Braver.Blt_2Way.blt[j].Pos[k]) != 0 //如果无碰撞则不执行
                );
        }
    }
}
