/*
 * Drives a single W00 enemy stage and lets the rectangles listed in
 * _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec set IsStorm on the enemy bullets they overlap. Each
 * Draw writes w0's completion to listWaveED, performs the overlap pass over w0's slots, calls the
 * Game1 clear methods and then draws w0. When w0 reports isCplt1, the wave ends and IsOverDelayChk
 * is triggered.
 */
using RalriNix._10_Play.G4.Wave;
using AldeRen;
using RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1_Magic._1;



namespace RalriNix._10_Play.G4.Wave._04_Magic1
{
    public class _2H : WaveEnyBase
    {
        W00 w0 = new W00();

        OTT ott00 = new OTT(2);

        /// <summary>
        /// One stage, so Draw writes only listWaveED[0].
        /// </summary>
        public _2H()
        {
            WaveCount = 1;
        }



        public void Init()
        {
            BaseInit();
            w0.Init();
            ott00.Init();
        }

        public void Draw()
        {
            // Nothing runs once the over-delay phase has started.
            if (IsOverDelay) return;
            if (w0.w00 != null) _0_upgrade_CoverFire(w0.w00.IsHp0, w0.w00.ctrl.init.path.RealPos);

            listWaveED[0] = w0.isCplt1;


            // The overlap pass comes before the clear calls within the same frame.
            Draw_4_结界Chk_Complex();
            Game1.ClearMagicColl_1(); Game1.ClearMagicColl_5();

            w0.Draw();
            // On completion the two clear calls are repeated after IsOverDelayChk.
            if (w0.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); Game1.ClearMagicColl_1(); Game1.ClearMagicColl_5(); }
        }


        /// <summary>
        /// Every rectangle is tried against every listed slot, so the work grows with the rectangle
        /// count times the slot count. A null slot returns at once.
        /// </summary>
        private void Draw_4_结界Chk_Complex()
        {
            for (int c = 0; c < _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec.Count; c++)
            {
                // 只要动到, 就被delete
                // 0 1 2
                Draw_4_结界Chk_Sub(ref w0.w00, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w01, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w02, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                // 3 4 5
                Draw_4_结界Chk_Sub(ref w0.w10, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w11, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                // 6 7 8
                Draw_4_结界Chk_Sub(ref w0.w20, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w21, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w22, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w30, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w31, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                Draw_4_结界Chk_Sub(ref w0.w40, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w41, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w42, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);

                Draw_4_结界Chk_Sub(ref w0.w50, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w60, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w70, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w80, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w81, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
                Draw_4_结界Chk_Sub(ref w0.w82, _043_FA.MagicLineSys.Magic1.Magic_Coll.Rec[c]);
            }
        }


        private void Draw_4_结界Chk_Sub(ref _06_Eny._3C.G4.Magic._1.EN _en, Microsoft.Xna.Framework.Rectangle _rec)
        {
            if (_en == null) return;




            // Rows whose column-0 entry has an X equal to 9999 are passed over; other rows are
            // scanned column by column.
            for (int d = 0; d < _en.ctrl.init.blt1.blt.BPos.GetLength(0); d++)
                if (_en.ctrl.init.blt1.blt.BPos[d, 0].X != 9999)
                {
                    // For each row and rectangle, at most one bullet is flagged: the first one
                    // that is not yet IsStorm and intersects. Example: with overlaps at columns 0
                    // and 2 and neither flagged, column 0 is flagged and column 2 is left for
                    // another rectangle.
                    for (int i = 0; i < _en.ctrl.init.blt1.blt.BPos.GetLength(1); i++)
                        if (!_en.ctrl.init.blt1.blt.IsStorm[d, i])
                            if (_rec.Intersects(_en.ctrl.init.blt1.blt.Rec[d, i]))
                    {
                        _en.ctrl.init.blt1.blt.IsStorm[d, i] = true;
                        break;
                    }
                }
        }



    }
}
