/*
 * Runs one boss encounter each frame. It moves and HP-checks the first enemy body along its path,
 * and once that body reaches path point 29 it places a second body at the first one's position and
 * updates that body instead. While the inherited BaseDraw allows, it then steps through four
 * groups of bullet controllers. Each group starts on the first frame stepChk finds the first enemy
 * inside that group's window of path points. After that, the group is drawn every frame at the
 * first enemy's RealPos with its IsHp0 flag. All per-encounter state lives in the init object,
 * which Init fills through InitPrm after the shared BaseInit.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl
{
    public class Ctrl : CtrlBase
    {

        //-------------------------

        const float bltGrpLmt = 1.55f;

        // 以下から、グループ別の特別対応

        float prm1 = 10f;
        //-------------------------





        //-------------------------
        public Init init = new Init();

        //-------------------------

        public Ctrl() { }

        //-------------------------

        public void Init
            (
                float _hp,
                AldeRen.EBrkType _brk,
                Vector2 _spd,
                Vector2 _amend
            )
        {
            // 共通初期化
            BaseInit();
            // 個別初期化
            init.InitPrm(_hp, _brk, _spd, _amend);
        }
        //---

        public void Draw()
        {
            // Elapsed time advances only while the first enemy still has HP and is not over. While
            // IsHp0 is true, the timer stays where it was.
            if (init.enyP1.IsHp0) { }
            else if (!init.enyP1.IsOver)
            {
                init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            }

            // The enemies are handled before the bullet groups, so the groups read RealPos and
            // IsHp0 after this frame's enemy update.
            Draw_Eny();

            // 共通描写
            if (BaseDraw())
            {
                // Groups run in the fixed order 1 to 4, and only on frames where BaseDraw returns
                // true. On other frames no group checks its window or draws.
                Draw_Blt1();
                Draw_Blt2();
                Draw_Blt3();
                Draw_Blt4();
            }
        }
        //--------

        void Draw_Eny()
        {
            // enyP1 is updated and HP-checked only until its Path1 reaches point 29. After that it
            // is no longer updated here, yet every bullet group still uses its RealPos and IsHp0.
            if (!init.enyP1.Path1.IsReach[29])
            {
                init.enyP1.Update();
                init.enyP1.Draw_HPCheck(init.eBrkType);
            }
            else 
            {
                // While the first path point's BgPos.X still holds 9999, the second body has not
                // been placed. The frame that places it at enyP1.RealPos does not update it, so
                // enyP2 starts moving on the next frame.
                if (init.enyP2.Path1.Ptp[0].BgPos.X == 9999)
                {
                    init.enyP2.Path1.Ptp[0].BgPos = init.enyP1.RealPos;
                    init.enyP2.Path1.Ptp[0].RealPos = init.enyP1.RealPos;
                }
                else
                {
                    init.enyP2.Update();
                    init.enyP2.Draw_HPCheck(init.eBrkType);
                    if (init.enyP2.IsOver)
                    {
                        if (init.ottEnyP2IsOver.Update(Cfg.ItvPlus))
                        {

                        }
                    }
                }
            }
        }
        //--------

        void Draw_Blt1()
        {
            // Each group's flag starts false, and until stepChk returns true the group only checks
            // its window. Nothing here clears the flag again, so once started the group keeps
            // drawing every frame, even after the enemy leaves the window.
            if (!init.g1_1_Is)
                init.g1_1_Is = stepChk(init.g1_1_N);
            else
                init.g1_1.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);

            if (!init.g1_2_Is)
                init.g1_2_Is = stepChk(init.g1_2_N);
            else
                init.g1_2.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);

            if (!init.g1_3_Is) 
                init.g1_3_Is = stepChk(init.g1_3_N);
            else 
            {
                // g1_3 drives two controllers under one shared flag, so both start on the same
                // frame.
                init.g1_3_1.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
                init.g1_3_2.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
            }

            if (!init.g1_4_Is)
                init.g1_4_Is = stepChk(init.g1_4_N);
            else
                init.g1_4.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);

            if (!init.g1_5_Is) 
                init.g1_5_Is = stepChk(init.g1_5_N);
            else 
                init.g1_5.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);

            // Ｇ１－５が弾数満たしたあとでＧ１－６発動
            if (init.g1_5.blt1.fTimes > prm1) 
                init.g1_6.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g1_7_Is) 
                init.g1_7_Is = stepChk(init.g1_7_N);
            else
                init.g1_7.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);

            if (!init.g1_8_Is) 
                init.g1_8_Is = stepChk(init.g1_8_N);
            else 
                init.g1_8.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            // Like g1_6 after g1_5, g1_9 has no flag or window of its own. It is drawn on every
            // frame where g1_8's blt1.fTimes is greater than prm1 (10), so a value of exactly 10
            // does not start it.
            if (init.g1_8.blt1.fTimes > prm1) 
                init.g1_9.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
        }
        //--------

        void Draw_Blt2()
        {
            if (!init.g2_1_Is)
                init.g2_1_Is = stepChk(init.g2_1_N);
            else 
                init.g2_1.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g2_2_Is) 
                init.g2_2_Is = stepChk(init.g2_2_N);

            else
                init.g2_2.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g2_3_Is) 
                init.g2_3_Is = stepChk(init.g2_3_N);

            else 
                init.g2_3.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g2_4_Is) 
                init.g2_4_Is = stepChk(init.g2_4_N);

            else 
                init.g2_4.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
        }
        //--------

        void Draw_Blt3()
        {
            if (!init.g3_1_Is) 
                init.g3_1_Is = stepChk(init.g3_1_N);

            else 
                init.g3_1.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_2_Is) 
                init.g3_2_Is = stepChk(init.g3_2_N);

            else 
                init.g3_2.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_3_Is) 
                init.g3_3_Is = stepChk(init.g3_3_N);

            else 
                init.g3_3.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_4_Is) 
                init.g3_4_Is = stepChk(init.g3_4_N);

            else 
                init.g3_4.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_5_Is) 
                init.g3_5_Is = stepChk(init.g3_5_N);

            else 
                init.g3_5.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_6_Is) 
                init.g3_6_Is = stepChk(init.g3_6_N);

            else
                init.g3_6.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);


            if (!init.g3_7_Is) 
                init.g3_7_Is = stepChk(init.g3_7_N);

            else
                init.g3_7.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
        }
        //--------

        void Draw_Blt4()
        {
            // ラスト
            if (!init.g4_1_Is) 
                init.g4_1_Is = stepChk(init.g4_1_N);

            else 
                init.g4_1.Draw(init.enyP1.RealPos, init.enyP1.IsHp0);
        }
        //---

        bool stepChk(int[] _int)
        {
            // The window opens when the first listed point has been reached and neither of the
            // next two has. Example: with _int {2, 4, 5}, this returns true once IsReach[2] is
            // set, as long as IsReach[4] and IsReach[5] are both still false. Only the first three
            // entries are read, so every array passed in needs at least three.
            return
                init.enyP1.Path1.IsReach[_int[0]] &&
                !init.enyP1.Path1.IsReach[_int[1]] &&
                !init.enyP1.Path1.IsReach[_int[2]];
        }
    }
}
