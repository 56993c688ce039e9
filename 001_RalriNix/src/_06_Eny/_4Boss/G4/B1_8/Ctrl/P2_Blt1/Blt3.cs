/*
 * Wraps one Blt3 mover whose bullets sit in a two-dimensional Pos1 grid and in two
 * three-dimensional grids, Pos2_L and Pos2_R, each with a matching IsStorm flag array. Draw
 * follows the shared lifecycle: either the HP-zero countdown with a one-time StormPos collection
 * or the off-screen check on the last Pos1 bullet, then the bomb collection into BombPos, then
 * bullet drawing, and finally IsOver once a counter limit is reached.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Ctrl.P2_Blt1
{
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// Built once along with the controller; Init re-initialises this same instance after the
        /// base reset instead of creating a new one.
        /// </summary>
        public Blt.P2_Blt1.Blt3 blt = new Blt.P2_Blt1.Blt3();
        public Blt3()
        {
        }
        public void Init()
        {
            base.BaseInit();
            blt.Init();
        }
        /// <summary>
        /// A bullet collected into BombPos while HP is above zero keeps its IsStorm flag set, so
        /// the later StormPos sweep leaves it out.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver) return;
            if (_isHp0)
            {
                if (!this.storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Pos1, Pos2_L and Pos2_R bullets whose X is not 9999 are each checked against the
        /// radius.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            // Pos1 is swept before the Pos2 grids, so its hits come first in _listP.
            Draw_Hp0_StormColl1(_pos, _dist, _listP);
            Draw_Hp0_StormColl2(_pos, _dist, _listP);
        }
        void Draw_Hp0_StormColl1(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos1 == null) return;


            // IsStorm1 is indexed with the bounds of Pos1, so it must have the same shape.
            for (int c = 0; c < blt.Pos1.GetLength(0); c++)
                for (int d = 0; d < blt.Pos1.GetLength(1); d++)
                {
                    Vector2 tempPos = blt.Pos1[c, d];
                    if (blt.Pos1[c, d].X != 9999f)
                    {
                        distX = MathHelper.Distance(blt.Pos1[c, d].X, _pos.X);
                        distY = MathHelper.Distance(blt.Pos1[c, d].Y, _pos.Y);
                        if (!blt.IsStorm1[c, d] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(blt.Pos1[c, d]);
                            blt.IsStorm1[c, d] = true;
                        }
                    }
                }
        }
        void Draw_Hp0_StormColl2(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.Pos2_L == null) return;

            // Pos2_R, IsStormL and IsStormR are all indexed with the bounds of Pos2_L, so the four
            // arrays are expected to share one shape. The left and right bullets at the same index
            // are tested independently, and each is skipped on its own 9999 X.
            for (int c = 0; c < blt.Pos2_L.GetLength(0); c++)
                for (int d = 0; d < blt.Pos2_L.GetLength(1); d++)
                    for (int e = 0; e < blt.Pos2_L.GetLength(2); e++)
                    {
                        Vector2 tempPos = blt.Pos2_L[c, d, e];
                        if (blt.Pos2_L[c, d, e].X != 9999f)
                        {
                            distX = MathHelper.Distance(blt.Pos2_L[c, d, e].X, _pos.X);
                            distY = MathHelper.Distance(blt.Pos2_L[c, d, e].Y, _pos.Y);
                            if (!blt.IsStormL[c, d, e] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_L[c, d, e]);
                                blt.IsStormL[c, d, e] = true;
                            }
                        }
                        if (blt.Pos2_R[c, d, e].X != 9999f)
                        {
                            distX = MathHelper.Distance(blt.Pos2_R[c, d, e].X, _pos.X);
                            distY = MathHelper.Distance(blt.Pos2_R[c, d, e].Y, _pos.Y);
                            if (!blt.IsStormR[c, d, e] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.Pos2_R[c, d, e]);
                                blt.IsStormR[c, d, e] = true;
                            }
                        }
                    }

        }
        int tmp1;
        int tmp2;
        /// <summary>
        /// Looks only at the bullet in the last row and last column of Pos1. Example: for a 5 by 8
        /// grid it reads Pos1[4, 7], and if that X is 9999 no check is made this frame.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt.Pos1 == null) return;
            tmp1 = blt.Pos1.GetLength(0) - 1;
            tmp2 = blt.Pos1.GetLength(1) - 1;
            V2Temp = blt.Pos1[tmp1,tmp2];
            if (V2Temp.X != 9999f)
                this.IsLastChk(V2Temp);
        }
    }
}
