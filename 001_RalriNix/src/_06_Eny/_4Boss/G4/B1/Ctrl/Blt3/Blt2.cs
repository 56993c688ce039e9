/*
 * Runs a boss bullet pattern made of a left and a right bullet group, and turns those bullets into
 * a storm once the enemy's HP is zero. Each Draw call either checks the last slot of the left
 * group's first model while the enemy lives, or, at zero HP, gathers nearby bullet positions once
 * into storm.StormPos and then draws the storm and breakFA until their timers run out. The
 * gathering scan walks every model slot of both groups. The per-slot IsStorm flags keep a slot
 * that has been gathered, into StormPos or BombPos, from being added again. Init must run before
 * Draw.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt3
{
    /// <summary>
    /// Implements IBlt through Init and Draw. The storm lists, both timers, the distX/distY scratch
    /// fields, V2Temp and IsOver are not declared here, so they come from BltBase.
    /// </summary>
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Left group: its models m01 to m15, with the matching flag arrays IsStorm01 to IsStorm15,
        /// are scanned by Draw_Hp0_StormColl.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L blt1 = new RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L();
        /// <summary>
        /// Right group, scanned with the same slot index i as the left group in every loop pass.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_R blt2 = new RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_R();
        public Blt2()
        {

        }
        public void Init()
        {
            // Base state is reset before either group. Draw later reads both groups' Pos arrays,
            // so all three resets must happen before the first Draw.
            base.BaseInit();
            blt1.Init();
            blt2.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once finished, the whole pattern is skipped, including the bomb-field scan further
            // down.
            if (IsOver) return;
            if (_isHp0)
            {
                //嵐が表示されていない
                if (this.storm.IsLoadPos == false)
                {
                    // This runs only on the first zero-HP call: slots within Storm_Big of the
                    // enemy are appended to storm.StormPos and flagged.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    // breakFA receives the same List object, not a copy, so it sees exactly the
                    // positions just gathered.
                    this.breakFA.ListPos = this.storm.StormPos;

                    this.storm.IsLoadPos = true;
                }
                //嵐
                else
                {
                    // The storm has no separate stop; it is drawn only while its own timer is
                    // below the limit.
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                // Both timers grow by TElps only in this zero-HP branch and may overshoot. With a
                // limit of 2 and TElps of 0.7, a timer goes 0.7, 1.4, 2.1 and then stays at 2.1.
                if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    this.isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    this.isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                // While the enemy lives, only the last element of the left group's m01.Pos is
                // handed to IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }
            // This runs in both HP states. When the player's bomb starts its defense field, slots
            // within Storm_Small of the player's position are added to storm.BombPos. Slots
            // already flagged by the storm scan are not added again, and the reverse also holds.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            //弾
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                // Both groups keep drawing, with _isHp0 passed through, until the bullet timer
                // reaches its limit.
                this.blt1.Draw_Boss(_enyPos, _isHp0);
                this.blt2.Draw_Boss(_enyPos, _isHp0);
            }
            //終わり。
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
            {
                // Either timer reaching its limit ends the pattern. From then on, Draw returns at
                // its first check.
                IsOver = true;
            }
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }



        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // If either group, or its first model's Pos array, is missing, nothing is gathered and
            // _listP is left unchanged.
            if (this.blt1 == null) return;
            if (this.blt1.m01.Pos == null) return;
            if (this.blt2 == null) return;
            if (this.blt2.m01.Pos == null) return;
            // The loop bound is blt1.m01.Pos.Length, and that same i indexes every model of both
            // groups.
            for (int i = 0; i < this.blt1.m01.Pos.Length; i++)
            {
                Vector2 v2 = this.blt1.m01.Pos[i];
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m01, _pos, this.blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m02, _pos, this.blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m03, _pos, this.blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m04, _pos, this.blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m05, _pos, this.blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m06, _pos, this.blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m07, _pos, this.blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m08, _pos, this.blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m09, _pos, this.blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m10, _pos, this.blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m11, _pos, this.blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m12, _pos, this.blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m13, _pos, this.blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m14, _pos, this.blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m15, _pos, this.blt1.IsStorm15, i, _listP, _dist);

                Vector2 v2b = this.blt2.m01.Pos[i];
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m01, _pos, this.blt2.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m02, _pos, this.blt2.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m03, _pos, this.blt2.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m04, _pos, this.blt2.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m05, _pos, this.blt2.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m06, _pos, this.blt2.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m07, _pos, this.blt2.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m08, _pos, this.blt2.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m09, _pos, this.blt2.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m10, _pos, this.blt2.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m11, _pos, this.blt2.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m12, _pos, this.blt2.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m13, _pos, this.blt2.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m14, _pos, this.blt2.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt2, this.blt2.m15, _pos, this.blt2.IsStorm15, i, _listP, _dist);
            }
        }
        void Draw_Hp0_StormColl_Sub(RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L _blt,
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // A slot whose X equals 9999 is left unflagged and unadded.
            if (_model.Pos[i].X == 9999f) return;
            // The distance from _pos is checked, so only slots within the radius are taken.
            this.distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
            // MathHelper.Distance gives the absolute difference on each axis. A slot at (120, 80)
            // against _pos (100, 100) gives distX 20 and distY 20, which IsInStorm then judges
            // against _dist. The results overwrite the shared distX/distY fields on every call.
            this.distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_model.Pos[i]);
                // The flag keeps this slot out of every later scan, whether that scan fills
                // StormPos or BombPos.
                _IsStorm[i] = true;
            }
        }
        void Draw_Hp0_StormColl_Sub(RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_R _blt,
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // Same steps as the left-group overload. Only the declared type of _blt differs; the
            // model is still the left-group model type.
            if (_model.Pos[i].X == 9999f) return;
            this.distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
            this.distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_model.Pos[i]);
                _IsStorm[i] = true;
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Indexes Length - 1, so m01.Pos must be non-empty whenever Draw runs with the enemy
            // alive.
            V2Temp = this.blt1.m01.Pos[this.blt1.m01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
