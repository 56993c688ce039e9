/*
 * Runs a three-wave enemy sequence in which each wave starts only after the previous one is
 * complete, and flags enemy bullets that touch magic collision rectangles. Each Draw first copies
 * the wave completion flags into listWaveED. It then tests every rectangle of the Magic2, Magic3
 * and Magic4 collision lists against all five enemies of each wave, clears the collision lists,
 * and draws the waves in order. When the last wave is done, it marks the sequence complete and
 * starts the end delay. This class only sets IsStorm flags and never clears them, so flagged
 * bullets are skipped by every later check here.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave._05_Magic2
{
    public class _1N : WaveEnyBase
    {
         public _1N()
        {
            // Three waves, one for each listWaveED slot, 0 to 2, that Draw writes.
            this.WaveCount = 3;
        }
        
        Wave.Wave_1N._1Eny1_Magic._2.W00 w0 = new Wave.Wave_1N._1Eny1_Magic._2.W00();
        AldeRen.OTT ott0 = new AldeRen.OTT(2);
        Wave.Wave_1N._1Eny1_Magic._2.W01  w1 = new Wave.Wave_1N._1Eny1_Magic._2.W01();
        AldeRen.OTT ott1 = new AldeRen.OTT(2);
        Wave.Wave_1N._1Eny1_Magic._2.W02 w2 = new Wave.Wave_1N._1Eny1_Magic._2.W02();
        AldeRen.OTT ott2 = new AldeRen.OTT(2);

        public void Init()
        {
            // BaseInit runs first, then all three waves and their OTT objects are initialized up
            // front, even though Draw starts the waves one at a time.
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
            // While IsOverDelay is set the method returns at once, so the collision check, the
            // clears and all drawing stop.
            if(this.IsOverDelay == true)
            {
                return;
            }

            // These are copied before any wave draws, so each slot shows the state from the start
            // of this frame. A completion reached during this frame's draws appears in listWaveED
            // on the next call.
            base.listWaveED[0] = this.w0.isCplt1;
            base.listWaveED[1] = this.w1.isCplt1;
            base.listWaveED[2] = this.w2.isCplt1;

            // Bullets of all three waves are checked every frame, including waves whose Draw has
            // not started yet.
            this.Draw_4_结界Chk_Complex();

            // The clears come after the check, so the check sees the rectangles gathered before
            // this frame's draws. Magic5 is cleared but not checked in this class.
            Game1.ClearMagicColl_234();
            Game1.ClearMagicColl_5();

            // w0 keeps drawing every frame, even after it is complete, until the end delay begins.
            this.w0.Draw();

            // isCplt1 is read right after w0.Draw, so if that draw sets it, w1 draws in the same
            // frame. Until then the method returns here, skipping w2 and the completion block.
            // Example: w0 completes during its draw on frame 10, so w1 first draws on frame 10
            // too.
            if (this.w0.isCplt1 == true) { this.w1.Draw(); } else { return; }
            // w2 uses the same gate on w1. Both w0 and w1 keep drawing after they complete, so
            // later frames draw up to all three waves.
            if (this.w1.isCplt1 == true) { this.w2.Draw(); } else { return; }

            // Reaching this line already needs w0 and w1 complete, so w2.isCplt1 alone decides.
            // The first two tests only repeat the gates above.
            if (this.w0.isCplt1 == true && this.w1.isCplt1 == true && this.w2.isCplt1 == true)
            {
                IsAllWaveCplt = true;

                // The clears are run again after IsOverDelayChk, so no rectangle gathered during
                // this frame's draws is left behind once the sequence ends.
                IsOverDelayChk();

                Game1.ClearMagicColl_234();
                Game1.ClearMagicColl_5();
            }
        }
        
        /// <summary>
        /// Three passes, one per collision list, and each rectangle is tested against 15 enemies.
        /// Example: 2 rectangles in Magic2, none in Magic3 and 1 in Magic4 give 3 × 15 = 45 calls
        /// to Draw_4_结界Chk_Sub.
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

            // This pass runs after the Magic2 pass. Bullets a Magic2 rectangle already flagged are
            // skipped, so a Magic3 rectangle flags the next unflagged bullet it overlaps in each
            // list.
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
        /// Scans six bullet lists of one enemy, three L and three R. In each list it flags at most
        /// one bullet: the first one, by index, that is not yet flagged and whose Rec intersects
        /// _rec. One call therefore flags at most six bullets.
        /// </summary>
        private void Draw_4_结界Chk_Sub(ref RalriNix._06_Eny._3C.G4.左3向右甩右3向左甩.EN _en, Rectangle _rec)
        {
            for (int i = 0; i < _en.ctrl.init.blt1.bltL_1.baseClass.hlp.Length; i++ )
            {
                // Flagged bullets are passed over, so a later rectangle overlapping the same spot
                // moves on to another bullet.
                if (_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm == true)
                {
                    continue;
                }
                if (_rec.Intersects(_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].Rec) == true)
                {
                    _en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm = true;
                    // break ends only this list and the next list is scanned. Example: if
                    // unflagged hlp[2] and hlp[5] both intersect, only hlp[2] is flagged now. A
                    // second overlapping rectangle then flags hlp[5].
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
                    // Returning here ends the method just as break would, since no code follows
                    // this last list.
                    return;
                }
            }
        }
    }
}
