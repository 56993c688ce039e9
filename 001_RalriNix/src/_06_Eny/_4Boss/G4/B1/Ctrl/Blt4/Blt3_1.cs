/*
 * Runs a boss bullet pattern made of 39 models, model01 to model39, each with a v2Pos array and a
 * matching IsStorm flag array. Draw follows the same steps as the other controllers. While HP
 * remains, IsOver comes from Chk200 on the last model01 position. On the first HP-zero frame,
 * bullets within Storm_Big of _enyPos go into storm.StormPos, and later frames draw the storm and
 * break effects. The bullet and storm timers end the controller when either reaches its limit. A
 * bomb defense field collects bullets within Storm_Small of Braver.PReal into storm.BombPos.
 * Draw_Hp0_StormColl_Sub does the per-bullet test for each model at each index.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl.Blt4
{
    public class Blt3_1 : BltBase, IBlt
    {
        //コントロール
        public Blt.Blt4.G1_BossBlt_5_L blt1 = new Blt.Blt4.G1_BossBlt_5_L();
        public Blt3_1() { }
        /// <summary>
        /// BaseInit resets the inherited storm, break and timer state, and blt1.Init resets all 39
        /// models.
        /// </summary>
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Draw can set IsOver to true, and Draw_NoHp0_IsLastOutScreen can also set it. Once it
            // is true, every later call returns here.
            if (IsOver) return;
            if (_isHp0)
            {
                // Collection happens on the first HP-zero frame only. breakFA gets the same
                // StormPos list, and later frames draw the effects instead.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                // The timers advance by TElps only while below their limits, so each stops at the
                // first value at or past its limit. With TElps 0.5 and a limit of 2, the bullet
                // timer reaches 2 on the fourth HP-zero frame. The pattern is drawn on the first
                // three frames, and the fourth sets IsOver.
                if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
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
                // While HP remains, the timers stay where they are, and IsOver depends only on the
                // Chk200 result.
                Draw_NoHp0_IsLastOutScreen();
            }
            //DefFL
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw(_enyPos, _isHp0);
            }
            // These checks come after the draw, so the frame in which a timer reaches its limit
            // draws no pattern and marks the controller over.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
         }
        //ストーム発生時の更新
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            // Only model01 is checked for a null array.
            if (blt1.model01.v2Pos == null) return;
            // The index range comes from model01's length, and all 39 models are read at that same
            // j. Each model's v2Pos and IsStorm array must therefore be at least as long as
            // model01's. For every index, the models are tested in order 01 to 39, and one index
            // can add up to 39 positions.
            for (int j = 0; j < blt1.model01.v2Pos.Length; j++)
            {
                Draw_Hp0_StormColl_Sub(blt1,blt1.model01, _pos, blt1.IsStorm01, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model02, _pos, blt1.IsStorm02, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model03, _pos, blt1.IsStorm03, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model04, _pos, blt1.IsStorm04, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model05, _pos, blt1.IsStorm05, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model06, _pos, blt1.IsStorm06, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model07, _pos, blt1.IsStorm07, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model08, _pos, blt1.IsStorm08, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model09, _pos, blt1.IsStorm09, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model10, _pos, blt1.IsStorm10, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model11, _pos, blt1.IsStorm11, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model12, _pos, blt1.IsStorm12, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model13, _pos, blt1.IsStorm13, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model14, _pos, blt1.IsStorm14, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model15, _pos, blt1.IsStorm15, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model16, _pos, blt1.IsStorm16, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model17, _pos, blt1.IsStorm17, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model18, _pos, blt1.IsStorm18, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model19, _pos, blt1.IsStorm19, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model20, _pos, blt1.IsStorm20, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model21, _pos, blt1.IsStorm21, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model22, _pos, blt1.IsStorm22, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model23, _pos, blt1.IsStorm23, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model24, _pos, blt1.IsStorm24, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model25, _pos, blt1.IsStorm25, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model26, _pos, blt1.IsStorm26, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model27, _pos, blt1.IsStorm27, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model28, _pos, blt1.IsStorm28, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model29, _pos, blt1.IsStorm29, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model30, _pos, blt1.IsStorm30, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model31, _pos, blt1.IsStorm31, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model32, _pos, blt1.IsStorm32, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model33, _pos, blt1.IsStorm33, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model34, _pos, blt1.IsStorm34, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model35, _pos, blt1.IsStorm35, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model36, _pos, blt1.IsStorm36, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model37, _pos, blt1.IsStorm37, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model38, _pos, blt1.IsStorm38, j, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.model39, _pos, blt1.IsStorm39, j, _listP, _dist);
            }   
        }
        /// <summary>
        /// Tests a single slot i of one model against the centre _pos and radius _dist, writing
        /// into the caller's flag array and list. The _blt argument is passed but not read in the
        /// body.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(
            Blt.Blt4.G1_BossBlt_5_L _blt, Blt.Blt4.G1_BossBlt_4_L_BltModel _model,
            Vector2 _pos, bool[] _IsStorm, int i, List<Vector2> _listP, float _dist)
        {
            // An X of 9999 marks an inactive bullet slot, which is skipped. distX and distY are
            // the bullet's distance from _pos, tested against _dist.
            if (_model.v2Pos[i].X != 9999)
            {
                distX = MathHelper.Distance(_model.v2Pos[i].X, _pos.X); distY = MathHelper.Distance(_model.v2Pos[i].Y, _pos.Y);
                // Checking the flag first means a bullet is added once across all collections that
                // share these flags. The flag is written into the model's own IsStorm array,
                // because arrays are passed by reference.
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.v2Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        //弾消滅時の更新
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // Only the last model01 position is checked.
            V2Temp = blt1.model01.v2Pos[blt1.model01.v2Pos.Length - 1];
            // The Chk200 result is assigned directly, so a false result clears IsOver. A true
            // result ends the controller, because Draw returns early from then on.
            IsOver = AldeRen.ChkLastOutScreen.Chk200(V2Temp);
        }
    }
}
