/*
 * Runs one boss bullet pattern each frame by wrapping a bullet object of the same name from the
 * Blt namespace, and picks what to do from the enemy's HP-zero flag. When HP is zero, the first
 * call gathers nearby bullet points into storm.StormPos, a list that breakFA also reads. Later
 * calls draw the storm and breakFA until a timer in seconds reaches its limit, and a second timer
 * limits how long the bullets themselves keep drawing. While HP is not zero, the pattern ends once
 * AldeRen.IsOutScr.Chk500 reports true for the last PL point of module p1_340. The same gathering
 * routine also fills storm.BombPos from points near the player when a defense field begins.
 */
using RalriNix._06_Eny._4Boss.G2.B1.Blt;
using AldeRen;
using Microsoft.Xna.Framework;
using System;


namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
    //--ay4-36 おぐおぐBeam
    public class NewBlt4_36 : BltBase, IBlt
    {
        /// <summary>
        /// The bullet pattern this controller drives. Its modules p1_0…p1_350 and p2_5…p2_355 each
        /// hold the P, PL and PR point arrays and their IsStorm flags, which the storm routines
        /// below read and write.
        /// </summary>
        RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_36 blt1;

        //---------------------------
        public NewBlt4_36()
        {           
            // Created once in the constructor and then reused, so Init only re-initialises it and
            // never replaces it; the null checks further down never fail after construction.
            blt1 = new RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_36();
        }
        //---------------------------
        public void Init()
        {
            // Base state goes first and the pattern second. Init must run before the first Draw,
            // because Draw reads blt1's module arrays and the BltBase counters and flags.
            BaseInit();

            // Sets up the pattern's modules and point arrays, which Draw_Blt, Draw_Hp0_StormColl
            // and Draw_NoHp0_IsLastOutScreen read.
            blt1.Init();
        }
        //---------------------------
        //firstにシリンダーでブルー膜を出し切る即where1
        //lastにストームビーム2球出すがそれの半分の大きさの黄色膜ブレイクする2つありでwhere2 それぞれのストームビームは少しラグがある
        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            // Once IsOver is set, every later call returns here, so nothing is drawn, gathered or
            // counted. This class sets IsOver to true and never clears it.
            if (IsOver) return;


            //---------------------------
            if (_isHp0)
            {
                //スタート時にYブレーク旗発射する1回だけ
                if (!storm.IsLoadPos)
                { 
                    // Runs only on the first HP-zero frame. It walks every module of blt1 and
                    // appends each point within Game1.Storm_Big2 of the enemy that is not yet
                    // flagged to storm.StormPos. The storm itself is not drawn on this frame.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    // Assigns the list reference, not a copy. breakFA.ListPos and storm.StormPos
                    // are then the same List object, so anything added to one is seen through the
                    // other.
                    breakFA.ListPos = storm.StormPos;
                    // Setting this flag makes the gathering above a one-time step. From the next
                    // HP-zero frame on, control goes to the else branch and draws the storm
                    // instead.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // The storm and breakFA draw only while the storm timer is below its limit.
                    // They stop on the frame the counter reaches the limit, and that same frame
                    // also sets IsOver below.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        // storm draws before breakFA on each frame. Both draw from the points
                        // gathered on the first HP-zero frame.
                        storm.Draw();
                        // Drawn from the same point list as the storm, because of the shared
                        // reference set when the points were gathered.
                        breakFA.Draw();
                    }
                }
                //---------------------------
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // Adds the elapsed seconds for this frame. The counter can overshoot its limit
                    // by up to one frame: with a limit of 2 and a counter at 1.99, a step of 0.016
                    // leaves it at 2.006. It then stops growing and ends the pattern at the bottom
                    // of Draw.
                    isHp0_BltDeadCount += MovTimeHlp.TElps;//sec                    
                }

                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    // Counts on every HP-zero frame, including the first frame that only gathers
                    // points, so the storm draws for one frame less than the timer allows.
                    isHp0_StormDeadCount += MovTimeHlp.TElps;//sec                    
                }
            }
            else
            {
                // Without HP zero, neither counter advances, so the only way this branch can end
                // the pattern is the end check inside this call.
                Draw_NoHp0_IsLastOutScreen();//Bltという弾もtrue確定でストームはいらない
            }


            //-----------------------
            //ディフェンスバリア(ビームバリア)
            if(MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small,storm.BombPos);

            //-----------------------
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);



            //-----------------------
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            // Together with the check above, whichever of the two HP-zero timers reaches its limit
            // first ends the pattern. The barrier gathering and Draw_Blt have already run on this
            // frame, so the final frame still draws the bullets if their timer was below its
            // limit.
            if(isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)IsOver = true;
        }
        //0~360ライン
        //---------------------------
        void Draw_Blt(Vector2 _pos, Boolean _isHp0)
        {
           // Passes the enemy position and HP flag straight through; how the bullets move and draw
           // is left to blt1.
           blt1.Draw(_pos, _isHp0);
        }

        //---------------------------
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
           

            //---------------------------
            if (blt1 != null)
            {
                //とりあえず1番目のモジュールを20分割してるのでそれで制御する
                for (int i = 0; i < blt1.c1; i++)
                {
                    // For each index i below blt1.c1, the points of module p1_0 at i decide
                    // whether all 36 p1 modules are tested at that index; the p2 P pass is decided
                    // by p2_5 instead. A point whose X is 9999f is skipped. Each call appends
                    // points within _dist of _pos to _listP and flags them, and a flagged point is
                    // never added twice.
                    if (blt1.p1_0.P[i].X != 9999f)
                    {
                        // Tests the P point at index i in each p1 module, 0 through 350 in steps
                        // of 10, for 36 calls in all. Each call checks its own 9999f value and
                        // IsStorm flag, so one module can be skipped while its neighbours are
                        // added.
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_0, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_10, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_20, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_30, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_40, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_50, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_60, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_70, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_80, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_90, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_100, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_110, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_120, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_130, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_140, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_150, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_160, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_170, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_180, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_190, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_200, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_210, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_220, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_230, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_240, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_250, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_260, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_270, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_280, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_290, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_300, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_310, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_320, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_330, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_340, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p1_350, i, _pos, _dist, ref _listP);

                    }

                    // The same pass as above for the PL arrays, gated on p1_0.PL[i] rather than on
                    // the P entry.
                    if (blt1.p1_0.PL[i].X != 9999f)
                    {
                        // Each PL point within _dist of _pos that is not yet flagged is appended
                        // and then marked in IsStorm_PL.
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_0, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_10, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_20, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_30, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_40, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_50, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_60, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_70, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_80, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_90, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_100, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_110, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_120, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_130, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_140, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_150, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_160, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_170, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_180, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_190, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_200, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_210, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_220, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_230, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_240, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_250, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_260, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_270, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_280, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_290, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_300, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_310, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_320, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_330, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_340, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p1_350, i, _pos, _dist, ref _listP);

                    }

                    // The same pass for the PR arrays, gated on p1_0.PR[i].
                    if (blt1.p1_0.PR[i].X != 9999f)
                    {
                        // Each PR point within _dist of _pos that is not yet flagged is appended
                        // and then marked in IsStorm_PR.
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_0, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_10, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_20, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_30, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_40, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_50, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_60, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_70, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_80, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_90, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_100, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_110, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_120, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_130, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_140, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_150, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_160, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_170, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_180, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_190, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_200, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_210, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_220, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_230, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_240, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_250, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_260, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_270, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_280, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_290, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_300, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_310, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_320, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_330, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_340, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p1_350, i, _pos, _dist, ref _listP);

                    }
                    //-------------------------
                    if (blt1.p2_5.P[i].X != 9999f)
                    {
                        // The second ring of modules, p2_5 through p2_355 in steps of 10 (36
                        // modules), gated on p2_5's P entry. Across both rings, one index i can
                        // add up to 72 × 3 = 216 points.
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_5, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_15, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_25, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_35, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_45, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_55, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_65, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_75, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_85, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_95, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_105, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_115, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_125, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_135, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_145, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_155, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_165, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_175, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_185, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_195, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_205, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_215, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_225, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_235, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_245, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_255, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_265, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_275, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_285, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_295, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_305, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_315, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_325, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_335, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_345, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_P(ref blt1.p2_355, i, _pos, _dist, ref _listP);

                    }

                    // This PL pass over the p2 modules is gated on p1_0.PL[i], the same entry that
                    // gates the p1 PL pass above.
                    if (blt1.p1_0.PL[i].X != 9999f)
                    {
                        // Appends each p2 PL point within _dist of _pos that is not yet flagged,
                        // then marks it in that module's IsStorm_PL.
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_5, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_15, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_25, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_35, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_45, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_55, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_65, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_75, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_85, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_95, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_105, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_115, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_125, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_135, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_145, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_155, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_165, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_175, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_185, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_195, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_205, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_215, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_225, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_235, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_245, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_255, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_265, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_275, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_285, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_295, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_305, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_315, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_325, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_335, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_345, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PL(ref blt1.p2_355, i, _pos, _dist, ref _listP);

                    }

                    // This PR pass over the p2 modules is gated on p1_0.PR[i], the same entry that
                    // gates the p1 PR pass above.
                    if (blt1.p1_0.PR[i].X != 9999f)
                    {
                        // Appends each p2 PR point within _dist of _pos that is not yet flagged,
                        // then marks it in that module's IsStorm_PR.
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_5, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_15, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_25, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_35, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_45, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_55, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_65, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_75, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_85, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_95, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_105, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_115, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_125, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_135, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_145, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_155, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_165, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_175, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_185, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_195, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_205, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_215, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_225, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_235, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_245, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_255, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_265, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_275, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_285, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_295, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_305, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_315, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_325, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_335, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_345, i, _pos, _dist, ref _listP);
                        Draw_Hp0_StormColl_Sub_PR(ref blt1.p2_355, i, _pos, _dist, ref _listP);

                    }

                }//for i 
            }//if (blt1 != null)
        }
        //---------------------------
        void Draw_Hp0_StormColl_Sub_P(ref RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_36.Module _m, int _i, Vector2 _pos, float _dist, ref System.Collections.Generic.List<Vector2> _listP)
        {
            // Tests one P point against the circle or box that IsInStorm defines around _pos. _m
            // is passed by ref to the caller's field, so setting the flag below writes to blt1's
            // own module. The 9999f value marks a slot that is skipped outright.
            if (_m.P[_i].X != 9999f)
            {
                // distX and distY are BltBase fields, overwritten on each call, and hold absolute
                // offsets. For a point at (100, 50) and _pos at (130, 90) they become 30 and 40,
                // and IsInStorm compares these with _dist.
                distX = Math.Abs(_m.P[_i].X - _pos.X);
                distY = Math.Abs(_m.P[_i].Y - _pos.Y);
                // The flag is tested before the range check, so a point that is already flagged is
                // not measured again; IsInStorm is called only for unflagged points.
                if (!_m.IsStorm_P[_i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // The list is appended to, never cleared here. A point already flagged is
                    // skipped by the test above, so it is added only once.
                    _listP.Add(_m.P[_i]);
                    // Marking the point here is what keeps a later call, such as the bomb barrier
                    // gathering on another frame, from adding it again. The IsStorm_P flags are
                    // shared by the StormPos and BombPos gatherings, so a point caught by one is
                    // never added to the other.
                    _m.IsStorm_P[_i] = true;
                }
            }
        }
        //---------------------------
        void Draw_Hp0_StormColl_Sub_PL(ref RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_36.Module _m, int _i, Vector2 _pos, float _dist, ref System.Collections.Generic.List<Vector2> _listP)
        {
            // Same test as the P version, applied to the PL array at index _i of the module.
            if (_m.PL[_i].X != 9999f)
            {   
                // Absolute X and Y offsets from _pos, written into the shared distX and distY
                // fields.
                distX = Math.Abs(_m.PL[_i].X - _pos.X);
                distY = Math.Abs(_m.PL[_i].Y - _pos.Y);
                // Skips points already flagged by either gathering, then checks the offsets
                // against _dist.
                if (!_m.IsStorm_PL[_i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // Appends the PL point's current position. The list keeps this position, so
                    // later movement of the bullet does not change the stored entry.
                    _listP.Add(_m.PL[_i]);
                    // Flags the point so it is added at most once across all later calls.
                    _m.IsStorm_PL[_i] = true;
                }
            }
        }
        //---------------------------
        void Draw_Hp0_StormColl_Sub_PR(ref RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt4_36.Module _m, int _i, Vector2 _pos, float _dist, ref System.Collections.Generic.List<Vector2> _listP)
        {
            // Same test as the P version, applied to the PR array at index _i of the module.
            if (_m.PR[_i].X != 9999f)
            {
                // Absolute X and Y offsets from _pos, written into the shared distX and distY
                // fields.
                distX = Math.Abs(_m.PR[_i].X - _pos.X);
                distY = Math.Abs(_m.PR[_i].Y - _pos.Y);
                // Skips points already flagged by either gathering, then checks the offsets
                // against _dist.
                if (!_m.IsStorm_PR[_i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // Appends the PR point's current position to whichever list the caller passed:
                    // storm.StormPos or storm.BombPos.
                    _listP.Add(_m.PR[_i]);
                    // Flags the point so it is added at most once across all later calls.
                    _m.IsStorm_PR[_i] = true;
                }
            }
        }

        //-----------------
        //シリンダー&&ビーム
        static Vector2 adj = new Vector2(0, 40) * Res.V2;
        //-----------------
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Checked every non-HP-zero frame; it is the only thing that ends the pattern while
            // the enemy still has HP.
            if (blt1 != null)
            {
                // The guard tests p1_0, while the point read below comes from p1_340.
                if (blt1.p1_0 != null)
                {
                    // Takes the final entry of p1_340's PL array, so the array must have at least
                    // one element, or the index becomes -1. V2Temp is a shared BltBase field,
                    // overwritten here on each call.
                    V2Temp = blt1.p1_340.PL[blt1.p1_340.PL.Length - 1];

                    // A 9999f X means that point is skipped, so the pattern keeps running while
                    // that slot holds it.
                    if (V2Temp.X != 9999f)
                    {
                        // When Chk500 reports true for this one point, IsOver is set and every
                        // later Draw returns at once. No other point or module is checked.
                        if (AldeRen.IsOutScr.Chk500(V2Temp)) IsOver = true;
                    }
                }
            }
        }
    }
}
