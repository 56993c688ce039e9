/*
 * Drives a boss fight. On each frame it draws the boss, updates the break-fire effect and the HP
 * color control from the boss's current HP, and draws the companion enemy group. Once the relevant
 * HP has stayed at or below zero for more than fDelayLmt of accumulated elapsed time, it ends the
 * fight. HP is read through bossCtrl's nested eny1 on every access. Init must run before Draw
 * because fireCtrl and cCtrl are only created there.
 */
using RalriNix._043_FA;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G2.Wave._03_Boss1
{
    public class Boss1
    {
        public bool IsOver = false;
        private float fDelay = 0f;
        /// <summary>
        /// fDelay is compared against this limit after adding MovTimeHlp.TElps on each frame with
        /// zero HP.
        /// </summary>
        private const float fDelayLmt = 2.7f;



        public _06_Eny._4Boss.G2.B1.EN bossCtrl = new _06_Eny._4Boss.G2.B1.EN(0f, 0f);

        private BossBreakFire fireCtrl;

        private Boss1_Eny2 eny2 = new Boss1_Eny2();
        private HPColorCtrl cCtrl;


        public Boss1()
        {

        }

        public void Init()
        {
            IsOver = false;
            fDelay = 0f;

            bossCtrl.Init(0, Vector2.Zero);

            // The thresholds are 60, 50, 30 and 20 percent of max HP; for example, 1000 gives 600,
            // 500, 300 and 200. They are computed after bossCtrl.Init, so they use the HP it set.
            fireCtrl = new BossBreakFire(bossHpMax * 0.6f, bossHpMax * 0.5f, bossHpMax * 0.3f, bossHpMax * 0.2f);
            fireCtrl.Init();

            // These thresholds are taken from current HP at Init time, not from max HP.
            cCtrl = new HPColorCtrl(bossHp * 0.6f, bossHp * 0.5f, bossHp * 0.3f, bossHp * 0.2f);
            cCtrl.Init();

            eny2.Init();
            
        }

        public void Draw()
        {
            if (IsOver) return;

            bossCtrl.Draw(bossHp.ToString());
            fireCtrl.Draw(bossHp, bossCtrl.ctrl1.init.p1.RealPos);
            cCtrl.Update(bossHp);
            eny2.Draw(bossHp);
            Draw_IsOverChk();
            // This runs on every frame where HP is at or below zero, until the delay sets IsOver
            // and the early return stops it.
            if (bossHp <= 0) Game1.score.AddBossDown_G2B1(Cfg.BossScoreHit);
        }


        private void Draw_IsOverChk()
        {
            // The eny2 HP check applies only when eny1 is null.
            if (bossCtrl.ctrl1.init.p1.eny1 != null)
            {
                if (bossHp <= 0)
                {
                    fDelay += MovTimeHlp.TElps;
                    if (fDelay > fDelayLmt) SetIsOver();
                }
            }
            else if (bossCtrl.ctrl1.init.p1.eny2 != null)
            {
                if (bossCtrl.ctrl1.init.p1.eny2.HP <= 0)
                {
                    fDelay += MovTimeHlp.TElps;
                    if (fDelay > fDelayLmt) SetIsOver();
                }
            }
        }

        private void SetIsOver()
        {
            IsOver = true;
        }

        private float bossHp
        {
            get { return bossCtrl.ctrl1.init.p1.eny1.HP; }
        }

        private float bossHpMax
        {
            get { return bossCtrl.ctrl1.init.p1.eny1.HPMax; }
        }


    }
}
