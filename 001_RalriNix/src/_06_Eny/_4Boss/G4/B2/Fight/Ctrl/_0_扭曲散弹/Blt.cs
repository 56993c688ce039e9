/*
 * Wraps the Fight.Blt._0_扭曲散弹.Blt pattern with zero-HP barrier and bomb handling kept in inherited
 * state. While the boss lives, Draw1 watches a marker bullet to end the pattern off screen. At
 * zero HP, it captures bullets near the boss into storm.StormPos and adds a gem per capture. It
 * then plays the storm and breakFA effects while two counters run to their limits. A bomb defence
 * field captures bullets around the player into storm.BombPos.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_扭曲散弹
{
    public class Blt : BltBase, IBlt
    {
        public Fight.Blt._0_扭曲散弹.Blt blt;
        public Blt(int _bltCount, float _itv, float _spd_Blt, float _spd_Ro, int _bltType)
        {
            blt = new Fight.Blt._0_扭曲散弹.Blt(_bltCount, _itv, _spd_Blt, _spd_Ro, _bltType);
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            Draw1(_p, _isHp0);
        }

        private void Draw1(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;

            //屏障
            if (_isHp0)
            {
                // The capture runs only on the first zero-HP frame. storm.IsLoadPos then switches
                // to the drawing branch, so bullets that reach the boss later are not caught here.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
                    // breakFA gets the same list object as storm.StormPos, so both effects work
                    // from one set of captured points.
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both counters grow by MovTimeHlp.TElps only during zero HP and stop at their
                // limits. The first to reach its limit sets IsOver below.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }


            //修复屏障
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
            {
                // This check does not depend on HP, so bombs also capture bullets within
                // Game1.Storm_Small of the player during normal play, adding them to
                // storm.BombPos.
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            }

            // That counter grows only in the zero-HP branch, so the inner pattern draws every
            // frame while the boss lives.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);

            //-点----------------------------
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.mA0_00 == null) return;
            if (blt.mA0_00.p == null) return;

            // Models are visited in a fixed order, mA0_00 to mA0_06 and then mA0_93 to mA0_99. The
            // first null model or null p array returns and skips every model after it. IsStorm[r]
            // is passed by ref, so Sub1 sets the flag inside the model's own array.
            for (int r = 0; r < blt.mA0_00.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_00.p[r], _dist,
                    ref _listP, ref blt.mA0_00.IsStorm[r]);
            }
            if (blt.mA0_01 == null) return;
            if (blt.mA0_01.p == null) return;
            for (int r = 0; r < blt.mA0_01.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_01.p[r], _dist,
                    ref _listP, ref blt.mA0_01.IsStorm[r]);
            }
            if (blt.mA0_02 == null) return;
            if (blt.mA0_02.p == null) return;
            for (int r = 0; r < blt.mA0_02.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_02.p[r], _dist,
                    ref _listP, ref blt.mA0_02.IsStorm[r]);
            }
            if (blt.mA0_03 == null) return;
            if (blt.mA0_03.p == null) return;
            for (int r = 0; r < blt.mA0_03.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_03.p[r], _dist,
                    ref _listP, ref blt.mA0_03.IsStorm[r]);
            }
            if (blt.mA0_04 == null) return;
            if (blt.mA0_04.p == null) return;
            for (int r = 0; r < blt.mA0_04.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_04.p[r], _dist,
                    ref _listP, ref blt.mA0_04.IsStorm[r]);
            }
            if (blt.mA0_05 == null) return;
            if (blt.mA0_05.p == null) return;
            for (int r = 0; r < blt.mA0_05.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_05.p[r], _dist,
                    ref _listP, ref blt.mA0_05.IsStorm[r]);
            }
            if (blt.mA0_06 == null) return;
            if (blt.mA0_06.p == null) return;
            for (int r = 0; r < blt.mA0_06.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_06.p[r], _dist,
                    ref _listP, ref blt.mA0_06.IsStorm[r]);
            }
            if (blt.mA0_93 == null) return;
            if (blt.mA0_93.p == null) return;
            for (int r = 0; r < blt.mA0_93.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_93.p[r], _dist,
                    ref _listP, ref blt.mA0_93.IsStorm[r]);
            }
            if (blt.mA0_94 == null) return;
            if (blt.mA0_94.p == null) return;
            for (int r = 0; r < blt.mA0_94.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_94.p[r], _dist,
                    ref _listP, ref blt.mA0_94.IsStorm[r]);
            }
            if (blt.mA0_95 == null) return;
            if (blt.mA0_95.p == null) return;
            for (int r = 0; r < blt.mA0_95.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_95.p[r], _dist,
                    ref _listP, ref blt.mA0_95.IsStorm[r]);
            }
            if (blt.mA0_96 == null) return;
            if (blt.mA0_96.p == null) return;
            for (int r = 0; r < blt.mA0_96.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_96.p[r], _dist,
                    ref _listP, ref blt.mA0_96.IsStorm[r]);
            }
            if (blt.mA0_97 == null) return;
            if (blt.mA0_97.p == null) return;
            for (int r = 0; r < blt.mA0_97.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_97.p[r], _dist,
                    ref _listP, ref blt.mA0_97.IsStorm[r]);
            }
            if (blt.mA0_98 == null) return;
            if (blt.mA0_98.p == null) return;
            for (int r = 0; r < blt.mA0_98.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_98.p[r], _dist,
                    ref _listP, ref blt.mA0_98.IsStorm[r]);
            }
            if (blt.mA0_99 == null) return;
            if (blt.mA0_99.p == null) return;
            for (int r = 0; r < blt.mA0_99.p.Length; r++)
            {
                Draw_Hp0_StormColl_Sub1(_pos, blt.mA0_99.p[r], _dist,
                    ref _listP, ref blt.mA0_99.IsStorm[r]);
            }
        }
        private void Draw_Hp0_StormColl_Sub1(Vector2 _enyPos, Vector2 _pos,
            float _dist, ref List<Vector2> _listP, ref bool _IsStorm)
        {
            // Bullets that have not launched still carry the 9999 X sentinel and are skipped.
            if (_pos.X == 9999) return;

            // MathHelper.Distance gives the absolute difference, so distX and distY are per-axis
            // gaps. For example, bullet (100, 50) and centre (80, 70) give 20 and 20, which
            // IsOutScr.IsInStorm compares with _dist.
            distX = MathHelper.Distance(_pos.X, _enyPos.X);
            distY = MathHelper.Distance(_pos.Y, _enyPos.Y);
            // The IsStorm test makes each bullet count once: its position is stored once and one
            // gem is added, until the flag is cleared.
            if (!_IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_pos);
                _IsStorm = true;
                Game1.score.AddGem(1);
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.mA0_00 == null) return;
            if (blt.mA0_00.p == null) return;
            // The second-to-last bullet of mA0_00 serves as the marker, so that model's p array
            // must hold at least two entries.
            V2Temp = blt.mA0_00.p[blt.mA0_00.p.Length - 2];

            // Before the marker launches there is nothing to judge, and IsOver is left as it is.
            if (V2Temp.X == 9999) return;

            IsLastSend = V2Temp.X == 9999 ? false : true;
            // IsOver takes the result of IsOutScr.Chk100 every frame. Once it is true, Draw1
            // returns at its first line, so the value sticks.
            IsOver = IsOutScr.Chk100(V2Temp);

        }
    }
}
