/*
 * Drives a single G1_BossBlt_5_L whose models 01 to 39, typed G1_BossBlt_4_L_BltModel, are each
 * scanned with a matching IsStorm array. Outside Hp0, Draw sends the last model01 position to
 * IsLastChk. At Hp0, the first call gathers positions near the enemy into storm.StormPos and later
 * calls draw storm and breakFA. During bomb time, positions near Game1.Braver.PReal are gathered
 * into storm.BombPos. Two counters, advanced by MovTimeHlp.TElps per Hp0 call, set IsOver when
 * either reaches its limit, after which Draw returns at once.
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
    public class Blt3_1 : BltBase, IBlt
    {
        /// <summary>
        /// model01 of blt1 sets the loop length for all thirty-nine scanned models and is the only
        /// array used by the off-screen check.
        /// </summary>
        public G1_BossBlt_5_L blt1 = new G1_BossBlt_5_L();

        public Blt3_1()
        {

        }

        public void Init()
        {
            BaseInit();

            blt1.Init();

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
                    // Gathering runs on one call only, because storm.IsLoadPos is set right after;
                    // breakFA.ListPos is given the same StormPos list.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    // Storm and breakFA stop drawing as soon as the storm counter reaches its
                    // limit, even while the Blt counter is still running. Whichever counter
                    // reaches its limit first sets IsOver below.
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }

                }
                //死亡カウントの設定
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
                {
                    // With a Blt limit of 3 and TElps of 1, three Hp0 calls give 1, 2, 3. The
                    // third call skips Draw_Boss below and sets IsOver, so the fourth call returns
                    // at once.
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

            // Runs whether or not Hp0 has come. A position caught here keeps its IsStorm flag set
            // and is passed over by the Hp0 gathering, so it appears in BombPos but not in
            // StormPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) == true)
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(_enyPos, _isHp0);
            }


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
            // Only blt1 and its model01 are null-checked. The loop indexes all thirty-nine models
            // and their IsStorm arrays with i up to model01.Pos.Length, so each needs at least
            // that many entries.
            if (blt1 == null)
                return;
            if (blt1.model01.Pos == null)
                return;


            // For each index i, the models are tested in order 01 to 39, so additions to _listP
            // are grouped by index. Hits at model39[0] and model01[1] are added as model39[0] and
            // then model01[1].
            for (int i = 0; i < blt1.model01.Pos.Length; i++)
            {
                Draw_Hp0_StormColl_Sub(blt1, blt1.model01        , _pos, blt1.IsStorm01        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02        , _pos, blt1.IsStorm02        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03        , _pos, blt1.IsStorm03        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04        , _pos, blt1.IsStorm04        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05        , _pos, blt1.IsStorm05        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06        , _pos, blt1.IsStorm06        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07        , _pos, blt1.IsStorm07        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08        , _pos, blt1.IsStorm08        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09        , _pos, blt1.IsStorm09        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10        , _pos, blt1.IsStorm10        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11        , _pos, blt1.IsStorm11        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12        , _pos, blt1.IsStorm12        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13        , _pos, blt1.IsStorm13        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14        , _pos, blt1.IsStorm14        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15        , _pos, blt1.IsStorm15        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model16        , _pos, blt1.IsStorm16        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17        , _pos, blt1.IsStorm17        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18        , _pos, blt1.IsStorm18        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19        , _pos, blt1.IsStorm19        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20        , _pos, blt1.IsStorm20        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21        , _pos, blt1.IsStorm21        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22        , _pos, blt1.IsStorm22        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23        , _pos, blt1.IsStorm23        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24        , _pos, blt1.IsStorm24        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model25        , _pos, blt1.IsStorm25        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26        , _pos, blt1.IsStorm26        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27        , _pos, blt1.IsStorm27        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28        , _pos, blt1.IsStorm28        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29        , _pos, blt1.IsStorm29        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30        , _pos, blt1.IsStorm30        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31        , _pos, blt1.IsStorm31        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32        , _pos, blt1.IsStorm32        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33        , _pos, blt1.IsStorm33        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model34        , _pos, blt1.IsStorm34        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35        , _pos, blt1.IsStorm35        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36        , _pos, blt1.IsStorm36        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37        , _pos, blt1.IsStorm37        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38        , _pos, blt1.IsStorm38        , i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39        , _pos, blt1.IsStorm39        , i, _listP, _dist);
            }
        }

        /// <summary>
        /// Adds _model.Pos[i] at most once: entries with X of 9999 are passed over, and a hit sets
        /// _IsStorm[i] so repeated calls skip it. With Pos[i] at (300, 120) and _pos at (310, 100),
        /// distX is 10 and distY is 20 before IsOutScr.IsInStorm weighs them against _dist.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(G1_BossBlt_5_L _blt, G1_BossBlt_4_L_BltModel _model, Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            if (_model.Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                if (!_IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last model01 entry is tested; with 8 entries that is Pos[7], and the other
            // models take no part.
            V2Temp = blt1.model01.Pos[blt1.model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }

    }
}
