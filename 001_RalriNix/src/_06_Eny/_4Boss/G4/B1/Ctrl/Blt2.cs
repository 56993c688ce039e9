/*
 * Draws a boss bullet pattern fired from four emitters placed at fixed offsets around a given
 * point. It gathers bullets and ends itself by the same HP-zero storm, shield check and timer
 * rules as the chained pattern. While HP is above zero, the pattern instead ends once the last
 * entry of the first emitter's RealPos1 passes ChkLastOutScreen.Chk500. Init must run before Draw
 * so that the base state and all four emitters are reset.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Ctrl
{
    public class Blt2 : BltBase, IBlt
    {
        #region インスタンス化
        // コンストラクタ
        public Blt2()
        {

        }

        /// <summary>
        /// These are recomputed every frame from _p before the emitters draw, so they always hold
        /// the emitter points of the latest visible frame.
        /// </summary>
        public Vector2 pos1 = new Vector2();
        public Vector2 pos2 = new Vector2();
        public Vector2 pos3 = new Vector2();
        public Vector2 pos4 = new Vector2();
        /// <summary>
        /// The emitters are created once with the controller; Init resets them rather than
        /// replacing them.
        /// </summary>
        private Blt.Blt2.Blt1 blt1_1 = new Blt.Blt2.Blt1();
        private Blt.Blt2.Blt1 blt1_2 = new Blt.Blt2.Blt1();
        private Blt.Blt2.Blt1 blt1_3 = new Blt.Blt2.Blt1();
        private Blt.Blt2.Blt1 blt1_4 = new Blt.Blt2.Blt1();
        #endregion

        #region 初期化
        public void Init()
        {
            // 基底初期化
            this.BaseInit();
            this.blt1_1.Init();
            this.blt1_2.Init();
            this.blt1_3.Init();
            this.blt1_4.Init();
        }
        #endregion

        #region かぶり判定・表示
        public void Draw(Vector2 _p, bool _isHp0)
        {
            //--------------------弾発射が終了していたら
            if (this.IsOver) return;

            //--------------------最後の弾が画面外に行っていたら もしくは ストーム終了後に1秒経過したら
            if (_isHp0)
            {
                // The first HP-zero frame gathers bullets within Storm_Big of _p into StormPos and
                // shares that list with breakFA. Later frames draw both effects until the storm
                // timer runs out, and IsLoadPos prevents a second gathering.
                if (!this.storm.IsLoadPos) { this.Draw_Hp0_StormColl(_p, Game1.Storm_Big, this.storm.StormPos); this.breakFA.ListPos = this.storm.StormPos; this.storm.IsLoadPos = true; }
                else
                {
                    if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { this.isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; }
                if (this.isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { this.isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
            }
            else { this.Draw_NoHp0_IsLastOutScreen(); }

            //--------------------シールド防御時
            // 防御は瞬きでもOKとする
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) this.Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, this.storm.BombPos);

            //--------------------まだ弾が見えていたら
            if (this.isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
            {
                // Offsets are scaled by the resolution factors. With W = H = 1 and _p = (300,
                // 200), the emitters sit at (257, 146), (374, 146), (265, 205) and (374, 205).
                pos1.X = _p.X - 43 * AldeRen.Res.W; pos1.Y = _p.Y - 54 * AldeRen.Res.H;
                pos2.X = _p.X + 74 * AldeRen.Res.W; pos2.Y = _p.Y - 54 * AldeRen.Res.H;
                pos3.X = _p.X - 35 * AldeRen.Res.W; pos3.Y = _p.Y + 5 * AldeRen.Res.H;
                pos4.X = _p.X + 74 * AldeRen.Res.W; pos4.Y = _p.Y + 5 * AldeRen.Res.H;
                this.blt1_1.Draw_Boss(pos1, _isHp0);
                this.blt1_2.Draw_Boss(pos2, _isHp0);
                this.blt1_3.Draw_Boss(pos3, _isHp0);
                this.blt1_4.Draw_Boss(pos4, _isHp0);
            }

            //--------------------弾発射終了
            if (this.isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) this.IsOver = true;
            if (this.isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) this.IsOver = true;
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (this.blt1_1 == null) return;
            if (this.blt1_1.RealPos1 == null) return;
            // blt1_1.BNum bounds the loop for all four emitters, and only blt1_1 is null-checked,
            // so the other three must already hold at least that many entries.
            for (int i = 0; i < this.blt1_1.BNum; i++)
            {
                //--------------------
                if (this.blt1_1.RealPos1[i].X != 9999) this.Draw_Hp0_StormColl_Sub(this.blt1_1, _pos, i, _listP, _dist);
                if (this.blt1_2.RealPos1[i].X != 9999) this.Draw_Hp0_StormColl_Sub(this.blt1_2, _pos, i, _listP, _dist);
                if (this.blt1_3.RealPos1[i].X != 9999) this.Draw_Hp0_StormColl_Sub(this.blt1_3, _pos, i, _listP, _dist);
                if (this.blt1_4.RealPos1[i].X != 9999) this.Draw_Hp0_StormColl_Sub(this.blt1_4, _pos, i, _listP, _dist);
            }
        }
        /// <summary>
        /// Each bullet index has three positions, each with its own IsStorm flag. The caller tests
        /// only RealPos1 against 9999, so RealPos2 and RealPos3 are tested whenever RealPos1
        /// passes.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(Blt.Blt2.Blt1 _blt, Vector2 _enyPos, int i, List<Vector2> _listP, float _dist)
        {
            // distX and distY are set to the distance from the storm centre to each bullet before
            // each IsInStorm check.
            this.distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X); this.distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);
            // Checking the flag first keeps a bullet from being added twice across frames or
            // across the storm and shield lists.
            if (!_blt.IsStorm1[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos1[i]);
                _blt.IsStorm1[i] = true;
            }
            this.distX = MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X); this.distY = MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);
            if (!_blt.IsStorm2[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos2[i]);
                _blt.IsStorm2[i] = true;
            }
            this.distX = MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X); this.distY = MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);
            if (!_blt.IsStorm3[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(_blt.RealPos3[i]);
                _blt.IsStorm3[i] = true;
            }
        }

        /// <summary>
        /// 最後の弾と、ブレイクバンパーかぶり判定
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            // IsOver takes the check result each time this runs, but Draw returns early once it is
            // true, so it never goes back to false. The rest of Draw still runs in the frame where
            // it becomes true.
            this.V2Temp = this.blt1_1.RealPos1[this.blt1_1.RealPos1.Length - 1];
            this.IsOver = AldeRen.ChkLastOutScreen.Chk500(this.V2Temp);
        }
        #endregion
    }
}
