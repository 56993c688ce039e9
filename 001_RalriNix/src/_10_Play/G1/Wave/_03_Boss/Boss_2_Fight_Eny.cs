/*
 * Releases a timed series of 80 enemy waves during the boss fight, alternating 40 of type W001
 * with 40 of W002. A delay counter grows only while the boss's first part has HP. Each wave starts
 * once the counter passes a 0.5 lead-in plus a difficulty interval times its place in the series,
 * and from then on it is drawn every frame.
 */
using System.Collections.Generic;


namespace RalriNix
{
    namespace _10_Play.G1.Wave._03_Boss
    {
        public class Boss_2_Fight_Eny
        {
            /// <summary>
            /// The gap between successive waves, chosen per difficulty; a larger value spreads the
            /// series out.
            /// </summary>
            private const float itv_N = 4.5f; //時間差 N
            private const float itv_H = 4.6f; //時間差 H
            private const float itv_L = 4.7f; //時間差 L

            private int tmp1;
            private float fTimeDelay = 0f;
            private const float fTimeDelayLmt = 0.5f;
            private const int count = 40;



            private List<_10_Play.G1.Wave.Wave_1N._3BossEny1.W001> list1 = new List<_10_Play.G1.Wave.Wave_1N._3BossEny1.W001>();
            private List<_10_Play.G1.Wave.Wave_1N._3BossEny1.W002> list2 = new List<_10_Play.G1.Wave.Wave_1N._3BossEny1.W002>();


            public Boss_2_Fight_Eny()
            {
                for (int i = 0; i < count; i++) { this.list1.Add(new _10_Play.G1.Wave.Wave_1N._3BossEny1.W001()); this.list2.Add(new _10_Play.G1.Wave.Wave_1N._3BossEny1.W002()); }
            }
            public void Init()
            {
                this.fTimeDelay = 0f;
                for (int i = 0; i < count; i++) { this.list1[i].Init(); this.list2[i].Init(); }
            }

            /// <summary>
            /// _1N and _3L start with a W001 wave and _2H with a W002 wave; any other value draws
            /// nothing.
            /// </summary>
            public void Draw(float _bossHp1)
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: this.Draw_1(_bossHp1, Boss_2_Fight_Eny.itv_N); break;
                    case AldeRen.EDifficulty._2H: this.Draw_2(_bossHp1, Boss_2_Fight_Eny.itv_H); break;
                    case AldeRen.EDifficulty._3L: this.Draw_1(_bossHp1, Boss_2_Fight_Eny.itv_L); break;
                }
            }







            private void Draw_1(float _bossHp1, float _itv)
            {
                tmp1 = 0;

                // Once p1's HP reaches zero the counter freezes, so no new waves start, and the
                // waves already started are drawn with true.
                if (_bossHp1 > 0) this.fTimeDelay += Cfg.ItvPlus;

                if (this.fTimeDelay < fTimeDelayLmt) return;

                for (int i = 0; i < count; i++)
                {
                    tmp1++;
                    // Wave k, counting from 1, starts once fTimeDelay exceeds 0.5 + _itv * k; on
                    // _1N that is 5.0 for list1[0], 9.5 for list2[0] and 14.0 for list1[1]. The
                    // first wave not yet due ends the call, since every later wave is due later
                    // still.
                    if (this.fTimeDelay > fTimeDelayLmt + _itv * tmp1) this.list1[i].Draw(_bossHp1 <= 0); else return;
                    tmp1++;
                    if (this.fTimeDelay > fTimeDelayLmt + _itv * tmp1) this.list2[i].Draw(_bossHp1 <= 0); else return;
                }
            }
            private void Draw_2(float _bossHp1, float _itv)
            {
                tmp1 = 0;

                if (_bossHp1 > 0) this.fTimeDelay += Cfg.ItvPlus;

                if (this.fTimeDelay < fTimeDelayLmt) return;

                for (int i = 0; i < count; i++)
                {
                    tmp1++;
                    // Same timing as Draw_1, but list2 takes the odd places and list1 the even
                    // ones.
                    if (this.fTimeDelay > fTimeDelayLmt + _itv * tmp1) this.list2[i].Draw(_bossHp1 <= 0); else return;
                    tmp1++;
                    if (this.fTimeDelay > fTimeDelayLmt + _itv * tmp1) this.list1[i].Draw(_bossHp1 <= 0); else return;
                }
            }

        }
    }
}
