/*
 * Holds two variants of one attack: a large purple bullet makes one pass around a circle of radius
 * 170 about the screen centre and then stops, while eight BltType5_Sub1 objects are drawn at its
 * position with angles 450 apart. BltType5_3_R starts fRo at 0 and counts up, and BltType5_3_L
 * starts at 3599 and counts down, so they walk the circle table in opposite directions. Init has
 * to be called before Draw to set the 9999 sentinels and reset the subs, and each later Draw call
 * advances one step.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5
{
    // 顺时针 
    public class BltType5_3_R
    {
        /// <summary>
        /// Centre is resolved on the first Draw, not in Init, so it follows AldeRen.Res.ScrCenter at
        /// the time the attack starts. X == 9999 marks it unset.
        /// </summary>
        Vector2 centerPos;
        /// <summary>
        /// Only values 0 and 1 occur here: in phase 0 the bullet moves, and in phase 1 fRo is fixed
        /// and the bullet is hidden.
        /// </summary>
        int stepFlag;          // 0:出现增大期 1:视野外 2:
        /// <summary>
        /// Index into AldeRen.Cir.c3600.cir, which takes 0 to 3599 as one full turn. It is truncated
        /// to int before indexing.
        /// </summary>
        float fRo;
        /// <summary>
        /// Captured once, on the first Draw after Init, as the bullet's position at that moment; X
        /// == 9999 means it is not yet recorded.
        /// </summary>
        public Vector2 StartPos;
        /// <summary>
        /// The per-frame angle step is Cfg.ItvPlus / AldeRen.Res.W * 800. For example, ItvPlus 16
        /// with W 1280 gives 10 units, so one turn takes 360 frames.
        /// </summary>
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

        public BltType5_3_R() { }

        public void Init()
        {
            centerPos = new Vector2(9999, 9999);
            // Starting at 0 and counting up gives one pass over the whole table before the clamp
            // at 3599 ends the phase.
            fRo = 0;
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
                    fRo += Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    // Clamping to 3599 rather than wrapping keeps (int)fRo inside the table and
                    // ends the motion after one turn; no case handles phase 1, so fRo stays at
                    // 3599 from then on.
                    if (fRo > 3599)
                    {
                        fRo = 3599;
                        stepFlag = 1;
                    }
                    break;
            }

            // In phase 1 the bullet is neither drawn nor passed to Game1.coll, and v2Temp keeps
            // the position from the last moving frame.
            if (stepFlag != 1)
            {
                v2Temp = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
                Game1.Ctt.c.drawpicModel2(Game1.sbBltA, v2Temp, Game1.Ctt.cShot.Pic_BltBigPurple, 1f);
                Game1.coll._04x04_ForBraver(v2Temp);            // 核心
            }

            // Every sub gets the shared position and an angle offset by a multiple of 450, an
            // eighth of the 3600-step turn, so their angles stay evenly spaced from the bullet's
            // angle.
            m1.Draw(v2Temp, (int)fRo, _isHp0);
            m2.Draw(v2Temp, (int)fRo + 450, _isHp0);
            m3.Draw(v2Temp, (int)fRo + 450 + 450, _isHp0);
            m4.Draw(v2Temp, (int)fRo + 450 + 450 + 450, _isHp0);
            m5.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450, _isHp0);
            m6.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450, _isHp0);
            m7.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);
            m8.Draw(v2Temp, (int)fRo + 450 + 450 + 450 + 450 + 450 + 450 + 450, _isHp0);

            // stepFlag never reaches 2 in this class, so only the 9999 sentinel keeps StartPos
            // from being overwritten.
            if (stepFlag != 2)
                if (StartPos.X == 9999)
                    StartPos = centerPos + AldeRen.Cir.c3600.cir[(int)fRo] * radiusPrm;
        }
    }


    // 逆时针
    public class BltType5_3_L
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
        public BltType5_3_L() { }

        public void Init()
        {
            centerPos = new Vector2(9999, 9999);
            // Mirrors BltType5_3_R: the pass starts at the top of the table and runs down to 0.
            fRo = 3599;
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

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (centerPos.X == 9999) centerPos = AldeRen.Res.ScrCenter;
            switch (stepFlag)
            {
                case 0:
                    fRo -= Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    // Going below 0 clamps fRo to 0 and enters phase 1, which keeps the index
                    // non-negative and freezes the angle.
                    if (fRo < 0)
                    {
                        fRo = 0;
                        stepFlag = 1;
                    }
                    break;
            }

            if (stepFlag != 1)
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
