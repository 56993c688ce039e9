/*
 * Checks the samples collected in Magic_Coll against Braver's bullets and sets IsColl on each
 * bullet position or side shot that a sample touches. Cfg.eCoverFireType selects radiation,
 * concentrate or trace. Each mode walks the samples by index, calls _3_Main for the 2-way bullets,
 * and then checks its own shots. Every test calls Game1.coll.EnyRec_BraverBlt and treats any
 * result other than ECollRslt.Non as a hit. Flags are only ever set to true here, and flagged
 * shots are not tested again.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ContentSys;

namespace RalriNix._043_FA.MagicLineSys.Magic3
{
    public class Magic_BraverBltColl
    {
        /// <summary>
        /// Magic_Coll must already hold the current samples; when it is empty, the selected branch
        /// loops zero times.
        /// </summary>
        public void IsCollChk()
        {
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

                // Any unlisted mode skips all tests, the 2-way bullets included, because _3_Main
                // is called only from the three mode methods.
                default:
                    break;
            }
        }

        #region 1 放射

        void _1_Radiation()
        {
            // i indexes both Pos and Rec, so Rec needs at least as many entries as Pos.
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                // The 2-way bullets are checked against each sample before the mode's side shots.
                _3_Main(i);

                // Testing only a shot with a live ptp prevents a null dereference in the helper,
                // which reads ptp.RealPos. Once IsColl is true, the remaining samples skip the
                // shot.
                if (Game1.Braver.副1_L1.ptp != null && Game1.Braver.副1_L1.IsColl == false)
                {
                    if (_1_Radiation_Sub_L1(i))
                        Game1.Braver.副1_L1.IsColl = true;
                }
                if (Game1.Braver.副1_L2.ptp != null && Game1.Braver.副1_L2.IsColl == false)
                {
                    if (_1_Radiation_Sub_L2(i))
                        Game1.Braver.副1_L2.IsColl = true;
                }
                if (Game1.Braver.副1_L3.ptp != null && Game1.Braver.副1_L3.IsColl == false)
                {
                    if (_1_Radiation_Sub_L3(i))
                        Game1.Braver.副1_L3.IsColl = true;
                }

                // Left and right shots are independent checks, so a single sample may set IsColl
                // on several shots.
                if (Game1.Braver.副1_R1.ptp != null && Game1.Braver.副1_R1.IsColl == false)
                {
                    if (_1_Radiation_Sub_R1(i))
                        Game1.Braver.副1_R1.IsColl = true;
                }
                if (Game1.Braver.副1_R2.ptp != null && Game1.Braver.副1_R2.IsColl == false)
                {
                    if (_1_Radiation_Sub_R2(i))
                        Game1.Braver.副1_R2.IsColl = true;
                }
                if (Game1.Braver.副1_R3.ptp != null && Game1.Braver.副1_R3.IsColl == false)
                {
                    if (_1_Radiation_Sub_R3(i))
                        Game1.Braver.副1_R3.IsColl = true;
                }
            }
        }

        /// <summary>
        /// Hit test for sample i against shot 副1_L1. The 5, 5 arguments and the ECollRslt.Non
        /// comparison are the same in every helper of this class, which differ only in the position
        /// passed.
        /// </summary>
        bool _1_Radiation_Sub_L1(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_L1.ptp.RealPos) != ECollRslt.Non;
        }

        bool _1_Radiation_Sub_L2(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_L2.ptp.RealPos) != ECollRslt.Non;
        }

        bool _1_Radiation_Sub_L3(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_L3.ptp.RealPos) != ECollRslt.Non;
        }

        /// <summary>
        /// The R1 to R3 helpers mirror L1 to L3, passing the right-hand shot's RealPos instead.
        /// </summary>
        bool _1_Radiation_Sub_R1(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_R1.ptp.RealPos) != ECollRslt.Non;
        }

        bool _1_Radiation_Sub_R2(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_R2.ptp.RealPos) != ECollRslt.Non;
        }

        bool _1_Radiation_Sub_R3(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副1_R3.ptp.RealPos) != ECollRslt.Non;
        }

        #endregion

        #region 2 凝聚

        /// <summary>
        /// This mirrors the radiation loop with the 副2 shots; only one of these branches runs per
        /// call.
        /// </summary>
        void _2_Concentrate()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);

                // This uses the same null guard as radiation, because each _2_Concentrate_Sub
                // helper dereferences its shot's ptp.
                if (Game1.Braver.副2_L1.ptp != null && Game1.Braver.副2_L1.IsColl == false)
                {
                    if (_2_Concentrate_Sub_L1(i))
                        Game1.Braver.副2_L1.IsColl = true;
                }
                if (Game1.Braver.副2_L2.ptp != null && Game1.Braver.副2_L2.IsColl == false)
                {
                    if (_2_Concentrate_Sub_L2(i))
                        Game1.Braver.副2_L2.IsColl = true;
                }
                if (Game1.Braver.副2_L3.ptp != null && Game1.Braver.副2_L3.IsColl == false)
                {
                    if (_2_Concentrate_Sub_L3(i))
                        Game1.Braver.副2_L3.IsColl = true;
                }

                if (Game1.Braver.副2_R1.ptp != null && Game1.Braver.副2_R1.IsColl == false)
                {
                    if (_2_Concentrate_Sub_R1(i))
                        Game1.Braver.副2_R1.IsColl = true;
                }
                if (Game1.Braver.副2_R2.ptp != null && Game1.Braver.副2_R2.IsColl == false)
                {
                    if (_2_Concentrate_Sub_R2(i))
                        Game1.Braver.副2_R2.IsColl = true;
                }
                if (Game1.Braver.副2_R3.ptp != null && Game1.Braver.副2_R3.IsColl == false)
                {
                    if (_2_Concentrate_Sub_R3(i))
                        Game1.Braver.副2_R3.IsColl = true;
                }
            }
        }

        /// <summary>
        /// Reads 副2_L1's ptp; a null value here would throw, which the caller's guard prevents.
        /// </summary>
        bool _2_Concentrate_Sub_L1(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_L1.ptp.RealPos) != ECollRslt.Non;
        }

        bool _2_Concentrate_Sub_L2(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_L2.ptp.RealPos) != ECollRslt.Non;
        }

        bool _2_Concentrate_Sub_L3(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_L3.ptp.RealPos) != ECollRslt.Non;
        }

        bool _2_Concentrate_Sub_R1(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_R1.ptp.RealPos) != ECollRslt.Non;
        }

        bool _2_Concentrate_Sub_R2(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_R2.ptp.RealPos) != ECollRslt.Non;
        }

        bool _2_Concentrate_Sub_R3(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副2_R3.ptp.RealPos) != ECollRslt.Non;
        }

        #endregion

        #region 3 尾追

        void _3_Trace()
        {
            for (int i = 0; i < Magic_Coll.Pos.Count; i++)
            {
                _3_Main(i);

                // Only 副3_1 is checked, and only while its ptp is set.
                if (Game1.Braver.副3_1.ptp != null && Game1.Braver.副3_1.IsColl == false)
                {
                    if (_3_Trace_Sub(i))
                    {
                        // One hit flags 副3_1 and 副3_2 together; 副3_2 is never tested or
                        // null-checked here.
                        Game1.Braver.副3_1.IsColl = true;
                        Game1.Braver.副3_2.IsColl = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when sample i touches 副3_1's current RealPos.
        /// </summary>
        bool _3_Trace_Sub(int i)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.副3_1.ptp.RealPos) != ECollRslt.Non;
        }

        #endregion

        /// <summary>
        /// Flags each 2-way bullet position touched by sample i. blt[j].Pos and blt[j].IsColl are
        /// read with the same k, so IsColl has to be at least as long as Pos.
        /// </summary>
        void _3_Main(int i)
        {
            for (int j = 0; j < Game1.Braver.Blt_2Way.blt.Count; j++)
            {
                // The cost per call is samples × positions; for example, 20 samples against 3
                // bullets holding 4 positions each is up to 20 × 12 = 240 tests.
                for (int k = 0; k < Game1.Braver.Blt_2Way.blt[j].Pos.Length; k++)
                {
                    // A position already flagged is skipped, so later samples and later calls
                    // leave it set without retesting.
                    if (Game1.Braver.Blt_2Way.blt[j].IsColl[k] == false)
                    {
                        if (_3_Main_Sub(i, j, k))
                            Game1.Braver.Blt_2Way.blt[j].IsColl[k] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same hit rule as the shot helpers, but to a bullet position instead of a
        /// ptp's RealPos.
        /// </summary>
        bool _3_Main_Sub(int i, int j, int k)
        {
            return Game1.coll.EnyRec_BraverBlt(
                        Magic_Coll.Pos[i],
                        Magic_Coll.Rec[i],
                        5, 5,
                        Game1.Braver.Blt_2Way.blt[j].Pos[k]) != ECollRslt.Non;
        }
    }
}
