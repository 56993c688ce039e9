/*
 * Wraps an inner Blt1L bullet pattern and drives it through Draw each frame. When _isHp0 is false,
 * Draw only watches the pattern's last bullet. When it is true, Draw first gathers nearby bullets
 * into storm.StormPos, then draws the storm and breakFA until a timer runs out. Draw_Hp0_StormColl
 * hands each of the fifteen models, m01 to m15, with its paired IsStorm array to
 * Draw_Hp0_StormColl1, which collects the positions it catches and adds one gem for each new
 * catch. The same collector fills storm.BombPos when MovTimeHlp.IsBeginDefenseField is true for
 * Game1.Braver.Bomb, and because both passes share the IsStorm flags, a bullet is caught at most
 * once.
 */
using RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_甩;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_甩
{
    public class Blt1L:BltBase,IBlt
    {
        /// <summary>
        /// Fully qualified because this class is also named Blt1L, so an unqualified Blt1L here
        /// would mean this wrapper rather than the inner pattern type.
        /// </summary>
        RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_甩.Blt1L blt;
        /// <summary>
        /// Passes the inner pattern's fTimes through unchanged.
        /// </summary>
        public float fTimes => blt.fTimes;
        public Blt1L() 
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_甩.Blt1L();
        }


        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            // Once IsOver is set, every later call returns here, so neither counter advances
            // again.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // On the first _isHp0 frame the big storm's catch is only gathered and shared with
                // breakFA. The storm itself is first drawn on the next frame, once IsLoadPos is
                // true.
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

                // Each counter grows by MovTimeHlp.TElps per _isHp0 call until it reaches its
                // limit. For example, starting at 0 with TElps 1 and a limit of 3, it reads 1, 2
                // and 3, and the third call ends the pattern below. A step can overshoot: TElps 2
                // against a limit of 3 gives 2, then 4.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) 
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) 
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // This runs whatever _isHp0 is. Bullets within Game1.Storm_Small of Game1.Braver.PReal
            // go into storm.BombPos, and any bullet already flagged by the big storm is skipped.
            if (MovTimeHlp.IsBeginDefenseField(
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // The test comes after this frame's increment, so the bullets are already hidden on
            // the frame the counter reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);

            // Whichever limit is reached first ends the whole controller, which also cuts off the
            // other effect.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }


        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.m01 == null) return;
            if (blt.m01.p == null) return;
            // Each model is paired with its own flag array, which is indexed the same way as that
            // model's p positions.
            Draw_Hp0_StormColl1(blt.m01 , _p, _dist, _listP, blt.IsStorm01);
            Draw_Hp0_StormColl1(blt.m02 , _p, _dist, _listP, blt.IsStorm02);
            Draw_Hp0_StormColl1(blt.m03 , _p, _dist, _listP, blt.IsStorm03);
            Draw_Hp0_StormColl1(blt.m04 , _p, _dist, _listP, blt.IsStorm04);
            Draw_Hp0_StormColl1(blt.m05 , _p, _dist, _listP, blt.IsStorm05);
            Draw_Hp0_StormColl1(blt.m06 , _p, _dist, _listP, blt.IsStorm06);
            Draw_Hp0_StormColl1(blt.m07 , _p, _dist, _listP, blt.IsStorm07);
            Draw_Hp0_StormColl1(blt.m08 , _p, _dist, _listP, blt.IsStorm08);
            Draw_Hp0_StormColl1(blt.m09 , _p, _dist, _listP, blt.IsStorm09);
            Draw_Hp0_StormColl1(blt.m10 , _p, _dist, _listP, blt.IsStorm10);
            Draw_Hp0_StormColl1(blt.m11 , _p, _dist, _listP, blt.IsStorm11);
            Draw_Hp0_StormColl1(blt.m12 , _p, _dist, _listP, blt.IsStorm12);
            Draw_Hp0_StormColl1(blt.m13 , _p, _dist, _listP, blt.IsStorm13);
            Draw_Hp0_StormColl1(blt.m14 , _p, _dist, _listP, blt.IsStorm14);
            Draw_Hp0_StormColl1(blt.m15 , _p, _dist, _listP, blt.IsStorm15);
        }
        /// <summary>
        /// A bullet whose X is 9999 is skipped. Every other bullet that passes IsInStorm is added
        /// to _listP unless already marked in _isStorm; it is then marked there and adds one gem.
        /// </summary>
        void Draw_Hp0_StormColl1(Model _m
            , Vector2 _p, float _dist, List<Vector2> _listP
            , bool[] _isStorm)
        {
            // _isStorm must be at least as long as _m.p, because both are indexed by the same p.
            for (int p = 0; p < _m.p.Length; p++)
            {
               
                if (_m.p[p].X != 9999)
                {
                    distX = MathHelper.Distance(_m.p[p].X, _p.X);
                    distY = MathHelper.Distance(_m.p[p].Y, _p.Y);
                    if (!_isStorm[p] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(_m.p[p]);
                        _isStorm[p] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.m01 == null) return;
            if (blt.m01.p == null) return;
           // Only the last position of m01 is watched. While its X is 9999 the method returns and
           // IsOver keeps its value.
           V2Temp = blt.m01.p[blt.m01.p.Length - 1];
            if (V2Temp.X == 9999) return;
            // Reaching this line means X is not 9999, so IsLastSend becomes true.
            IsLastSend = V2Temp.X != 9999;
            // IsOver takes the result of IsOutScr.Chk500 for that position.
            IsOver = IsOutScr.Chk500(V2Temp);
        }
    }
}
