/*
 * Fires two expanding rings from the enemy: 32 red bullets on the first Draw, and later 64 faster
 * purple bullets once fTimes passes 1. Positions use X == 9999 as the not-yet-spawned sentinel,
 * which Init sets. A bullet whose IsStorm flag is set is neither moved, drawn nor checked.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType9
{
    public class BltType9_1
    {
        /// <summary>
        /// Grows by ItvPlus / Res.W * 10 per frame, only while HP is not zero; it gates the second
        /// ring.
        /// </summary>
        float fTimes;
        const float fTimes_Lmt = 1;
        public bool IsOver;

        //=

        const float itv = 0.08f;

        const float spd1 = 255;
        const float spd2 = 340;

        const int c1 = 32;
        public Vector2[] P1 = new Vector2[32];
        public bool[] IsStorm1;

        const int c2 = 64;
        public Vector2[] P2 = new Vector2[64];
        public bool[] IsStorm2;

        //=

        bool[] isPlaySE = new bool[32];

        bool isPlaySE2;

        //=

        public void Init()
        {
            IsOver = false;
            fTimes = 0;
            IsStorm1 = new bool[c1];
            for (int i = 0; i < c1; i++) P1[i] = new Vector2(9999, 9999);
            IsStorm2 = new bool[c2];
            for (int i = 0; i < c2; i++) P2[i] = new Vector2(9999, 9999);
            isPlaySE = new bool[c1];
            isPlaySE2 = false;
        }

        //=

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            // After HP reaches zero, the red ring keeps flying but fTimes stops, so the purple
            // ring appears only if it was already released.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;

            //=

            if (P1[0].X == 9999)
            {
                // All 32 bullets start at the enemy's current position; isPlaySE2 makes the shot
                // sound play once per Init.
                for (int i = 0; i < c1; i++) P1[i] = _enyPos;
                if (!isPlaySE2)
                {
                    isPlaySE2 = true;
                    Game1.SE.PlaySE_EnyShot1(0.5f);
                }
            }
            for (int i = 0; i < c1; i++)
            {
                if (!IsStorm1[i])
                {
                    // Bullet i travels along direction i of the 32-entry table at spd1 times
                    // ItvPlus, and is then drawn and checked against the player.
                    P1[i] += Cir.c0032.cir[i] * Cfg.ItvPlus * spd1;
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, P1[i], Game1.Ctt.cShot.Pic_BltBigRed, 0);
                    Game1.coll._04x04_ForBraver(P1[i]);
                }
            }


            //=
            if (fTimes > fTimes_Lmt)
            {
                // The purple ring spawns at the enemy's position on the first frame past the
                // limit, not where the red ring started.
                if (P2[0].X == 9999)
                {
                    for (int i = 0; i < c2; i++) P2[i] = _enyPos;
                }
                for (int i = 0; i < c2; i++)
                {
                    if (!IsStorm2[i])
                    {
                        P2[i] += Cir.c0064.cir[i] * Cfg.ItvPlus * spd2;
                        Game1.Ctt.c.drawpicModel(Game1.sbBltA, P2[i], Game1.Ctt.cShot.Pic_BltBigPurple, 0);
                        Game1.coll._04x04_ForBraver(P2[i]);
                    }
                }
            }
        }
    }
}
