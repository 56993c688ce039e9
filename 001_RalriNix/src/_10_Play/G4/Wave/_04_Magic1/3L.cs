/*
 * Runs a single-wave enemy sequence for one difficulty, and picks which difficulty's sequence runs
 * each frame. Ctrl builds all three difficulty objects and initializes each, then each Draw call
 * forwards to the one matching Cfg.eDifficulty. _3L.Draw first tests every rectangle in the Magic1
 * collision list against the bullets of each enemy slot in w0, flagging hits through IsStorm. It
 * then clears collision lists and draws the wave. Once w0 reports isCplt1, it marks all waves
 * complete and starts the end delay.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave._04_Magic1
{
    public class _3L : WaveEnyBase
    {
         public _3L()
        {
            // One wave, which matches the single listWaveED slot, index 0, that Draw writes.
            this.WaveCount = 1;
        }

        Wave.Wave_3L._1Eny1_Magic._1.W00 w0 = new Wave.Wave_3L._1Eny1_Magic._1.W00();
        AldeRen.OTT ott00 = new AldeRen.OTT(2);

        public void Init()
        {
            base.BaseInit();

            this.w0.Init();
            this.ott00.Init();
        }

        public void Draw()
        {
            // While IsOverDelay is set, nothing below runs: no cover fire, no collision check, no
            // clears and no drawing.
            if (this.IsOverDelay == true)
            {
                return;
            }

            // w00 is the only slot read directly here. Its IsHp0 and path position feed the
            // cover-fire upgrade, and the null test skips that call while the slot is empty.
            if (w0.w00 != null)
            {
                this._0_upgrade_CoverFire(w0.w00.IsHp0, w0.w00.ctrl.init.path.RealPos);
            }

            // This is set before w0.Draw, so the slot holds the completion state as it stood when
            // this frame began.
            base.listWaveED[0] = this.w0.isCplt1;

            // The check reads Magic_Coll.Rec before the ClearMagicColl calls below and before the
            // wave draws. It therefore tests the rectangles present at the start of the frame.
            this.Draw_4_结界Chk_Complex();

            Game1.ClearMagicColl_1();
            Game1.ClearMagicColl_5();

            this.w0.Draw();

            // isCplt1 is read after w0.Draw, so a completion reached during this frame's draw ends
            // the sequence in the same frame. The clears are then repeated after IsOverDelayChk.
            if (this.w0.isCplt1)
            {
                IsAllWaveCplt = true;

                IsOverDelayChk();

                Game1.ClearMagicColl_1();
                Game1.ClearMagicColl_5();
            }
        }

        /// <summary>
        /// Each rectangle is tested against 19 enemy slots, so 3 rectangles mean 57 calls to
        /// Draw_4_结界Chk_Sub. Slots that are null return at once inside the callee.
        /// </summary>
        private void Draw_4_结界Chk_Complex()
        {
            for (int i = 0; i < RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec.Count; i++)
            {
                Draw_4_结界Chk_Sub(ref this.w0.w00, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w01, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w02, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w10, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w11, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w20, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w21, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w22, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w30, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w31, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w40, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w41, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w42, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w50, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w60, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

                Draw_4_结界Chk_Sub(ref this.w0.w70, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w80, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w81, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);
                Draw_4_结界Chk_Sub(ref this.w0.w82, RalriNix._043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[i]);

            }
        }

        /// <summary>
        /// For each row of the bullet grid, this flags at most one bullet: the first column,
        /// scanning left to right, that is not yet flagged and whose Rec intersects _rec. Rec and
        /// IsStorm are indexed with BPos's dimensions, so they need at least that shape.
        /// </summary>
        private void Draw_4_结界Chk_Sub(ref RalriNix._06_Eny._3C.G4.Magic._1.EN _en, Rectangle _rec)
        {
            if (_en == null)
            {
                return;
            }

            for (int t10 = 0; t10 < _en.ctrl.init.blt1.blt.BPos.GetLength(0); t10++)
            {
                // A row whose first entry has X equal to 9999 is skipped whole, and none of its
                // columns is tested.
                if (_en.ctrl.init.blt1.blt.BPos[t10,0].X == 9999)
                {
                    continue;
                }

                for (int i10 = 0; i10 < _en.ctrl.init.blt1.blt.BPos.GetLength(1); i10++)
                {
                    if (_en.ctrl.init.blt1.blt.IsStorm[t10,i10] == true)
                    {
                        continue;
                    }

                    if (_rec.Intersects(_en.ctrl.init.blt1.blt.Rec[t10,i10]) == true)
                    {
                        _en.ctrl.init.blt1.blt.IsStorm[t10,i10] = true;
                        // break leaves only this row, and the outer loop goes on, so one rectangle
                        // can flag one bullet per row. Example: a rectangle covering unflagged
                        // columns 1 and 3 of row 0 flags column 1. A second rectangle covering
                        // both then flags column 3, because column 1 is now skipped.
                        break;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Holds one object per difficulty. All three live as long as the Ctrl and keep their own state
    /// between frames.
    /// </summary>
    public class Ctrl
    {
        public _1N _1N = new _1N();
        public _2H _2H = new _2H();
        public _3L _3L = new _3L();

        public Ctrl() { }

        /// <summary>
        /// Every difficulty object is initialized, not just the one the current setting selects.
        /// </summary>
        public void Init()
        {
            this._1N.Init();
            this._2H.Init();
            this._3L.Init();
        }

        public void Draw()
        {
            // Only one difficulty draws per call, and a value other than the three listed cases
            // draws nothing.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    this._1N.Draw();
                    break;

                case AldeRen.EDifficulty._2H:
                    this._2H.Draw();
                    break;

                case AldeRen.EDifficulty._3L:
                    this._3L.Draw();
                    break;

            }
        }

    }
}
