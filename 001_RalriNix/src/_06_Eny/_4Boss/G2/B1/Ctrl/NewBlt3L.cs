/*
 * Drives four bullet groups, each given 29 in Init and drawn at its own offset with negative X and
 * positive Y. It uses the same Init-then-Draw lifecycle as the other two controllers. It differs
 * in the radius for the HP-zero collection, Game1.Storm_Big2, and in its off-screen test, Chk500
 * on the first group's last slot.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G2.B1.Blt;

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
    public class NewBlt3L : BltBase, IBlt
    {
        public NewBlt3L()
        {
            blt1 = new NewBlt3();
            blt2 = new NewBlt3();
            blt3 = new NewBlt3();
            blt4 = new NewBlt3();
        }
        private NewBlt3 blt1;
        private NewBlt3 blt2;
        private NewBlt3 blt3;
        private NewBlt3 blt4;
        private const int count = 29;
        /// <summary>
        /// Each offset is multiplied by Res.V2 once, when the static field is initialised. For
        /// example, with Res.V2 of (1, 1) and the enemy at (400, 300), blt1 is anchored at (260,
        /// 470).
        /// </summary>
        private static Vector2 adj1 = new Vector2(-140f, 170f) * Res.V2;
        private static Vector2 adj2 = new Vector2(-150f, 200f) * Res.V2;
        private static Vector2 adj3 = new Vector2(-140f, 125f) * Res.V2;
        private static Vector2 adj4 = new Vector2(-127f, 107f) * Res.V2;

        public void Init()
        {
            BaseInit();

            blt1.Init(count);
            blt2.Init(count);
            blt3.Init(count);
            blt4.Init(count);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    // Uses Storm_Big2 rather than Storm_Big; bomb collection below still uses
                    // Storm_Small.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    //描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            // The bomb collection shares IsStorm flags with the storm collection, so a bullet
            // enters at most one of the two lists.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);


            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            blt1.Draw(_pos + adj1, _isHp0);
            blt2.Draw(_pos + adj2, _isHp0);
            blt3.Draw(_pos + adj3, _isHp0);
            blt4.Draw(_pos + adj4, _isHp0);
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Only blt1 is null-checked. The sub method then expects blt2 to blt4, and their Pos
            // and IsStorm arrays, to exist.
            if (blt1 == null) return;

            Draw_Hp0_StormColl_Sub(ref blt1, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt2, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt3, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt4, _pos, _dist, _listP);
        }

        /// <summary>
        /// Same scan as the other controllers: slots with an X of 9999f and flagged slots are
        /// skipped, and the rest that IsInStorm accepts are appended to _listP and flagged.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(ref NewBlt3 _blt, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            for (int i = 0; i < _blt.Pos.Length; i++)
            {
                Vector2 p = _blt.Pos[i];
                if (_blt.Pos[i].X != 9999f)
                {
                    distX = MathHelper.Distance(p.X, _pos.X);
                    distY = MathHelper.Distance(p.Y, _pos.Y);
                    if (!_blt.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(_blt.Pos[i]);
                        _blt.IsStorm[i] = true;
                    }
                }
            }
        }


        /// <summary>
        /// While the enemy lives, only blt1's last slot can end the attack, tested with Chk500
        /// instead of Chk300.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt1 == null) return;
            if (blt1.Pos == null) return;

            V2Temp = blt1.Pos[blt1.Pos.Length - 1];
            if (V2Temp.X != 9999f)
            {
                if (IsOutScr.Chk500(V2Temp)) IsOver = true;
            }
        }
    }
}
