/*
 * Drives one boss bullet pattern each frame and, once the boss is down or a bomb field begins,
 * turns its bullets into storm pickups. Draw either ends the pattern when the last point of m1
 * passes Chk300, or, after defeat, captures bullet points near the boss a single time and then
 * plays the storm and break effects while two elapsed-time counters climb to their limits. Init
 * must run before Draw so that the base state and the bullet object are set up.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5;
using AldeRen;
using BltType5_1_L_Blt = RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5.BltType5_1_L;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType5
{
    public class BltType5_1_L : BltBase, IBlt
    {
        #region フィールド(public)
        public BltType5_1_L_Blt blt = new BltType5_1_L_Blt();
        #endregion


        #region コンストラクタ

        #endregion


        #region メソッド(public)
        public void Init()
        {
            BaseInit();
            blt.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                // This runs only on the first defeated frame. Points within Storm_Big2 of the boss
                // go into storm.StormPos, breakFA is given that same list, and IsLoadPos stops a
                // second capture.
                if (!storm.IsLoadPos) 
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                } 
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each counter grows by TElps until it reaches its limit. Starting from 0, with a
                // TElps of 16 and a limit of 1000, the limit is passed on frame 63, at 1008.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // This check runs in both branches. When the bomb field begins, it captures points
            // around the player's position into storm.BombPos.
            if(MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // On the frame that brings the bullet counter to its limit, blt.Draw is already
            // skipped, and the IsOver check below makes later calls return at once.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;

        }
        #endregion
        #region メソッド(private)トラップに接触判定
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m1 == null) return;
            if (blt.m1.listP == null) return;

            // The bound comes from m1.listP alone, so m2 to m8 need listP and IsStorm lists at
            // least that long.
            for (int i = 0; i < blt.m1.listP.Count; i++)
            {
                Draw_Hp0_StormColl_Sub1(blt.m1, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m2, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m3, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m4, i, _pos, _dist, ref _listP);
                
                Draw_Hp0_StormColl_Sub1(blt.m5, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m6, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m7, i, _pos, _dist, ref _listP);
                Draw_Hp0_StormColl_Sub1(blt.m8, i, _pos, _dist, ref _listP);
                
            }
        }
        private void Draw_Hp0_StormColl_Sub1(
            BltType5_Sub1 _m, int _i,
            Vector2 _pos, float _dist, ref List<Vector2> _listP)
        {
            if (_m.listP[_i].X == 9999) return;

            distX = MathHelper.Distance(_m.listP[_i].X, _pos.X);
            distY = MathHelper.Distance(_m.listP[_i].Y, _pos.Y);
            // IsStorm stops repeats, so each index of each sub-pattern is added and earns one gem
            // at most once. The gaps are absolute: an X of 100 against 160 gives 60.
            if (!_m.IsStorm[_i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_m.listP[_i]);
                _m.IsStorm[_i] = true;
                Game1.score.AddGem(1); //吸い込んだ
            }
        }
        #endregion

        #region メソッド(private)
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m1 == null) return;
            if (blt.m1.listP == null) return;

            // m1.listP must hold at least one point here, because an empty list gives index -1.
            V2Temp = blt.m1.listP[blt.m1.listP.Count - 1];

            IsOver = ChkLastOutScreen.Chk300(V2Temp);
        }
        #endregion

    }
}
