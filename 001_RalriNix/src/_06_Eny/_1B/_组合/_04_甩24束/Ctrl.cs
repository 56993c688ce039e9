/*
 * Runs one enemy bullet pattern of 24 streams with 15 bullets each, updated and drawn once per
 * frame through Draw after Init has reset it. While the enemy is alive, the pattern ends when the
 * first bullet of stream 0 passes the Chk500 check. On the first frame at zero HP, every bullet
 * within Game1.Storm_Small of the enemy is turned into a storm position and one gem, after which
 * the storm and break effect draw while two elapsed-time counters run to their limits. Separately,
 * while the bomb defence field is active, the same routine sweeps bullets near the player into
 * storm.BombPos. The IsStorm flag on each bullet lets both sweeps share bullets without scoring
 * any of them twice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix;
using RalriNix._06_Eny;
using RalriNix._06_Eny._1B;
using RalriNix._06_Eny._1B._组合;
using RalriNix._06_Eny._1B._组合._02_;
using RalriNix._06_Eny._1B._组合._04_甩24束;

namespace RalriNix._06_Eny._1B._组合._04_甩24束
{
    /// <summary>
    /// Enemy bullet pattern made of 24 streams of 15 bullets each, spaced 30 apart (0 to 690).
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        /// <summary>
        /// Bullets per stream; Draw_Hp0_StormColl indexes each stream's hlp from 0 to count - 1, so
        /// every stream must hold at least this many.
        /// </summary>
        const int count = 15;
        /// <summary>
        /// Public constant of 0.2, above both values fSoundDelay takes here: 0.15 at construction
        /// and 0.025 after Init.
        /// </summary>
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// Starts at 0.15 when the object is built, but Init replaces it with 0.025, so an instance
        /// that has been through Init holds the smaller value.
        /// </summary>
        public float fSoundDelay = 0.15f;

        /// <summary>
        /// The first argument steps by 30 per stream, giving 24 evenly offset streams (24 × 30 =
        /// 720).
        /// </summary>
        RalriNix._06_Eny._1B._组合._02_.Blt blt0 = new RalriNix._06_Eny._1B._组合._02_.Blt(0, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt1 = new RalriNix._06_Eny._1B._组合._02_.Blt(30, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt2 = new RalriNix._06_Eny._1B._组合._02_.Blt(60, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt3 = new RalriNix._06_Eny._1B._组合._02_.Blt(90, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt4 = new RalriNix._06_Eny._1B._组合._02_.Blt(120, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt5 = new RalriNix._06_Eny._1B._组合._02_.Blt(150, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt6 = new RalriNix._06_Eny._1B._组合._02_.Blt(180, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt7 = new RalriNix._06_Eny._1B._组合._02_.Blt(210, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt8 = new RalriNix._06_Eny._1B._组合._02_.Blt(240, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt9 = new RalriNix._06_Eny._1B._组合._02_.Blt(270, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt10 = new RalriNix._06_Eny._1B._组合._02_.Blt(300, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt11 = new RalriNix._06_Eny._1B._组合._02_.Blt(330, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt12 = new RalriNix._06_Eny._1B._组合._02_.Blt(360, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt13 = new RalriNix._06_Eny._1B._组合._02_.Blt(390, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt14 = new RalriNix._06_Eny._1B._组合._02_.Blt(420, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt15 = new RalriNix._06_Eny._1B._组合._02_.Blt(450, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt16 = new RalriNix._06_Eny._1B._组合._02_.Blt(480, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt17 = new RalriNix._06_Eny._1B._组合._02_.Blt(510, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt18 = new RalriNix._06_Eny._1B._组合._02_.Blt(540, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt19 = new RalriNix._06_Eny._1B._组合._02_.Blt(570, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt20 = new RalriNix._06_Eny._1B._组合._02_.Blt(600, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt21 = new RalriNix._06_Eny._1B._组合._02_.Blt(630, count);
        RalriNix._06_Eny._1B._组合._02_.Blt blt22 = new RalriNix._06_Eny._1B._组合._02_.Blt(660, count);
        /// <summary>
        /// blt23 is the last of the 24 streams. Init, Draw and Draw_Hp0_StormColl each name every
        /// stream by hand rather than looping, so a new stream has to be added to all three or it
        /// will not be reset, drawn or collected.
        /// </summary>
        RalriNix._06_Eny._1B._组合._02_.Blt blt23 = new RalriNix._06_Eny._1B._组合._02_.Blt(690, count);

        /// <summary>
        /// All the streams come from field initializers, so the object is complete after
        /// construction. The values Init sets, such as the 0.025 sound delay and the stream resets,
        /// apply only once Init is called.
        /// </summary>
        public Ctrl()
        {

        }

        /// <summary>
        /// Call once before each use of the pattern: first the shared base state, then the sound
        /// delay, then the 24 streams in index order.
        /// </summary>
        public void Init()
        {
            base.BaseInit();

            // Overrides the field's 0.15 on every Init, so the wait during the stop phase starts
            // short each time.
            fSoundDelay = 0.025f; // 停止時間中の待ち時間の初期化抜き(毎回)

            // Every stream must be reset; a stream that is skipped keeps its last position.
            blt0.Init();
            blt1.Init();
            blt2.Init();
            blt3.Init();
            blt4.Init();
            blt5.Init();
            blt6.Init();
            blt7.Init();
            blt8.Init();
            blt9.Init();
            blt10.Init();
            blt11.Init();
            blt12.Init();
            blt13.Init();
            blt14.Init();
            blt15.Init();
            blt16.Init();
            blt17.Init();
            blt18.Init();
            blt19.Init();
            blt20.Init();
            blt21.Init();
            blt22.Init();
            // Init itself does not touch storm, breakFA, StormPos, BombPos or IsLoadPos; any reset
            // of those is left to BaseInit.
            blt23.Init();
        }

        /// <summary>
        /// The steps run in a fixed order each frame: the IsOver guard, then the zero-HP or alive
        /// branch, then the bomb sweep, then stream drawing, and the IsOver decision last. Because
        /// IsOver is set after drawing, a frame in which only the storm counter reaches its limit
        /// still draws the bullets, and the next call stops at the guard.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // After IsOver is set, nothing is drawn and nothing more is collected.
            if (IsOver) return;

            // Neither counter is advanced in the alive branch, so the two limit checks at the end
            // of Draw can only end the pattern once this branch has run.
            if (_isHp0)
            {
                // On the first frame at zero HP, nearby bullets are gathered into the storm once.
                // IsLoadPos keeps this from repeating on later frames.
                if (!storm.IsLoadPos)
                {
                    // This pass collects into storm.StormPos, while the bomb sweep further down
                    // collects into storm.BombPos. Both use the same routine and the same IsStorm
                    // flags, so a bullet taken by one sweep is skipped by the other.
                    Draw_Hp0_StormColl(_enyPos, RalriNix.Game1.Storm_Small, storm.StormPos);
                    // The break effect shares the same position list as the storm.
                    breakFA.ListPos = storm.StormPos;
                    // Set only after the list has been handed to breakFA. The next frame then
                    // takes the else branch, so no storm is drawn on the first zero-HP frame
                    // itself.
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Later frames draw the storm until its timer reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // The limit is checked before this frame's increment below. The storm
                        // therefore still draws on the frame its counter first reaches the limit,
                        // and the end check then sets IsOver in that same frame.
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Two independent timers run: one hides the bullets, the other ends the storm.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    // TElps is added on each frame, so the counter tracks elapsed time rather than
                    // a frame count. The guard stops it once it reaches the limit, so it
                    // overshoots by at most one step.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    // Worked example with a limit of 1.0 and steps of 0.4: the counter reads 0.4,
                    // then 0.8, then 1.2 and stays at 1.2. On that third frame the storm still
                    // draws before the increment, and IsOver is set at the end of Draw.
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy is alive, the pattern ends when the tracked bullet leaves the
                // screen.
                Draw_NoHp0_IsLastOutScreen();
            }

            // While the defence field is up, bullets near the player are swept every frame into
            // the bomb list, alive or dead.
            if (MovTimeHlp.IsBeginDefenseField(RalriNix.Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(RalriNix.Game1.Braver.PReal, RalriNix.Game1.Storm_Small, storm.BombPos);

            // Draw
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // The collision and bomb sweeps run earlier in the frame, so bullets flagged
                // IsStorm this frame are already marked when their streams draw. Every stream
                // receives the same enemy position and hp flag.
                blt0.Draw(_enyPos, _isHp0);
                blt1.Draw(_enyPos, _isHp0);
                blt2.Draw(_enyPos, _isHp0);
                blt3.Draw(_enyPos, _isHp0);
                blt4.Draw(_enyPos, _isHp0);
                blt5.Draw(_enyPos, _isHp0);
                blt6.Draw(_enyPos, _isHp0);
                blt7.Draw(_enyPos, _isHp0);
                blt8.Draw(_enyPos, _isHp0);
                blt9.Draw(_enyPos, _isHp0);
                blt10.Draw(_enyPos, _isHp0);
                blt11.Draw(_enyPos, _isHp0);
                blt12.Draw(_enyPos, _isHp0);
                blt13.Draw(_enyPos, _isHp0);
                blt14.Draw(_enyPos, _isHp0);
                blt15.Draw(_enyPos, _isHp0);
                blt16.Draw(_enyPos, _isHp0);
                blt17.Draw(_enyPos, _isHp0);
                blt18.Draw(_enyPos, _isHp0);
                blt19.Draw(_enyPos, _isHp0);
                blt20.Draw(_enyPos, _isHp0);
                blt21.Draw(_enyPos, _isHp0);
                blt22.Draw(_enyPos, _isHp0);
                blt23.Draw(_enyPos, _isHp0);
            }

            // Either timer reaching its limit finishes the whole pattern.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            // While the enemy is alive these checks never fire, because the counters do not move.
            // In that case IsOver comes only from Draw_NoHp0_IsLastOutScreen.
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Adds each bullet within _dist of the given point to _listP, marks it IsStorm and awards
        /// 1 gem. One call can award at most 24 × 15 = 360 gems.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            // Only blt0 is tested here; the loop below reads the other 23 streams and their hlp
            // entries directly.
            if (blt0 == null) return;
            // One pass per bullet index, checking that index in all 24 streams.
            for (int Count = 0; Count < count; ++Count)
            {
                // MathHelper.Distance gives the absolute difference. For example, a bullet X of
                // 120 and a point X of 200 give a distX of 80, and a bullet X of 280 gives 80 as
                // well.
                distX = MathHelper.Distance(blt0.baseClass.hlp[Count].Pos.X, _enyPos.X);
                // distX and distY are shared fields that each bullet overwrites. After a call they
                // hold only the gaps of the last bullet checked, which is index 14 of blt23.
                distY = MathHelper.Distance(blt0.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                // The X and Y distances are tested separately against _dist by IsInStorm.
                if (!blt0.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    // Vector2 is a value type, so the list keeps the bullet's position at this
                    // moment even though the bullet goes on moving.
                    _listP.Add(blt0.baseClass.hlp[Count].Pos);
                    // The IsStorm flag is checked first, so a bullet that is still in range is not
                    // added again on a later call.
                    blt0.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }
                
                // Each stream repeats the same three steps as blt0: measure, test, then record,
                // flag and score. For one index the streams are visited from blt0 to blt23, and
                // index 0 of every stream comes before index 1, which sets the order of positions
                // in _listP.
                distX = MathHelper.Distance(blt1.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt1.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt1.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt1.baseClass.hlp[Count].Pos);
                    blt1.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt2.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt2.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt2.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt2.baseClass.hlp[Count].Pos);
                    blt2.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt3.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt3.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt3.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt3.baseClass.hlp[Count].Pos);
                    blt3.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt4.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt4.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt4.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt4.baseClass.hlp[Count].Pos);
                    blt4.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt5.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt5.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt5.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt5.baseClass.hlp[Count].Pos);
                    blt5.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt6.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt6.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt6.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt6.baseClass.hlp[Count].Pos);
                    blt6.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt7.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt7.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt7.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt7.baseClass.hlp[Count].Pos);
                    blt7.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt8.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt8.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt8.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt8.baseClass.hlp[Count].Pos);
                    blt8.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt9.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt9.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt9.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt9.baseClass.hlp[Count].Pos);
                    blt9.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt10.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt10.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt10.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt10.baseClass.hlp[Count].Pos);
                    blt10.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt11.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt11.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt11.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt11.baseClass.hlp[Count].Pos);
                    blt11.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                // A bullet already flagged on the zero-HP pass or an earlier bomb frame fails the
                // first test, and the test is skipped before the distance check decides anything.
                distX = MathHelper.Distance(blt12.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt12.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt12.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt12.baseClass.hlp[Count].Pos);
                    blt12.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt13.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt13.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt13.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt13.baseClass.hlp[Count].Pos);
                    blt13.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt14.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt14.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt14.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt14.baseClass.hlp[Count].Pos);
                    blt14.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt15.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt15.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt15.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt15.baseClass.hlp[Count].Pos);
                    blt15.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt16.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt16.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt16.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt16.baseClass.hlp[Count].Pos);
                    blt16.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt17.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt17.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt17.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt17.baseClass.hlp[Count].Pos);
                    blt17.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt18.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt18.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt18.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt18.baseClass.hlp[Count].Pos);
                    blt18.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt19.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt19.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt19.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt19.baseClass.hlp[Count].Pos);
                    blt19.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt20.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt20.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt20.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt20.baseClass.hlp[Count].Pos);
                    blt20.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt21.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt21.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt21.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt21.baseClass.hlp[Count].Pos);
                    blt21.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt22.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt22.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt22.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt22.baseClass.hlp[Count].Pos);
                    blt22.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }

                // blt23 is the last stream checked. A stream left out of this chain is never added
                // to either list, never flagged IsStorm and never scored.
                distX = MathHelper.Distance(blt23.baseClass.hlp[Count].Pos.X, _enyPos.X);
                distY = MathHelper.Distance(blt23.baseClass.hlp[Count].Pos.Y, _enyPos.Y);
                if (!blt23.baseClass.hlp[Count].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt23.baseClass.hlp[Count].Pos);
                    // Gems are added one call per bullet, so a sweep that catches 10 bullets makes
                    // 10 AddGem(1) calls, not one call of 10.
                    blt23.baseClass.hlp[Count].IsStorm = true; RalriNix.Game1.score.AddGem(1);
                }
            }
        }
        /// <summary>
        /// Uses only the first bullet of stream 0 to decide whether the whole pattern is off
        /// screen.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Returns early while the bullet data is not yet built, leaving IsOver unchanged.
            if (blt0 == null) return;
            // If hlp or its first entry is missing, the check is simply skipped for this frame and
            // runs again on the next Draw.
            if (blt0.baseClass.hlp == null) return;
            if (blt0.baseClass.hlp[0] == null) return;
            // Only index 0 is read. The other 14 bullets of stream 0 and all bullets of the other
            // 23 streams have no say in when a live pattern ends. V2Temp is just a holder for this
            // check.
            V2Temp = blt0.baseClass.hlp[0].Pos;
            // This assigns the result rather than only setting true, so a false result keeps
            // IsOver false. Once it becomes true, Draw returns at its guard and does not reach
            // this line again until something outside Draw clears IsOver.
            IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
