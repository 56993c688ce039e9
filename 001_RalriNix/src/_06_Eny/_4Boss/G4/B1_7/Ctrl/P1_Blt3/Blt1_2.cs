/*
 * Runs a BltMov022_Old pattern, whose positions sit in three parallel arrays Pos1, Pos2 and Pos3
 * with flags IsStorm1 to IsStorm3, through the same Hp0 storm sequence as the other boss Blt
 * controllers. Outside Hp0, Draw checks the last Pos1 entry with IsLastChk. At Hp0, it gathers
 * positions near the enemy into storm.StormPos once and afterwards draws storm and breakFA.
 * Bomb-time gathering around Game1.Braver.PReal fills storm.BombPos, and once either counter
 * reaches its limit IsOver makes every later Draw return at once.
 */
using RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P1_Blt3
{
    public class Blt1_2 : BltBase, IBlt
    {
        private BltMov022_Old blt = new BltMov022_Old();

        public Blt1_2()
        {

        }

        public void Init()
        {
            BaseInit();

            blt.Init();

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            //エフェクト終了（ヒットで死亡or生存時間の終わり）。弾が死んだときにエフェクトも死んでよいので、ボスBlt側で弾の死亡判定を参照する必要がある。
            if (IsOver)
                return;

            if (_isHp0)
            {
                //当たり判定だけ
                if (!storm.IsLoadPos)
                {
                    // Runs on a single call, since storm.IsLoadPos is set right after. The
                    // gathered list becomes the storm's positions and is also given to
                    // breakFA.ListPos.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }

                }
                //死亡カウントの設定
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                //死亡カウントの設定
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;

                }
            }
            else
            {
                //自身の座標が画面外に行ったら終了（後方から発射）
                Draw_NoHp0_IsLastOutScreen();
            }

            // Runs in both branches, so bomb gathering can happen before Hp0. The IsStorm flags it
            // sets keep those positions out of the later storm.StormPos gathering.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt)
                IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt)
                IsOver = true;
        }

        /// <summary>
        /// ブャバーとの当たり判定用
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
                return;
            if (blt.Pos1 == null)
                return;
            if (blt.Pos2 == null)
                return;
            if (blt.Pos3 == null)
                return;

            // All three arrays are indexed by the same i up to BNum, so Pos1, Pos2, Pos3 and their
            // IsStorm arrays each need at least BNum entries. For each i, additions come in the
            // order Pos1, Pos2, Pos3, and entries whose X is 9999 are skipped.
            for (int i = 0; i < blt.BNum; i++)
            {
                if (blt.Pos1[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos1[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos1[i].Y, _pos.Y);
                    // distX and distY are per-axis gaps: a Blt at (100, 50) with _pos at (80, 70)
                    // gives 20 for both, and IsOutScr.IsInStorm decides with _dist whether the
                    // position is added.
                    if (!blt.IsStorm1[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos1[i]);
                        blt.IsStorm1[i] = true;
                    }
                }
                if (blt.Pos2[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos2[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos2[i].Y, _pos.Y);
                    if (!blt.IsStorm2[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos2[i]);
                        blt.IsStorm2[i] = true;
                    }
                }
                if (blt.Pos3[i].X != 9999)
                {
                    distX = MathHelper.Distance(blt.Pos3[i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos3[i].Y, _pos.Y);
                    if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos3[i]);
                        blt.IsStorm3[i] = true;
                    }
                }
            }
        }


        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the final Pos1 entry is checked here; Pos2 and Pos3 take no part in this test.
            V2Temp = blt.Pos1[blt.Pos1.Length - 1];
            IsLastChk(V2Temp);
        }

    }
}
