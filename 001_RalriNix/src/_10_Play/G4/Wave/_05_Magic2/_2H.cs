/*
 * Runs the three-wave enemy sequence with the Wave_2H wave types, using the same steps as the _1N
 * class. Draw records the wave completion flags and checks bullets against the Magic2, Magic3 and
 * Magic4 collision rectangles. It then clears collision lists and draws each wave only once the
 * one before it is complete. When the third wave is complete, it sets IsAllWaveCplt and starts the
 * end delay. Bullets flagged through IsStorm stay flagged here and are skipped by every later
 * check.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._10_Play.G4.Wave._05_Magic2
{
    public class _2H : WaveEnyBase
    {
         public _2H()
        {
            // Three waves, matching listWaveED slots 0, 1 and 2 written in Draw.
            this.WaveCount = 3;
        }

        Wave.Wave_2H._1Eny1_Magic._2.W00 w0 = new Wave.Wave_2H._1Eny1_Magic._2.W00();
        AldeRen.OTT ott0 = new AldeRen.OTT(2);
        Wave.Wave_2H._1Eny1_Magic._2.W01 w1 = new Wave.Wave_2H._1Eny1_Magic._2.W01();
        AldeRen.OTT ott1 = new AldeRen.OTT(2);
        Wave.Wave_2H._1Eny1_Magic._2.W02 w2 = new Wave.Wave_2H._1Eny1_Magic._2.W02();
        AldeRen.OTT ott2 = new AldeRen.OTT(2);

        public void Init()
        {
            // The base state is set up before the waves. All three waves and their OTT objects are
            // initialized now, though the later waves only draw once their predecessor completes.
            base.BaseInit();

            this.w0.Init();
            this.ott0.Init();
            this.w1.Init();
            this.ott1.Init();
            this.w2.Init();
            this.ott2.Init();
        }

        public void Draw()
        {
            // Once the end delay is running, this returns before any check, clear or draw.
            if (this.IsOverDelay == true)
            {
                return;
            }
            
            // These are written before the draws, so they reflect completion as of the start of
            // this frame and lag one frame behind a completion reached during it.
            base.listWaveED[0] = this.w0.isCplt1;
            base.listWaveED[1] = this.w1.isCplt1;
            base.listWaveED[2] = this.w2.isCplt1;

            // All fifteen enemies are checked every frame, even in waves not yet being drawn.
            this.Draw_4_结界Chk_Complex();

            // The check has already read the collision lists, so clearing them here cannot hide
            // rectangles from it this frame. Magic5 is cleared without being checked here.
            Game1.ClearMagicColl_234();
            Game1.ClearMagicColl_5();

            // w0 draws every frame until the end delay begins, including after it is complete.
            this.w0.Draw();

            // w0.isCplt1 is read after its draw, so a completion set during that draw starts w1 in
            // the same frame. Otherwise the method returns, skipping w2 and the completion block.
            if (this.w0.isCplt1 == true) { this.w1.Draw(); } else { return; }
            // The gate for w2 follows the same rule on w1. Example: w1 completes on frame 40, so
            // w2 first draws on frame 40.
            if (this.w1.isCplt1 == true) { this.w2.Draw(); } else { return; }

            // Only w2.isCplt1 can be false here, since both returns above already required w0 and
            // w1 complete.
            if (this.w0.isCplt1 == true && this.w1.isCplt1 == true && this.w2.isCplt1 == true)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();

                // Collision lists are emptied once more after IsOverDelayChk, so rectangles
                // gathered during this frame's draws are removed too.
                Game1.ClearMagicColl_234();
                Game1.ClearMagicColl_5();
            }

        }
        /// <summary>
        /// Runs one pass over each of the Magic2, Magic3 and Magic4 lists, testing each rectangle
        /// against 15 enemies. Example: 4 rectangles in total give 60 calls to Draw_4_结界Chk_Sub.
        /// Empty lists add no calls.
        /// </summary>
        private void Draw_4_结界Chk_Complex()
        {
            for (int i = 0; i < RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec.Count; i++)
            {
                this.Draw_4_结界Chk_Sub(ref this.w0.w0, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w1, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w2, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w3, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w4, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w1.w0, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w1, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w2, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w3, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w4, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w2.w0, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w1, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w2, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w3, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w4, RalriNix._043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);

            }

            // Because the passes run in sequence, a bullet flagged by a Magic2 rectangle is
            // already skipped when the Magic3 rectangles are tested.
            for (int i = 0; i < RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec.Count; i++)
            {
                this.Draw_4_结界Chk_Sub(ref this.w0.w0, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w1, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w2, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w3, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w4, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w1.w0, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w1, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w2, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w3, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w4, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w2.w0, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w1, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w2, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w3, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w4, RalriNix._043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);

            }

            for (int i = 0; i < RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec.Count; i++)
            {
                this.Draw_4_结界Chk_Sub(ref this.w0.w0, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w1, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w2, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w3, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w0.w4, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w1.w0, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w1, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w2, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w3, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w1.w4, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);

                this.Draw_4_结界Chk_Sub(ref this.w2.w0, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w1, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w2, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w3, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                this.Draw_4_结界Chk_Sub(ref this.w2.w4, RalriNix._043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);

            }
        }
        /// <summary>
        /// For each of the six bullet lists of one enemy, flags the lowest-index bullet that is
        /// unflagged and whose Rec intersects _rec. One call flags between zero and six bullets.
        /// </summary>
        private void Draw_4_结界Chk_Sub(ref RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN _en, Rectangle _rec)
        {
            for (int i = 0; i < _en.ctrl.init.blt1.bltL_1.baseClass.hlp.Length; i++)
            {
                // Already flagged bullets are skipped, so repeated overlapping rectangles flag
                // different bullets rather than the same one again.
                if (_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm = true;
                    // break stops this list after one flag and goes on to the next list. Example:
                    // a rectangle over unflagged hlp[0] and hlp[1] flags only hlp[0]. A second
                    // rectangle over both then flags hlp[1].
                    break;
                }
            }
            for (int i = 0; i < _en.ctrl.init.blt1.bltL_2.baseClass.hlp.Length; i++)
            {
                if (_en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].IsStorm = true;
                    break;
                }
            }
            for (int i = 0; i < _en.ctrl.init.blt1.bltL_3.baseClass.hlp.Length; i++)
            {
                if (_en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].IsStorm = true;
                    break;
                }
            }
            for (int i = 0; i < _en.ctrl.init.blt1.bltR_1.baseClass.hlp.Length; i++)
            {
                if (_en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].IsStorm = true;
                    break;
                }
            }
            for (int i = 0; i < _en.ctrl.init.blt1.bltR_2.baseClass.hlp.Length; i++)
            {
                if (_en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].IsStorm = true;
                    break;
                }
            }
            for (int i = 0; i < _en.ctrl.init.blt1.bltR_3.baseClass.hlp.Length; i++)
            {
                if (_en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].IsStorm = true;
                    // return in the last list has the same effect as break, since nothing follows
                    // it in the method.
                    return;
                }
            }
        }
    }
}
