/*
 * Two boss bullet controllers share one per-frame Draw routine. Once the boss's HP is zero, it
 * sweeps live bullets near the boss into a storm list and plays the storm and break effects from
 * that list. It also runs two timers, and the controller ends when either timer finishes. While HP
 * remains, only the final bullet slot goes to IsLastChk. Whenever the bomb's defense field begins,
 * bullets near the player are swept into a second list, and Init must run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P1_Blt3
{
    /// <summary>
    /// Controller for a pattern whose positions sit in the 2-D array V2Pos, with a matching IsStorm
    /// flag grid. Once a slot's flag is true, every later sweep skips it, whether the sweep centres
    /// on the boss or on the player.
    /// </summary>
    public class Blt1_1 : BltBase, IBlt
    {
        /// <summary>
        /// The pattern this controller owns: Init and Draw drive it, and both sweeps read its
        /// positions and write its IsStorm flags.
        /// </summary>
        public Blt.P1_Blt3.BltMov007 blt = new Blt.P1_Blt3.BltMov007();

        public Blt1_1() { }

        /// <summary>
        /// BaseInit runs first so the shared storm, effect and timer state is set before the
        /// pattern itself is set up.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        //------------------------------------------------------------------------------------------
        // 描画
        //------------------------------------------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // After either timer reaches its limit IsOver is true, and every later call returns
            // here at once.
            if (IsOver) return;

            if (_isHp0)
            {
                // The first HP-zero frame only gathers positions: bullets within Storm_Big of the
                // boss go into StormPos. The same list object is then given to breakFA, and the
                // storm is first drawn on the next frame.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // 嵐演出
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // Storm and break effects draw only while the storm timer is below its
                        // limit.
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // ガードフィールドの寿命
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                // Both timers start on the first HP-zero frame and grow by the elapsed time only
                // while below their limits, so each can pass its limit by less than one step. For
                // example, a counter 2 below its limit with TElps of 3 ends 1 past it, and IsOver
                // is set in this same call.
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                // While the boss is alive, the only HP-related work is passing the final bullet
                // slot to IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }

            // This runs whether or not HP is zero and sweeps bullets within Storm_Small of the
            // player into BombPos. Because both sweeps share the IsStorm flags, a bullet enters at
            // most one of StormPos and BombPos.
            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin,
                Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos);

            // Either timer finishing sets IsOver, so whichever limit is reached first decides when
            // the controller stops.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            // --------------------------------------
            // 抹消処理
            // --------------------------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //------------------------------------------------------------------------------------------
        // 画像ごと描画方法
        //------------------------------------------------------------------------------------------
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Visits every grid slot and skips those whose X is 9999. distX and distY hold the
            // absolute X and Y gaps to _pos, and IsInStorm decides from them and _dist whether the
            // slot is caught. A caught position is appended to _listP and flagged, so repeated
            // calls, such as the bomb sweep on later frames, add only bullets not caught before.
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            // --------------------------------------
            // 特定距離に入った弾を削除
            // --------------------------------------
            for (int st = 0; st < blt.V2Pos.GetLength(0); st++)
            {
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                {
                    Vector2 pos = blt.V2Pos[st, i];

                    // すでに出ているか
                    if (!(blt.V2Pos[st, i].X == 9999))
                    {
                        // 距離を記憶
                        distX = MathHelper.Distance(blt.V2Pos[st, i].X, _pos.X);
                        distY = MathHelper.Distance(blt.V2Pos[st, i].Y, _pos.Y);
                        if (!blt.IsStorm[st, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            // 指定した距離に入っていた場合はリストに記憶
                            _listP.Add(blt.V2Pos[st, i]);
                            // A slot already flagged in IsStorm is skipped by the test above, so it
                            // is added only once.
                            blt.IsStorm[st, i] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the last column of the last row is checked; for example, in a 4 by 10 grid that is
        /// V2Pos[3, 9].
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }

    /// <summary>
    /// Same Draw sequence as Blt1_1, over a pattern that keeps three position arrays, Pos1, Pos2
    /// and Pos3, each paired with its own IsStorm flag array.
    /// </summary>
    public class Blt1_2 : BltBase, IBlt
    {
        Blt.P1_Blt3.BltMov022_Old blt = new Blt.P1_Blt3.BltMov022_Old();

        public void Init()
        {
            // BaseInit runs before the pattern's Init, as in Blt1_1.
            BaseInit();
            blt.Init();
        }

        //------------------------------------------------------------------------------------------
        // 描画
        //------------------------------------------------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // On the first HP-zero frame the sweep fills StormPos and breakFA shares that
                // list. Later frames draw the effects until the storm timer ends.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // 嵐演出
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // ガードフィールドの寿命
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // The player-centred sweep fills BombPos. Flags set by either sweep keep a bullet from
            // being added twice.
            if (MovTimeHlp.IsBeginDefenseField(
                Game1.Braver.Bomb.IsBegin,
                Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal,
                    Game1.Storm_Small,
                    storm.BombPos);

            // The bullet timer alone decides whether bullets draw, and either timer finishing ends
            // the controller below.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            // --------------------------------------
            // 抹消処理
            // --------------------------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        //------------------------------------------------------------------------------------------
        // 画像ごと描画方法
        //------------------------------------------------------------------------------------------
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Each index no below BNum holds three bullets, one per array, and each is tested and
            // flagged on its own. Pos1, Pos2, Pos3 and their flag arrays must therefore all be at
            // least BNum long.
            if (blt == null) return;
            if (blt.Pos1 == null) return;
            if (blt.Pos2 == null) return;
            if (blt.Pos3 == null) return;

            // --------------------------------------
            // 特定距離に入った弾を削除
            // --------------------------------------
            for (int no = 0; no < blt.BNum; no++)
            {
                Vector2 pos1 = blt.Pos1[no];

                // すでに出ているか
                if (!(blt.Pos1[no].X == 9999))
                {
                    // 距離を記憶
                    distX = MathHelper.Distance(blt.Pos1[no].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[no].Y, _pos.Y);
                    if (!blt.IsStorm1[no] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // 指定した距離に入っていた場合はリストに記憶
                        _listP.Add(blt.Pos1[no]);
                        blt.IsStorm1[no] = true;
                    }
                }

                Vector2 pos2 = blt.Pos2[no];

                // すでに出ているか
                if (!(blt.Pos2[no].X == 9999))
                {
                    // 距離を記憶
                    distX = MathHelper.Distance(blt.Pos2[no].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[no].Y, _pos.Y);
                    if (!blt.IsStorm2[no] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // 指定した距離に入っていた場合はリストに記憶
                        _listP.Add(blt.Pos2[no]);
                        blt.IsStorm2[no] = true;
                    }
                }

                Vector2 pos3 = blt.Pos3[no];

                // すでに出ているか
                if (!(blt.Pos3[no].X == 9999))
                {
                    // 距離を記憶
                    distX = MathHelper.Distance(blt.Pos3[no].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[no].Y, _pos.Y);
                    if (!blt.IsStorm3[no] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        // 指定した距離に入っていた場合はリストに記憶
                        _listP.Add(blt.Pos3[no]);
                        blt.IsStorm3[no] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Only Pos1 decides the last-slot check; for example, a Pos1 of length 8 checks Pos1[7].
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
