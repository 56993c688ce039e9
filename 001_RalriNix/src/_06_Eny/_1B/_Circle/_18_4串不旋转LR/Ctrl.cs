/*
 * Drives one BltMov013_Static_L and one BltMov013_Static_R together and draws both each frame
 * while the bullet timer is under its limit. The pattern ends when a death timer reaches its
 * limit, or, while the enemy lives, with ChkLastOutScreen.Chk500 on the last entry of
 * bltL.listPos0. On the first dead frame, and whenever MovTimeHlp.IsBeginDefenseField is true,
 * each spawned entry of both objects' four position arrays is tested. An entry within
 * Game1.Storm_Small of the given point is added once to a storm list, flagged in the matching
 * IsStorm array and scored as a gem. The dead-frame pass runs once, guarded by storm.IsLoadPos;
 * after it the storm and breakFA are drawn until the storm timer ends.
 */
using RalriNix._06_Eny._1B._Circle._18_4串不旋转LR;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._18_4串不旋转LR
{
    public class Ctrl : BltBase, IBlt
    {
        BltMov013_Static_L bltL = new BltMov013_Static_L();
        BltMov013_Static_R bltR = new BltMov013_Static_R();

        public Ctrl()
        {
        }
        public void Init()
        {
            BaseInit();
            bltL.Init();
            bltR.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                //譜面加載時
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                //譜魚加載後
                else
                {
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); }
                }
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt){this.isHp0_BltDeadCount += MovTimeHlp.TElps;}
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {this.isHp0_StormDeadCount += MovTimeHlp.TElps;}
            }
            else
            {
                this.Draw_NoHp0_IsLastOutScreen();
            }
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            // Both halves stop drawing at the same moment, when the bullet timer reaches its
            // limit.
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                bltL.Draw(_enyPos, _isHp0);
                bltR.Draw(_enyPos, _isHp0);
            }
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Loops over bltL.listPos0's length and uses the same index for bltR, so bltR's arrays
        /// must be at least that long. The 9999 test on bltL.listPos0[i] alone decides whether
        /// index i is checked, for all four arrays of both objects.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (bltL == null) return;
            if (bltL.listPos0 == null) return;

            for (int i = 0; i < bltL.listPos0.Length; i++)
            {
                if (bltL.listPos0[i].X == 9999) continue;

                Draw_Hp0_StormColl_Sub(bltL, i, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(bltR, i, _pos, _dist, _listP);
            }
        }
        /// <summary>
        /// Checks the four position arrays at index i. IsStorm is tested first, so an entry already
        /// in the storm skips the distance test and is never added or scored twice.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(BltMov013_Static_L _blt, int i, Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            distX = MathHelper.Distance(_blt.listPos0[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos0[i].Y, _enyPos.Y);
            if (!_blt.IsStorm0[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos0[i]);
                _blt.IsStorm0[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos1[i].Y, _enyPos.Y);
            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos1[i]);
                _blt.IsStorm1[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos2[i]);
                _blt.IsStorm2[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos3[i]);
                _blt.IsStorm3[i] = true;
                Game1.score.AddGem(1);
            }
        }
        /// <summary>
        /// Same four checks as the BltMov013_Static_L overload, for the right-hand type.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(BltMov013_Static_R _blt, int i, Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            distX = MathHelper.Distance(_blt.listPos0[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos0[i].Y, _enyPos.Y);
            if (!_blt.IsStorm0[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos0[i]);
                _blt.IsStorm0[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos1[i].Y, _enyPos.Y);
            if (!_blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos1[i]);
                _blt.IsStorm1[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos2[i]);
                _blt.IsStorm2[i] = true;
                Game1.score.AddGem(1);
            }

            distX = MathHelper.Distance(_blt.listPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.listPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.listPos3[i]);
                _blt.IsStorm3[i] = true;
                Game1.score.AddGem(1);
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last entry of bltL.listPos0 is tested, and the result replaces IsOver on
            // every live frame.
            V2Temp = bltL.listPos0[bltL.listPos0.Length - 1];
            this.IsOver = ChkLastOutScreen.Chk500(V2Temp);
        }
    }
}
