/*
 * Controls one boss bullet pattern held in a G1_BossBlt_5_R, and its cleanup when the boss dies.
 * While HP is above zero, each Draw passes the last slot of model01 to IsLastChk. Once HP is zero,
 * the first frame collects every shot within Game1.Storm_Big of the enemy into storm.StormPos and
 * flags it, and later frames draw the storm and breakFA. Two BltBase counters then run: one limits
 * bullet drawing, the other storm drawing, and whichever reaches its limit sets IsOver. While
 * IsBeginDefenseField holds, shots near the player are also collected into storm.BombPos.
 */
using RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt3;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P1_Blt3
{
    public class Blt3_2 : BltBase, IBlt
    {
        /// <summary>
        /// Holds the bullets; the collision pass below reads its models model01 to model39 and the
        /// matching IsStorm01 to IsStorm39 arrays.
        /// </summary>
        public G1_BossBlt_5_R blt1 = new G1_BossBlt_5_R();
        public Blt3_2()
        {
        }
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set, Draw returns at once, skipping bullets, storm and bomb checks.
            if (IsOver) return;
            if (_isHp0)
            {
                //第一遍,集合爆炸碰撞顶点
                if (!storm.IsLoadPos)
                {
                    // The catch radius here is Game1.Storm_Big, centred on the enemy.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    // breakFA gets the same list object as storm.StormPos, not a copy, so both see
                    // the positions gathered above.
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                //第二遍,画出爆炸
                else
                {
                    // The storm and its graphic are drawn only while the storm counter is below
                    // its limit.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        //图
                        breakFA.Draw();
                    }
                }
                // Both counters grow by TElps on each HP-zero frame and stop once they reach their
                // limits; the last step may overshoot.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs in both HP states and uses the smaller radius Game1.Storm_Small around the
            // player's PReal position.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Bullets keep being drawn, with _isHp0 passed on, until the bullet counter reaches
            // its limit.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt1.Draw_Boss(_enyPos, _isHp0);
            // Either counter reaching its limit ends the pattern; the next Draw returns at the
            // top.
            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // If blt1 or model01.Pos is null, nothing is collected and the target list is left as
            // it was.
            if (blt1 == null) return;
            if (blt1.model01.Pos == null) return;
            // model01.Pos.Length bounds the index for all 39 models, so every model's Pos array
            // and IsStorm array must be at least that long.
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                // For each index the models are tested in order 01 to 39, so catches from one slot
                // enter the list in that order.
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01, _pos, blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model16, _pos, blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17, _pos, blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18, _pos, blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19, _pos, blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20, _pos, blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21, _pos, blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22, _pos, blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23, _pos, blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24, _pos, blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model25, _pos, blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26, _pos, blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27, _pos, blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28, _pos, blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29, _pos, blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30, _pos, blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31, _pos, blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32, _pos, blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33, _pos, blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model34, _pos, blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35, _pos, blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36, _pos, blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37, _pos, blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38, _pos, blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39, _pos, blt1.IsStorm39, i, _listP, _dist);
            }
        }
        /// <summary>
        /// A slot whose X is 9999 has not been fired yet and is skipped. A shot that is caught is
        /// flagged in _IsStorm so its model stops moving and drawing it. A shot already flagged is
        /// skipped, so a second pass does not add it to the list again.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_R _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            G1_BossBlt_4_L_BltModel model = _model;
            if (model.Pos[i].X != 9999.0f)
            {
                // distX and distY are fields from BltBase; IsOutScr.IsInStorm gets the two
                // per-axis distances and the radius _dist.
                distX = MathHelper.Distance(model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // The last slot of model01 is treated as the pattern's final shot; model01.Pos must be
            // non-null and non-empty here.
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
