/*
 * Moves one large purple bullet once around a circle of radius 170 about the screen centre, and
 * eight BltType5_Sub1 objects follow its position. Init must run before the first Draw, because it
 * sets the 9999 sentinels and the start angle 1800, and resets the eight subs. Each Draw call
 * advances fRo, a 0 to 3599 index into AldeRen.Cir.c3600.cir, through two phases. While the bullet
 * moves, Draw draws it and passes its position to Game1.coll, then hands that position and an
 * angle to every sub.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5
{
    // 志愿旋转球1 从上 向右
    public class BltType5_1_R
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
        public BltType5_1_R() { }

        public void Init()
        {
            // X == 9999 marks the centre as unset, and the first Draw replaces it with
            // AldeRen.Res.ScrCenter.
            centerPos = new Vector2(9999, 9999);
            fRo = 1800;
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
                    // Phase 0 lowers fRo from 1800 towards 0, and dropping below 0 wraps it to
                    // 3599 so the table index never goes negative; with a step of 10 this takes
                    // about 180 calls.
                    fRo -= Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    if (fRo < 0)
                    {
                        fRo = 3599;
                        stepFlag = 1;
                    }
                    break;
                case 1:
                    fRo -= Cfg.ItvPlus / AldeRen.Res.W * spdPrm;
                    // Phase 1 runs from 3599 down to 1800 and clamps there, so the two phases
                    // together make one turn back to the start angle.
                    if (fRo < 1800)
                    {
                        fRo = 1800;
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

            // Offsets grow by 450, an eighth of 3600, so the subs get evenly spread angles; once
            // stepFlag is 2, v2Temp is no longer updated and they keep the last moving position.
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
