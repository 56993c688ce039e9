/*
 * Defines two variants of a bullet that starts at table index 2700, travels one full turn around a
 * circle of radius 170 about the screen centre and stops back at 2700, with eight BltType5_Sub1
 * objects following it. BltType5_4_L counts fRo down and wraps from below 0 to 3599, while
 * BltType5_4_R counts up and wraps from above 3599 to 0. In both, phase 0 runs until the wrap and
 * phase 1 runs until fRo passes 2700 again. Phase 2 then holds fRo there, and the bullet is no
 * longer drawn or passed to Game1.coll. Init must be called before Draw.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5
{
    public class BltType5_4_L
    {
        Vector2 centerPos;
        int stepFlag;          // 0:出现增大期 1:视野外 2:
        float fRo;
        public Vector2 StartPos;
        float spdPrm = 800;
        Vector2 v2Temp = Vector2.Zero;
        int radiusPrm = 170;
        public BltType5_Sub1 m1 = new BltType5_Sub1();
        public BltType5_Sub1 m2 = new BltType5_Sub1();
        public BltType5_Sub1 m3 = new BltType5_Sub1();
        public BltType5_Sub1 m4 = new BltType5_Sub1();
        public BltType5_Sub1 m5 = new BltType5_Sub1();
        public BltType5_Sub1 m6 = new BltType5_Sub1();
        public BltType5_Sub1 m7 = new BltType5_Sub1();
        public BltType5_Sub1 m8 = new BltType5_Sub1();
        public BltType5_4_L() { }

        public void Init()
        {
            centerPos = new Vector2(9999, 9999);
            // 2700 is both the start and the end of the turn, so changing it here also means
            // changing the phase 1 limit in Draw.
            fRo = 2700;
            stepFlag = 0;
            StartPos = new Vector2(9999, 9999);
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
            m8.Init();
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            // ScrCenter is read only while X is still 9999, so later changes to ScrCenter do not
            // move the circle.
            if (centerPos.X == 9999) centerPos = AldeRen.Res.ScrCenter;
            switch (stepFlag)
            {
                case 0:
                    fRo -= Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    if (fRo < 0)
                    {
                        // Wrapping to exactly 3599 drops the overshoot below 0, so the turn is
                        // slightly longer than 3600 units, and the index stays inside the table.
                        fRo = 3599;
                        stepFlag = 1;
                    }

                    break;
                case 1:
                    fRo -= Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    // Reaching 2700 from above closes the turn, and clamping sets the final angle
                    // exactly to the start angle for the subs.
                    if (fRo < 2700)
                    {
                        fRo = 2700;
                        stepFlag = 2;
                    }
                    break;
            }

            // This block is skipped once phase 2 begins, so v2Temp keeps the last moving position
            // and the subs stay drawn there.
            if (stepFlag != 2)
            {
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);            // 核心
            }

            // Offsets of 450 split the 3600-step turn into eight equal parts.
            m1.Draw(v2Temp, (int)fRo, _isHp0);
            m2.Draw(v2Temp, (int)fRo + 450, _isHp0);
            m3.Draw(v2Temp, (int)fRo + 450 + 450, _isHp0);
            m4.Draw(v2Temp, (int)fRo + 450 + 450 + 450, _isHp0);
            m5.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450, _isHp0);
            m6.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450, _isHp0);
            m7.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            m8.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);

            // StartPos is taken on the first Draw, after the first step has already moved fRo away
            // from 2700.
            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
        }
    }




    public class BltType5_4_R
    {
        Vector2 centerPos;
        int stepFlag;          // 0:出现增大期 1:视野外 2:
        float fRo;
        public Vector2 StartPos;
        float spdPrm = 800;
        Vector2 v2Temp = Vector2.Zero;
        int radiusPrm = 170;
        public BltType5_Sub1 m1 = new BltType5_Sub1();
        public BltType5_Sub1 m2 = new BltType5_Sub1();
        public BltType5_Sub1 m3 = new BltType5_Sub1();
        public BltType5_Sub1 m4 = new BltType5_Sub1();
        public BltType5_Sub1 m5 = new BltType5_Sub1();
        public BltType5_Sub1 m6 = new BltType5_Sub1();
        public BltType5_Sub1 m7 = new BltType5_Sub1();
        public BltType5_Sub1 m8 = new BltType5_Sub1();
        public BltType5_4_R() { }

        public void Init()
        {
            centerPos = new Vector2(9999, 9999);
            // Same start as BltType5_4_L; only the direction of travel differs.
            fRo = 2700;
            stepFlag = 0;
            StartPos = new Vector2(9999, 9999);
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
            m8.Init();
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (centerPos.X == 9999) centerPos = AldeRen.Res.ScrCenter;
            switch (stepFlag)
            {
                case 0:
                    // With a step of 10, fRo climbs from 2700 past 3599 in about 90 calls, then
                    // wraps to 0 and needs about 270 more calls to pass 2700.
                    fRo += Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    if (fRo > 3599)
                    {
                        fRo = 0;
                        stepFlag = 1;
                    }
                    break;
                case 1:
                    fRo += Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    // Clamping at 2700 ends the turn where it began and leaves phase 2 as a fixed
                    // end state.
                    if (fRo > 2700)
                    {
                        fRo = 2700;
                        stepFlag = 2;
                    }
                    break;
            }

            if (stepFlag != 2)
            {
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);            // 核心
            }

            m1.Draw(v2Temp, (int)fRo, _isHp0);
            m2.Draw(v2Temp, (int)fRo + 450, _isHp0);
            m3.Draw(v2Temp, (int)fRo + 450 + 450, _isHp0);
            m4.Draw(v2Temp, (int)fRo + 450 + 450 + 450, _isHp0);
            m5.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450, _isHp0);
            m6.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450, _isHp0);
            m7.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            m8.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);

            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
        }
    }
}
