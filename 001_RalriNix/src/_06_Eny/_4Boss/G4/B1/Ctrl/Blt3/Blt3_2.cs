/*
 * Runs a single-group boss bullet pattern whose 39 models are named model01 to model39, and turns
 * those bullets into a storm once the enemy's HP is zero. Each Draw call checks the last slot of
 * model01 while the enemy lives. At zero HP, the first call gathers nearby positions into
 * storm.StormPos, and later calls draw the storm and breakFA until the storm timer expires. During
 * a starting bomb defense field, positions near the player go into storm.BombPos. Flags in
 * IsStorm01 to IsStorm39 prevent double gathering. Init must run before Draw.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt3
{
    /// <summary>
    /// Shared timers, the storm and breakFA objects, the scratch distances, V2Temp and IsOver are
    /// all inherited from BltBase.
    /// </summary>
    public class Blt3_2 : BltBase, IBlt
    {
        /// <summary>
        /// The bullet group. It is scanned through model01 to model39 rather than the m-prefixed
        /// names used by the other groups.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_R blt1 = new RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_R();
        public Blt3_2()
        {

        }
        public void Init()
        {
            // The group is reset after the base state. Draw needs model01.Pos to exist before its
            // first call.
            base.BaseInit();
            blt1.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, every later call returns here, so neither timer moves any
            // further.
            if (IsOver) return;
            if (_isHp0)
            {
                //嵐が表示されていない
                if (this.storm.IsLoadPos == false)
                {
                    // Only on the first zero-HP call: unflagged slots within Storm_Big of the
                    // enemy are appended to storm.StormPos.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    // breakFA is pointed at the same List instance rather than a copy.
                    this.breakFA.ListPos = this.storm.StormPos;
                    //初回１回だけ。
                    this.storm.IsLoadPos = true;
                }
                //嵐
                else
                {
                    // The storm and breakFA are drawn only while the storm timer is below its
                    // limit.
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                // Timers advance only here, by TElps per call. A timer at 0.9 with TElps 0.3
                // reaches 1.2 and then stops growing once it is at or past the limit.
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
                // With the enemy alive, only model01's last slot is passed on to IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs regardless of HP. When the bomb's defense field begins, unflagged slots within
            // Storm_Small of the player's PReal are added to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            //弾
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) this.blt1.Draw_Boss(_enyPos, _isHp0);
            //終わり。
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            // Each of the two timers can end the pattern on its own. The bullet check comes first,
            // but either one sets the same flag.
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }



        /// <summary>
        /// For each slot index i, tests slot i of every model in order and appends hits to _listP.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt1 == null) return;
            // Without the group or model01.Pos, the scan is skipped and _listP is left unchanged.
            if (this.blt1.model01.Pos == null) return;
            // model01's length bounds i for all 39 models and their flag arrays.
            for (int i = 0; i < this.blt1.model01.Pos.Length; i++)
            {
                Vector2 v2 = this.blt1.model01.Pos[i];
                // Appends happen in model order, so for a given i the positions enter _listP as
                // model01 first and model39 last.
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model01, _pos, this.blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model02, _pos, this.blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model03, _pos, this.blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model04, _pos, this.blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model05, _pos, this.blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model06, _pos, this.blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model07, _pos, this.blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model08, _pos, this.blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model09, _pos, this.blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model10, _pos, this.blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model11, _pos, this.blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model12, _pos, this.blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model13, _pos, this.blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model14, _pos, this.blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model15, _pos, this.blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model16, _pos, this.blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model17, _pos, this.blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model18, _pos, this.blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model19, _pos, this.blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model20, _pos, this.blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model21, _pos, this.blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model22, _pos, this.blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model23, _pos, this.blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model24, _pos, this.blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model25, _pos, this.blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model26, _pos, this.blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model27, _pos, this.blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model28, _pos, this.blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model29, _pos, this.blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model30, _pos, this.blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model31, _pos, this.blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model32, _pos, this.blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model33, _pos, this.blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model34, _pos, this.blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model35, _pos, this.blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model36, _pos, this.blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model37, _pos, this.blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model38, _pos, this.blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.model39, _pos, this.blt1.IsStorm39, i, _listP, _dist);
            }
        }
        /// <summary>
        /// This is the same filter as the other controllers. Every slot not at 9999 whose distance
        /// from _pos falls within the radius is added and flagged.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_R _blt,
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L_BltModel _model, Vector2 _pos,
            bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // A slot at X 9999 leaves its flag untouched and is looked at again on the next scan.
            if (_model.Pos[i].X == 9999f) return;
            this.distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
            // The absolute per-axis gaps overwrite the shared distX/distY fields. A slot at (300,
            // 40) against _pos (280, 70) gives 20 and 30.
            this.distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
            // Because the flag is checked first, one slot cannot appear in both StormPos and
            // BombPos through these scans.
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_model.Pos[i]);
                // The flag stays set across Draw calls, keeping this slot out of later scans until
                // something resets it.
                _IsStorm[i] = true;
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Length - 1 requires model01.Pos to be non-empty when Draw runs with the enemy alive.
            V2Temp = this.blt1.model01.Pos[this.blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
