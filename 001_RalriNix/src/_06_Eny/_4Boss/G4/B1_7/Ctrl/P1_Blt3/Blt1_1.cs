/*
 * Runs one BltMov007 pattern for a boss, along with the storm effect that follows Hp0. Outside
 * Hp0, each Draw passes the last Blt position to IsLastChk. At Hp0, it gathers Blt positions
 * within Game1.Storm_Big of the enemy into storm.StormPos once, then draws storm and breakFA.
 * While the defense field check holds, positions near Game1.Braver.PReal go into storm.BombPos,
 * and both gatherings share the pattern's IsStorm flags, so no position lands in both lists.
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
    public class Blt1_1 : BltBase, IBlt
    {
        public BltMov007 blt = new BltMov007();

        public Blt1_1()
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
                    // Gathering happens on the first Hp0 call only, because storm.IsLoadPos is set
                    // right after. Storm and breakFA draw from the next call on, so the first Hp0
                    // call shows no storm.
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
                    // Both counters grow only in the Hp0 branch. If the Blt limit were 3 and TElps
                    // 1, three Hp0 calls give 1, 2, 3; on the third, blt.Draw below is already
                    // skipped and IsOver is set.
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
            if (blt.Pos == null)
                return;


            // Walks every row and column of the 2D Pos array and skips entries whose X is 9999. A
            // position is added only while its IsStorm flag is false, so repeated calls never add
            // it twice.
            for (int j = 0; j < blt.Pos.GetLength(0); j++)
            {
                for (int i = 0; i < blt.Pos.GetLength(1); i++)
                {
                    if (blt.Pos[j, i].X == 9999)
                        continue;

                    distX = MathHelper.Distance(blt.Pos[j, i].X, _pos.X);
                    distY = MathHelper.Distance(blt.Pos[j, i].Y, _pos.Y);

                    if (!blt.IsStorm[j, i] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.Pos[j, i]);
                        blt.IsStorm[j, i] = true;
                    }
                }
            }
        }



        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null)
                return;
            if (blt.Pos == null)
                return;

            // Takes the last element of the 2D array; a 4 by 5 Pos gives Pos[3, 4].
            V2Temp = blt.Pos[blt.Pos.GetLength(0) - 1, blt.Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }

    }
}
