/*
 * Emits three streams of up to 352 bullets from a given position and releases bullet i of all
 * three once fTimes passes i * 0.0551. Each stream has an angle counter on a 0 to 3599 scale; the
 * three counters start a third of a turn apart, and UpdateBlt turns them every frame. A bullet
 * copies its stream's counter when it is released and then flies straight in that direction. Init
 * must run before Draw to allocate the arrays and mark each bullet unplaced with X = 9999.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3
{
    public class BltMov022_Old
    {
        private Single fTimes;
        private const Single itv = 0.0551f; //旋轉西瓜皮的秒數間格
        private const Int32 RoSpdPrm = 3200; //flt128的角度單位是 0~3600 (每次位移若小於此元素則速度會減慢)
        public Int32 BNum = 352; //20150116 實測: 352為佳

        /// <summary>
        /// Distance per ItvPlus, shared by the bullets of all three streams.
        /// </summary>
        private Single SpdPrm = 110; //預設值 120-10 <=>0=慢 <=> 100=快

        public Vector2[] Pos1;
        public Boolean[] IsStorm1;
        private Single[] Ro1;
        private Int32[] intRo1;
        private Single RoTimes1;
        public Vector2[] Pos2;
        public Boolean[] IsStorm2;
        private Single[] Ro2;
        private Int32[] intRo2;
        private Single RoTimes2;
        public Vector2[] Pos3;
        public Boolean[] IsStorm3;
        private Single[] Ro3;
        private Int32[] intRo3;
        private Single RoTimes3;

        public void Init()
        {
            fTimes = 0;
            RoTimes1 = 0;//0角度
            RoTimes2 = 1200;//120角度 
            RoTimes3 = 2400;//240角度 
            Pos1 = new Vector2[BNum];
            IsStorm1 = new Boolean[BNum];
            Ro1 = new Single[BNum];
            intRo1 = new Int32[BNum];
            Pos2 = new Vector2[BNum];
            IsStorm2 = new Boolean[BNum];
            Ro2 = new Single[BNum];
            intRo2 = new Int32[BNum];
            Pos3 = new Vector2[BNum];
            IsStorm3 = new Boolean[BNum];
            Ro3 = new Single[BNum];
            intRo3 = new Int32[BNum];
            for (Int32 i = 0; i < BNum; i++)
            {
                Pos1[i].X = 9999;
                Pos2[i].X = 9999;
                Pos3[i].X = 9999;
            }
        }

        public void Draw(Vector2 _pos, Boolean _isHp0)
        {
            // The release clock runs at ten times ItvPlus / Res.W and stops while _isHp0 is true.
            // UpdateBlt is still called in that case, so the counters keep turning.
            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W * 10;
            UpdateBlt();
            for (Int32 i = 0; i < BNum; i++)
            {
                // Bullets are released in index order, so the first bullet not yet due ends the
                // loop.
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _pos);
                    MovBlt2(i, _pos);
                    MovBlt3(i, _pos);
                }
                else { return; }
            }
        }

        /// <summary>
        /// Each counter gains 3200 per second of TElps, about 0.89 of a 3600-unit turn. Once a
        /// counter passes 3599 it is set to exactly 0, so the overshoot is dropped.
        /// </summary>
        private void UpdateBlt()
        {
            RoTimes1 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes1 > 3599) RoTimes1 = 0;

            RoTimes2 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes2 > 3599) RoTimes2 = 0;

            RoTimes3 += MovTimeHlp.TElps * RoSpdPrm;
            if (RoTimes3 > 3599) RoTimes3 = 0;

        }

        /// <summary>
        /// On its first call, a bullet takes the launch point and stream 1's current counter,
        /// truncated to an index into Cir.c3600. Its draw rotation is the negated sum of that table
        /// angle and Cir.c0360.ro[90]. The direction stays fixed after that, and the bullet moves
        /// on the same call in which it spawns. MovBlt2 and MovBlt3 do the same with their own
        /// arrays and counters.
        /// </summary>
        private void MovBlt1(Int32 i, Vector2 _pos)
        {
            //IsStorm1[i]==false代表還沒被吃掉
            if (IsStorm1[i] == false)
            {
                if (Pos1[i].X == 9999)
                {
                    Pos1[i] = _pos;
                    Ro1[i] = -(Cir.c3600.ro[(Int32)RoTimes1]
                            + Cir.c0360.ro[90]);
                    intRo1[i] = (Int32)RoTimes1;
                }
                Pos1[i].X += Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                Pos1[i].Y += Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(Pos1[i]);
            }
        }
        private void MovBlt2(Int32 i, Vector2 _pos)
        {
            //IsStorm2[i]==false代表還沒被吃掉
            if (IsStorm2[i] == false)
            {
                if (Pos2[i].X == 9999)
                {
                    Pos2[i] = _pos;
                    Ro2[i] = -(Cir.c3600.ro[(Int32)RoTimes2]
                            + Cir.c0360.ro[90]);
                    intRo2[i] = (Int32)RoTimes2;
                }
                Pos2[i].X += Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                Pos2[i].Y += Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(Pos2[i]);
            }
        }
        private void MovBlt3(Int32 i, Vector2 _pos)
        {
            //IsStorm3[i]==false代表還沒被吃掉
            if (IsStorm3[i] == false)
            {
                if (Pos3[i].X == 9999)
                {
                    Pos3[i] = _pos;
                    Ro3[i] = -(Cir.c3600.ro[(Int32)RoTimes3]
                            + Cir.c0360.ro[90]);
                    intRo3[i] = (Int32)RoTimes3;
                }
                Pos3[i].X += Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                Pos3[i].Y += Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;

                Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);

                Game1.coll._04x04_ForBraver(Pos3[i]);
            }
        }

    }
}
