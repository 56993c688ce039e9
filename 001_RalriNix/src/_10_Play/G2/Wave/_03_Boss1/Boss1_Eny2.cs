/*
 * Releases up to 120 Boss1_Eny_03 instances from three pools of 40, one after another, at an
 * interval that depends on difficulty. The shared timer fTimeDelay decides how many have been
 * released so far. Each released instance is drawn every frame with a flag telling whether the
 * boss's HP has reached zero. Init zeroes the timer and resets all 120.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{
    using System.Collections.Generic;//.List
    using _00_Hlp;
    using AldeRen;

    public class Boss1_Eny2
    {
        private const float itv_N = 6.2f;
        private const float itv_H = 7.4f;
        private const float itv_L = 7.5f;

        private int tmp1;
        private float fTimeDelay = 0;
        private const float fTimeDelayLmt = 0.5f;

        private const int count = 40;
        private List<Boss1_Eny_03> list1 = new List<Boss1_Eny_03>();
        private List<Boss1_Eny_03> list2 = new List<Boss1_Eny_03>();
        private List<Boss1_Eny_03> list3 = new List<Boss1_Eny_03>();

        #region ***

        public Boss1_Eny2()
        {
            for (int i = 0; i < count; i++)
            {
                list1.Add(new Boss1_Eny_03());
                list2.Add(new Boss1_Eny_03());
                list3.Add(new Boss1_Eny_03());
            }
        }

        public void Init()
        {
            fTimeDelay = 0;
            for (int i = 0; i < count; i++)
            {
                list1[i].Init();
                list2[i].Init();
                list3[i].Init();
            }
        }

        /// <summary>
        /// _1N and _3L share Draw_1's pool order but use different intervals; any other difficulty
        /// value draws nothing.
        /// </summary>
        public void Draw(float _bossHp1)
        {
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: Draw_1(_bossHp1, itv_N); break;
                case EDifficulty._2H: Draw_2(_bossHp1, itv_H); break;
                case EDifficulty._3L: Draw_1(_bossHp1, itv_L); break;
            }
        }
        private void Draw_1(float _bossHp1, float _itv)
        {
            tmp1 = 0;
            // The timer only advances while the boss's HP is above zero, so once it hits zero no
            // new instance is released.
            if (_bossHp1 > 0) fTimeDelay += Cfg.ItvPlus;
            if (fTimeDelay < fTimeDelayLmt) return;
                 for (int i = 0; i < count; i++)
                 {
                     // The k-th instance, counting list1, list2, list3 interleaved, starts once
                     // fTimeDelay exceeds 0.5 + interval * k. On _1N, list1[0] starts past 6.7 and
                     // list2[0] past 12.9. The first instance not yet due ends the loop.
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list1[i].Draw(_bossHp1 <= 0); else return;
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list2[i].Draw(_bossHp1 <= 0); else return;
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list3[i].Draw(_bossHp1 <= 0); else return;
                 }
        }

        private void Draw_2(float _bossHp1, float _itv)
        {
            tmp1 = 0;
            if (_bossHp1 > 0) fTimeDelay += Cfg.ItvPlus;
            if (fTimeDelay < fTimeDelayLmt) return;
                 for (int i = 0; i < count; i++)
                 {
                     // Same schedule as Draw_1, but the pools are taken in list3, list2, list1
                     // order.
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list3[i].Draw(_bossHp1 <= 0); else return;
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list2[i].Draw(_bossHp1 <= 0); else return;
                     tmp1++; if (fTimeDelay>fTimeDelayLmt + _itv * tmp1) list1[i].Draw(_bossHp1 <= 0); else return;
                 }
        }
        #endregion
    }
}
