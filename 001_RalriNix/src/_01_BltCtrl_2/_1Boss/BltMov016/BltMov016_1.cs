/*
 * Fires ten streams of up to 165 bullets each from the enemy position passed to Draw. Init marks
 * every slot as unspawned and drawable, and sets the ten phases 360 table steps apart. Draw then
 * advances a shared release timer and the ten phases, and hands each released slot to its stream's
 * MovBlt method. A MovBlt method places the bullet at the enemy on its first call for a slot and
 * fixes its heading from the stream's current phase. After that it moves and draws the bullet and
 * registers its collision point until the bullet leaves the screen.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._01_BltCtrl_2._1Boss.BltMov016
{
    public class BltMov016_1
    {
        /// <summary>
        /// Gap on fTimes between releases: slot i is released once fTimes exceeds i * 0.25, so slot
        /// 164 needs fTimes above 41.
        /// </summary>
        private float itv = 0.25f;
        /// <summary>
        /// Step factor scaled by AldeRen.Res.W once, when the object is constructed; each move
        /// multiplies it by Cfg.ItvPlus and one c3600 direction component.
        /// </summary>
        private float spd = 130 * AldeRen.Res.W;
        /// <summary>
        /// Set by Draw once fTimes passes the last slot's release time; only Init clears it.
        /// </summary>
        private bool isLastSend;

        /// <summary>
        /// Release timer shared by all ten streams; it only advances while Draw is told the enemy
        /// is not at zero HP.
        /// </summary>
        private float fTimes;
        private const int BNum = 165;
        #region 前半部
        /// <summary>
        /// Each stream's current index into the 3600-entry AldeRen.Cir.c3600 tables. Each grows by
        /// TElps * roSpd per Draw and drops back to 0 after passing 3599, so its truncated value
        /// stays a valid index.
        /// </summary>
        private float fRoTimes0, fRoTimes1, fRoTimes2, fRoTimes3, fRoTimes4, 
            fRoTimes5, fRoTimes6, fRoTimes7, fRoTimes8, fRoTimes9;
        /// <summary>
        /// Phase speed in table steps per unit of AldeRen.MovTimeHlp.TElps, shared by all ten
        /// streams.
        /// </summary>
        private float roSpd = 2800f;
        /// <summary>
        /// Each stream k (0-9) has four arrays indexed by slot: v2PosK is the position (X == 9999
        /// means not yet spawned), fRoK the draw rotation, intRoK the c3600 index fixed at spawn,
        /// and isNeedDrawK whether Draw still moves that slot.
        /// </summary>
        private Vector2[] v2Pos0 = new Vector2[BNum];
        private float[] fRo0 = new float[BNum];
        private int[] intRo0 = new int[BNum];
        private bool[] isNeedDraw0 = new bool[BNum];
        private Vector2[] v2Pos1 = new Vector2[BNum];
        private float[] fRo1 = new float[BNum];
        private int[] intRo1 = new int[BNum];
        private bool[] isNeedDraw1 = new bool[BNum];
        private Vector2[] v2Pos2 = new Vector2[BNum];
        private float[] fRo2 = new float[BNum];
        private int[] intRo2 = new int[BNum];
        private bool[] isNeedDraw2 = new bool[BNum];
        private Vector2[] v2Pos3 = new Vector2[BNum];
        private float[] fRo3 = new float[BNum];
        private int[] intRo3 = new int[BNum];
        private bool[] isNeedDraw3 = new bool[BNum];
        private Vector2[] v2Pos4 = new Vector2[BNum];
        private float[] fRo4 = new float[BNum];
        private int[] intRo4 = new int[BNum];
        private bool[] isNeedDraw4 = new bool[BNum];
        private Vector2[] v2Pos5 = new Vector2[BNum];
        private float[] fRo5 = new float[BNum];
        private int[] intRo5 = new int[BNum];
        private bool[] isNeedDraw5 = new bool[BNum];
        private Vector2[] v2Pos6 = new Vector2[BNum];
        private float[] fRo6 = new float[BNum];
        private int[] intRo6 = new int[BNum];
        private bool[] isNeedDraw6 = new bool[BNum];
        private Vector2[] v2Pos7 = new Vector2[BNum];
        private float[] fRo7 = new float[BNum];
        private int[] intRo7 = new int[BNum];
        private bool[] isNeedDraw7 = new bool[BNum];
        private Vector2[] v2Pos8 = new Vector2[BNum];
        private float[] fRo8 = new float[BNum];
        private int[] intRo8 = new int[BNum];
        private bool[] isNeedDraw8 = new bool[BNum];
        private Vector2[] v2Pos9 = new Vector2[BNum];
        private float[] fRo9 = new float[BNum];
        private int[] intRo9 = new int[BNum];
        private bool[] isNeedDraw9 = new bool[BNum];
        #endregion

        public bool IsLastSend
        {
            get { return isLastSend; }
        }

        /// <summary>
        /// Must run before the first Draw, because the bool arrays default to false; without it no
        /// slot would ever be moved.
        /// </summary>
        internal void Init()
        {
            isLastSend = false;
            fTimes = 0;

            // Phases 360 steps apart cover the 3600-entry tables evenly, so slots released
            // together take headings from ten evenly spaced entries.
            fRoTimes0 = 0; fRoTimes1 = 360; fRoTimes2 = 720; fRoTimes3 = 1080; fRoTimes4 = 1440;
                fRoTimes5=1800;fRoTimes6=2160;fRoTimes7=2520;fRoTimes8=2880;fRoTimes9=3240;
                

            // Only X is set to the marker; the spawn step overwrites the whole vector, so Y needs
            // no reset.
            for (int i = 0; i < BNum; i++)
            {
                v2Pos0[i].X = 9999;
                v2Pos1[i].X = 9999;
                v2Pos2[i].X = 9999;
                v2Pos3[i].X = 9999;
                v2Pos4[i].X = 9999;
                v2Pos5[i].X = 9999;
                v2Pos6[i].X = 9999;
                v2Pos7[i].X = 9999;
                v2Pos8[i].X = 9999;
                v2Pos9[i].X = 9999;

                isNeedDraw0[i] = true;
                isNeedDraw1[i] = true;
                isNeedDraw2[i] = true;
                isNeedDraw3[i] = true;
                isNeedDraw4[i] = true;
                isNeedDraw5[i] = true;
                isNeedDraw6[i] = true;
                isNeedDraw7[i] = true;
                isNeedDraw8[i] = true;
                isNeedDraw9[i] = true;
            }
        }

        internal void Draw(Vector2 _enyPos,bool _isHp0)
        {
            // With _isHp0 true the release timer freezes, so no new slots start; phases keep
            // turning and released slots keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W *10;
            // (BNum - 1) * itv = 164 * 0.25 = 41, which is the release threshold of the last slot,
            // so IsLastSend flips in the same frame that slot first runs.
            if (fTimes > (BNum - 1) * itv) isLastSend = true;
            // Every phase is advanced and wrapped before the loop, so each MovBlt call in this
            // frame reads an index from 0 to 3599.
            fRoTimes0 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes0 > 3599) fRoTimes0 = 0;
            fRoTimes1 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes1 > 3599) fRoTimes1 = 0;
            fRoTimes2 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes2 > 3599) fRoTimes2 = 0;
            fRoTimes3 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes3 > 3599) fRoTimes3 = 0;
            fRoTimes4 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes4 > 3599) fRoTimes4 = 0;
            fRoTimes5 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes5 > 3599) fRoTimes5 = 0;
            fRoTimes6 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes6 > 3599) fRoTimes6 = 0;
            fRoTimes7 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes7 > 3599) fRoTimes7 = 0;
            fRoTimes8 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes8 > 3599) fRoTimes8 = 0;
            fRoTimes9 += AldeRen.MovTimeHlp.TElps * roSpd;
            if (fRoTimes9 > 3599) fRoTimes9 = 0;
            

            // A slot is active once fTimes exceeds i * itv; for example, slot 4 starts after
            // fTimes passes 1.0. Each stream has its own isNeedDraw flag, so a slot that left the
            // screen in one stream keeps running in the others.
            for (int i = 0; i < BNum; i++) if (fTimes > i * itv)
                {
                    if (isNeedDraw0[i]) MovBlt0(i, _enyPos);
                    if (isNeedDraw1[i]) MovBlt1(i, _enyPos);
                    if (isNeedDraw2[i]) MovBlt2(i, _enyPos);
                    if (isNeedDraw3[i]) MovBlt3(i, _enyPos);
                    if (isNeedDraw4[i]) MovBlt4(i, _enyPos);
                    if (isNeedDraw5[i]) MovBlt5(i, _enyPos);
                    if (isNeedDraw6[i]) MovBlt6(i, _enyPos);
                    if (isNeedDraw7[i]) MovBlt7(i, _enyPos);
                    if (isNeedDraw8[i]) MovBlt8(i, _enyPos);
                    if (isNeedDraw9[i]) MovBlt9(i, _enyPos);
                }
        }

        /// <summary>
        /// Spawn, move, draw and collision step for one slot of stream 0; MovBlt1 to MovBlt9 repeat
        /// it with their own arrays and phases.
        /// </summary>
        private void MovBlt0(int _i, Vector2 _v2APos)
        {
            // First visit: copy the enemy position and store the stream's current phase in intRo0,
            // so later phase changes do not turn this bullet. fRo0 is the negated sum of the c3600
            // rotation at that phase and c0360.ro[90].
            if (v2Pos0[_i].X == 9999)
            {
                v2Pos0[_i] = _v2APos;
                fRo0[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes0] + AldeRen.Cir.c0360.ro[90]); intRo0[_i] = (short)fRoTimes0;
            }

            // Tested before this frame's step, so the bullet is still moved and drawn in the frame
            // its old position fails Chk100. After that Draw skips the slot, and only Init sets
            // the flag back.
            isNeedDraw0[_i] = !AldeRen.IsOutScr.Chk100(v2Pos0[_i]);
            // The step is the stored direction entry times Cfg.ItvPlus times spd; the heading is
            // fixed from spawn on.
            v2Pos0[_i].X += AldeRen.Cir.c3600.x[intRo0[_i]] * Cfg.ItvPlus * spd;
            v2Pos0[_i].Y += AldeRen.Cir.c3600.y[intRo0[_i]] * Cfg.ItvPlus * spd;
            // Streams 0 and 1 draw into Game1.sbBltA; streams 2 to 9 draw into Game1.sbNM.
            Game1.Ctt.c.draw菱形红(v2Pos0[_i], fRo0[_i],Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos0[_i]);//判定半径
        }

        private void MovBlt1(int _i, Vector2 _v2APos)
        {
            if (v2Pos1[_i].X == 9999)
            {
                v2Pos1[_i] = _v2APos;
                fRo1[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes1] + AldeRen.Cir.c0360.ro[90]); intRo1[_i] = (short)fRoTimes1;
            }
            

            isNeedDraw1[_i] = !AldeRen.IsOutScr.Chk100(v2Pos1[_i]);
            v2Pos1[_i].X += AldeRen.Cir.c3600.x[intRo1[_i]] * Cfg.ItvPlus * spd;
            v2Pos1[_i].Y += AldeRen.Cir.c3600.y[intRo1[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos1[_i], fRo1[_i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(v2Pos1[_i]);//判定半径
        }

        private void MovBlt2(int _i, Vector2 _v2APos)
        {
            if (v2Pos2[_i].X == 9999)
            {
                v2Pos2[_i] = _v2APos;
                fRo2[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes2] + AldeRen.Cir.c0360.ro[90]); intRo2[_i] = (short)fRoTimes2;
            }

            isNeedDraw2[_i] = !AldeRen.IsOutScr.Chk100(v2Pos2[_i]);
            v2Pos2[_i].X += AldeRen.Cir.c3600.x[intRo2[_i]] * Cfg.ItvPlus * spd;
            v2Pos2[_i].Y += AldeRen.Cir.c3600.y[intRo2[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos2[_i], fRo2[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos2[_i]);//判定半径
        }
        private void MovBlt3(int _i, Vector2 _v2APos)
        {
            if (v2Pos3[_i].X == 9999)
            {
                v2Pos3[_i] = _v2APos;
                fRo3[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes3] + AldeRen.Cir.c0360.ro[90]); intRo3[_i] = (short)fRoTimes3;
            }

            isNeedDraw3[_i] = !AldeRen.IsOutScr.Chk100(v2Pos3[_i]);
            v2Pos3[_i].X += AldeRen.Cir.c3600.x[intRo3[_i]] * Cfg.ItvPlus * spd;
            v2Pos3[_i].Y += AldeRen.Cir.c3600.y[intRo3[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos3[_i], fRo3[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos3[_i]);//判定半径

            
        }
        private void MovBlt4(int _i, Vector2 _v2APos)
        {
            if (v2Pos4[_i].X == 9999)
            {
                v2Pos4[_i] = _v2APos;
                fRo4[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes4] + AldeRen.Cir.c0360.ro[90]); intRo4[_i] = (short)fRoTimes4;
            }

            isNeedDraw4[_i] = !AldeRen.IsOutScr.Chk100(v2Pos4[_i]);
            v2Pos4[_i].X += AldeRen.Cir.c3600.x[intRo4[_i]] * Cfg.ItvPlus * spd;
            v2Pos4[_i].Y += AldeRen.Cir.c3600.y[intRo4[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos4[_i], fRo4[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos4[_i]);//判定半径

            
        }
        private void MovBlt5(int _i, Vector2 _v2APos)
        {
            if (v2Pos5[_i].X == 9999)
            {
                v2Pos5[_i] = _v2APos;
                fRo5[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes5] + AldeRen.Cir.c0360.ro[90]); intRo5[_i] = (short)fRoTimes5;
            }

            isNeedDraw5[_i] = !AldeRen.IsOutScr.Chk100(v2Pos5[_i]);
            v2Pos5[_i].X += AldeRen.Cir.c3600.x[intRo5[_i]] * Cfg.ItvPlus * spd;
            v2Pos5[_i].Y += AldeRen.Cir.c3600.y[intRo5[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos5[_i], fRo5[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos5[_i]);//判定半径

         
        }

        private void MovBlt6(int _i, Vector2 _v2APos)
        {
            if (v2Pos6[_i].X == 9999)
            {
                v2Pos6[_i] = _v2APos;
                fRo6[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes6] + AldeRen.Cir.c0360.ro[90]); intRo6[_i] = (short)fRoTimes6;
            }

            isNeedDraw6[_i] = !AldeRen.IsOutScr.Chk100(v2Pos6[_i]);
            v2Pos6[_i].X += AldeRen.Cir.c3600.x[intRo6[_i]] * Cfg.ItvPlus * spd;
            v2Pos6[_i].Y += AldeRen.Cir.c3600.y[intRo6[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos6[_i], fRo6[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos6[_i]);//判定半径

            
        }

        private void MovBlt7(int _i, Vector2 _v2APos)
        {
            if (v2Pos7[_i].X == 9999)
            {
                v2Pos7[_i] = _v2APos;
                fRo7[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes7] + AldeRen.Cir.c0360.ro[90]); intRo7[_i] = (short)fRoTimes7;
            }

            isNeedDraw7[_i] = !AldeRen.IsOutScr.Chk100(v2Pos7[_i]);
            v2Pos7[_i].X += AldeRen.Cir.c3600.x[intRo7[_i]] * Cfg.ItvPlus * spd;
            v2Pos7[_i].Y += AldeRen.Cir.c3600.y[intRo7[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos7[_i], fRo7[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos7[_i]);//判定半径
          
        }

        private void MovBlt8(int _i, Vector2 _v2APos)
        {
            if (v2Pos8[_i].X == 9999)
            {
                v2Pos8[_i] = _v2APos;
                fRo8[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes8] + AldeRen.Cir.c0360.ro[90]); intRo8[_i] = (short)fRoTimes8;
            }

            isNeedDraw8[_i] = !AldeRen.IsOutScr.Chk100(v2Pos8[_i]);
            v2Pos8[_i].X += AldeRen.Cir.c3600.x[intRo8[_i]] * Cfg.ItvPlus * spd;
            v2Pos8[_i].Y += AldeRen.Cir.c3600.y[intRo8[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos8[_i], fRo8[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos8[_i]);//判定半径
            
        }

        private void MovBlt9(int _i, Vector2 _v2APos)
        {
            if (v2Pos9[_i].X == 9999)
            {
                v2Pos9[_i] = _v2APos;
                fRo9[_i] = -(AldeRen.Cir.c3600.ro[(short)fRoTimes9] + AldeRen.Cir.c0360.ro[90]); intRo9[_i] = (short)fRoTimes9;
            }

            isNeedDraw9[_i] = !AldeRen.IsOutScr.Chk100(v2Pos9[_i]);
            v2Pos9[_i].X += AldeRen.Cir.c3600.x[intRo9[_i]] * Cfg.ItvPlus * spd;
            v2Pos9[_i].Y += AldeRen.Cir.c3600.y[intRo9[_i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形红(v2Pos9[_i], fRo9[_i], Game1.sbNM);
            Game1.coll._04x04_ForBraver(v2Pos9[_i]);//判定半径
           
        }
    }
}
