/*
 * Runs a single-group boss bullet pattern with 39 models, and turns its bullets into a storm once
 * the enemy's HP is zero. While the enemy lives, each Draw call checks the last slot of m01. At
 * zero HP, the first call gathers positions near the enemy into storm.StormPos, and later calls
 * draw the storm and breakFA until the storm timer ends. A starting bomb defense field can gather
 * positions near the player into storm.BombPos in either state. Per-model IsStorm flags stop a
 * slot from being gathered twice. Init must run before Draw.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt3
{
    /// <summary>
    /// The timers, storm lists, scratch distances, V2Temp and IsOver used here are inherited from
    /// BltBase, since this class declares none of them.
    /// </summary>
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>
        /// The only bullet group. Its models m01 to m39 pair with the flag arrays IsStorm01 to
        /// IsStorm39.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_L blt1 = new RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_L();
        public Blt3_1()
        {

        }
        public void Init()
        {
            // The base reset comes first, then the group reset. Draw depends on the group's Pos
            // arrays being set up here.
            base.BaseInit();
            blt1.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // A finished pattern does nothing, including the bomb-field scan.
            if (IsOver) return;
            if (_isHp0)
            {
                //嵐が表示されていない
                if (this.storm.IsLoadPos == false)
                {
                    // Gathers every unflagged slot within Storm_Big of the enemy into
                    // storm.StormPos, flagging each one it adds.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    // The storm and breakFA share one List object, so breakFA works from the
                    // positions gathered on the line above.
                    this.breakFA.ListPos = this.storm.StormPos;
                    //初回１回だけ。
                    this.storm.IsLoadPos = true;
                }
                //嵐
                else
                {
                    // Drawing of the storm stops by itself once the storm timer reaches the limit.
                    if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                // Each timer grows by TElps per zero-HP call until it is at or past its limit,
                // then stays there. With TElps 0.5 and a limit of 1.2, it goes 0.5, 1.0, 1.5 and
                // stops.
                if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) this.isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) this.isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                // The alive-state path touches only m01's last slot, through IsLastChk.
                Draw_NoHp0_IsLastOutScreen();
            }
            //弾防壁の処理
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            // Bullets keep being drawn at zero HP, with the flag passed through, until the bullet
            // timer runs out.
            if (this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                //弾
                this.blt1.Draw_Boss(_enyPos, _isHp0);
            }
            //終わり。
            if (this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
            {
                // Either timer alone is enough to end the pattern. Since both grow only at zero
                // HP, this code never sets IsOver while the enemy is alive.
                IsOver = true;
            }
            if (this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
            {
                IsOver = true;
            }
        }



        /// <summary>
        /// Applies the slot filter to slot i of each of the 39 models, for every i, appending hits
        /// to _listP.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // A missing group or a missing m01.Pos array means nothing is gathered.
            if (this.blt1 == null) return;
            if (this.blt1.m01.Pos == null) return;
            // m01's length sets the bound, and the same i is used to index every other model's Pos
            // and flag array.
            for (int i = 0; i < this.blt1.m01.Pos.Length; i++)
            {
                Vector2 v2 = this.blt1.m01.Pos[i];
                // Calls go in model order, so for each i the positions enter _listP as m01 first
                // and m39 last.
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
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m16, _pos, this.blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m17, _pos, this.blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m18, _pos, this.blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m19, _pos, this.blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m20, _pos, this.blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m21, _pos, this.blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m22, _pos, this.blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m23, _pos, this.blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m24, _pos, this.blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m25, _pos, this.blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m26, _pos, this.blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m27, _pos, this.blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m28, _pos, this.blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m29, _pos, this.blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m30, _pos, this.blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m31, _pos, this.blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m32, _pos, this.blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m33, _pos, this.blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m34, _pos, this.blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m35, _pos, this.blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m36, _pos, this.blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m37, _pos, this.blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m38, _pos, this.blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(this.blt1, this.blt1.m39, _pos, this.blt1.IsStorm39, i, _listP, _dist);
            }
        }
        /// <summary>
        /// Slots marked 9999 on X are skipped. Every other slot is added when its distance from
        /// _pos falls within the radius.
        /// </summary>
        void Draw_Hp0_StormColl_Sub(RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_5_L _blt,
            RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.G1_BossBlt_4_L_BltModel _model, Vector2 _pos,
            bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // The skipped slot is not flagged, so a later scan still looks at it again.
            if (_model.Pos[i].X == 9999f) return;
            // The per-axis gaps are the absolute differences, stored in the shared distX/distY
            // fields. A slot at (50, 210) against _pos (60, 200) gives 10 and 10.
            this.distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
            this.distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
            // Testing the flag first means a slot that was gathered earlier, for example by the
            // bomb-field scan, is not added a second time.
            if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_model.Pos[i]);
                // The flag lives in the group's own array, so it persists across Draw calls until
                // something resets it.
                _IsStorm[i] = true;
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            // Reads the final element of m01.Pos, so that array must not be empty while the enemy
            // is alive.
            V2Temp = this.blt1.m01.Pos[this.blt1.m01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
