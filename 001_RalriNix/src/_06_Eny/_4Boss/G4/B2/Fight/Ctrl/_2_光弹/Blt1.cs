/*
 * Controls an inner Blt1 pattern made of eight Model2 groups, m0 to m7. Each group holds six
 * position arrays, p0 to p5, with matching flag arrays IsStorm0 to IsStorm5. When _isHp0 is false,
 * Draw sets IsOver from IsOutScr.Chk300 on the last p0 position of m0. When it is true, Draw
 * gathers nearby bullets into storm.StormPos on the first frame, then draws the storm and breakFA
 * until a timer runs out. Gathering flows from Draw_Hp0_StormColl through Draw_Hp0_StormColl_Sub
 * for each group down to Draw_Hp0_StormColl_Sub1 for each bullet, which adds the position, sets
 * its flag and adds one gem. The bomb pass reuses this chain with Game1.Braver.PReal and
 * storm.BombPos.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._2_光弹
{
    public class Blt1:BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because the inner pattern type is also named Blt1.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt1 blt;
        public Blt1(int _bltCount, float _itv, float _spd)
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt1(_bltCount, _itv, _spd);


        }


        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _p, bool _isHp0)
        {

            // Returns at once after IsOver is set, so counting and drawing stop together.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // storm.IsLoadPos splits the _isHp0 phase: the first frame only collects, and
                // later frames only draw.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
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

                // For example, with a limit of 2 and TElps 1 starting from 0, the counter reads 1,
                // then 2, and the second call both hides the bullets and sets IsOver.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) 
                    isHp0_BltDeadCount+= MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount+= MovTimeHlp.TElps;



            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // This is not gated by _isHp0, so the bomb catch can happen in either phase, but
            // bullets that are already flagged are not caught twice.
            if (MovTimeHlp.IsBeginDefenseField(
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType)) 
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);

            // The earlier of the two limits ends the controller.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }


        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {if (blt == null) return;
            // The groups are visited from m0 to m7 in order, so their positions enter _listP in
            // that order.
            Draw_Hp0_StormColl_Sub(_p, ref blt.m0, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m1, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m2, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m3, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m4, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m5, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m6, _dist, ref _listP);
            Draw_Hp0_StormColl_Sub(_p, ref blt.m7, _dist, ref _listP);

        }

        void Draw_Hp0_StormColl_Sub(
            Vector2 _enyPos
            , ref RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt1.Model2  _m, float _dist
                  , ref List<Vector2> _listP)
        {
            // A null position array skips the whole group, because one index y walks all six
            // arrays.
            if (_m == null) return;
            if (_m.p0 == null) return;
            if (_m.p1 == null) return;
            if (_m.p2 == null) return;
            if (_m.p3 == null) return;
            if (_m.p4 == null) return;
            if (_m.p5 == null) return;
            // p0.Length sets the count for all six arrays, so p1 to p5 and every IsStorm array
            // must be at least that long.
            for (int y = 0; y < _m.p0.Length; y++)
            {
                // The flag element is passed by ref so that Sub1 marks the bullet in place in the
                // model's array.
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p0[y], _dist,
                        ref _listP,
                        ref _m.IsStorm0[y]);
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p1[y], _dist,
                        ref _listP,
                        ref _m.IsStorm1[y]);
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p2[y], _dist,
                        ref _listP,
                        ref _m.IsStorm2[y]);
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p3[y], _dist,
                        ref _listP,
                        ref _m.IsStorm3[y]);
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p4[y], _dist,
                        ref _listP,
                        ref _m.IsStorm4[y]);
                Draw_Hp0_StormColl_Sub1(_enyPos,
                        _m.p5[y], _dist,
                        ref _listP,
                        ref _m.IsStorm5[y]);
            }
        }

        void Draw_Hp0_StormColl_Sub1(Vector2 _enyPos,
           Vector2 _pos, float _dist
           , ref List<Vector2> _listP
           , ref bool _IsStorm)
        {
            // Positions whose X is 9999 are ignored and keep their flag as it is.
            if (_pos.X != 9999)
            {
                distX = MathHelper.Distance(_pos.X, _enyPos.X);
                distY = MathHelper.Distance(_pos.Y, _enyPos.Y);
                // The flag is tested first, so a bullet that was already caught is never added or
                // rewarded again, even while it stays in range.
                if (!_IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_pos);
                    _IsStorm = true;
                    Game1.score.AddGem(1);
                }
            }

        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.m0 == null) return;
            if (blt.m0.p0 == null) return;
            // Only the last p0 position of m0 is watched. While its X is 9999, IsOver keeps its
            // value.
            V2Temp = blt.m0.p0[blt.m0.p0.Length - 1];
            if (V2Temp.X == 9999) return;
            IsLastSend = V2Temp.X != 9999;
            // IsOver takes the result of IsOutScr.Chk300 for that position.
            IsOver = IsOutScr.Chk300(V2Temp);
        }
    }
}
