/*
 * Runs the three-wave Magic2 group, starting each wave only after the previous one reports
 * isCplt1. Each frame, before any wave draws, every rectangle in the Magic2, Magic3 and Magic4
 * Magic_Coll lists is tested against the bullets of all five enemies in all three waves. Each
 * matched bullet gets IsStorm set. Only after that test does the frame call
 * Game1.ClearMagicColl_234 and ClearMagicColl_5 and then draw the waves. The check therefore reads
 * the rectangle lists as they stand before those calls.
 */
namespace RalriNix._10_Play.G4.Wave._05_Magic2 {
    public class _3L : WaveEnyBase {

        /// <summary>
        /// Each wave object exposes five enemies, w0 to w4, which the 结界 check below reaches into
        /// directly.
        /// </summary>
        Wave_3L._1Eny1_Magic._2.W00 w0 = new Wave_3L._1Eny1_Magic._2.W00();AldeRen.OTT ott0 = new AldeRen.OTT(2f);
        Wave_3L._1Eny1_Magic._2.W01 w1 = new Wave_3L._1Eny1_Magic._2.W01();AldeRen.OTT ott1 = new AldeRen.OTT(2f);
        Wave_3L._1Eny1_Magic._2.W02 w2 = new Wave_3L._1Eny1_Magic._2.W02();AldeRen.OTT ott2 = new AldeRen.OTT(2f);

        public _3L() {
            WaveCount = 3;
        }

        public void Init() {
            BaseInit();
            w0.Init();ott0.Init();
            w1.Init();ott1.Init();
            w2.Init();ott2.Init();
        }

        public void Draw() {
            if(IsOverDelay)return;

            // The flags are read before drawing, so a wave that finishes this frame appears in
            // listWaveED one frame later.
            listWaveED[0] = w0.isCplt1;
            listWaveED[1] = w1.isCplt1;
            listWaveED[2] = w2.isCplt1;

            // Runs every frame before any wave draws, and covers all three waves even if a later
            // wave has not started yet.
            Draw_4_结界Chk_Complex();

            // These calls come after the check, so the rectangles tested above are read before
            // these calls and before the waves draw.
            Game1.ClearMagicColl_234();Game1.ClearMagicColl_5();
            // w1 begins in the frame that w0 first reports complete. Any early return skips the
            // completion block.
            w0.Draw(); if(w0.isCplt1)w1.Draw(); else return;
                       if(w1.isCplt1)w2.Draw(); else return;

            if(w0.isCplt1 && w1.isCplt1 && w2.isCplt1) {
                IsAllWaveCplt = true;
                IsOverDelayChk();
                // After completion, every frame makes these two calls twice: once before the waves
                // draw and again after IsOverDelayChk.
                Game1.ClearMagicColl_234();Game1.ClearMagicColl_5();
            }
        }


        /// <summary>
        /// Makes 15 calls per rectangle, one for each of the five enemies w0–w4 in each of the
        /// three waves. For example, 4 rectangles in Magic2 and none in Magic3 or Magic4 give 60
        /// calls to Draw_4_结界Chk_Sub. An empty list skips its loop.
        /// </summary>
        void Draw_4_结界Chk_Complex() {

            for(int i=0;i<_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec.Count;i++) {

                Draw_4_结界Chk_Sub(ref w0.w0,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w1,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w2,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w3,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w4,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w1.w0,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w1,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w2,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w3,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w4,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w2.w0,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w1,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w2,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w3,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w4,_043_FA.MagicLineSys.Magic2.Magic_Coll.Rec[i]);
            }

            // The same 15 calls, now for each Magic3 rectangle.
            for(int i=0;i<_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec.Count;i++) {

                Draw_4_结界Chk_Sub(ref w0.w0,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w1,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w2,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w3,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w4,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w1.w0,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w1,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w2,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w3,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w4,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w2.w0,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w1,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w2,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w3,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w4,_043_FA.MagicLineSys.Magic3.Magic_Coll.Rec[i]);
            }

            // The same 15 calls for each Magic4 rectangle, the last of the three lists checked.
            for(int i=0;i<_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec.Count;i++) {

                Draw_4_结界Chk_Sub(ref w0.w0,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w1,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w2,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w3,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w0.w4,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w1.w0,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w1,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w2,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w3,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w1.w4,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref w2.w0,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w1,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w2,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w3,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref w2.w4,_043_FA.MagicLineSys.Magic4.Magic_Coll.Rec[i]);
            }
        }

        /// <summary>
        /// For one rectangle, marks at most one bullet per bullet group as IsStorm. It scans the
        /// hlp arrays of the six groups bltL_1 to bltL_3 and bltR_1 to bltR_3 in turn. In each
        /// group, the first element not yet IsStorm whose Rec intersects _rec is flagged, and that
        /// group's scan stops. Example: if _rec overlaps unflagged hlp[2] and hlp[5], only hlp[2]
        /// is flagged now; hlp[5] waits for another rectangle or a later frame.
        /// </summary>
        void Draw_4_结界Chk_Sub(ref _06_Eny._3C.G4.左3向右甩右3向左甩.EN _en,Microsoft.Xna.Framework.Rectangle _rec){
            // Elements already IsStorm are skipped, so they never use up the group's single flag
            // for this rectangle. Rectangle.Intersects needs real overlap, so rectangles that only
            // share an edge do not count.
            for(int i=0;i<_en.ctrl.init.blt1.bltL_1.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltL_1.baseClass.hlp[i].IsStorm = true;
                break;
            }
            // The loops for the other five groups repeat this pattern. Each break ends only the
            // current group's loop, so the remaining groups are still scanned.
            for(int i=0;i<_en.ctrl.init.blt1.bltL_2.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltL_2.baseClass.hlp[i].IsStorm = true;
                break;
            }
            for(int i=0;i<_en.ctrl.init.blt1.bltL_3.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltL_3.baseClass.hlp[i].IsStorm = true;
                break;
            }
            for(int i=0;i<_en.ctrl.init.blt1.bltR_1.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltR_1.baseClass.hlp[i].IsStorm = true;
                break;
            }
            for(int i=0;i<_en.ctrl.init.blt1.bltR_2.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltR_2.baseClass.hlp[i].IsStorm = true;
                break;
            }
            for(int i=0;i<_en.ctrl.init.blt1.bltR_3.baseClass.hlp.Length;i++)
            if(!_en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].IsStorm)
            if(_rec.Intersects(_en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].Rec)){
                _en.ctrl.init.blt1.bltR_3.baseClass.hlp[i].IsStorm = true;
                break;
            }
        }

    }
}
