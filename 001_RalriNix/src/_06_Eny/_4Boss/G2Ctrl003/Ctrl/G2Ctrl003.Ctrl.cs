/*
 * Runs a boss phase that launches up to 40 volleys, each firing bullets from all four screen
 * corners. Bullets are turned into storm positions when the boss dies or a bomb's defense field
 * begins. Ctrl.Draw steps the boss path and its HP check, then, once MovSpdPrm reaches its limit,
 * starts volley i after i times 1.7 of elapsed time. Each Blt1 drives four BltMov013 emitters. At
 * zero HP a volley gathers the bullets near the boss into a storm list once, draws the storm until
 * its timer limit, and ends when either death timer runs out.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._06_Eny._4Boss.G2Ctrl003.Path;
using RalriNix._06_Eny._4Boss.G2Ctrl003.Blt;

namespace RalriNix._06_Eny._4Boss.G2Ctrl003.Ctrl
{
    public class Blt1 : BltBase, IBlt
    {
        /// <summary>
        /// Each emitter holds 50 indices of 3 streams, so one Blt1 carries 600 bullet slots.
        /// </summary>
        const int BNum = 50;
        public BltMov013 blt1 = new BltMov013(), blt2 = new BltMov013(), blt3 = new BltMov013(), blt4 = new BltMov013();
        Vector2 pos1, pos2, pos3, pos4;
        public void Init()
        {
            BaseInit();
            blt1.Init(BNum); blt2.Init(BNum); blt3.Init(BNum); blt4.Init(BNum);
            // The four emitters sit 10 resolution-scaled units in from each screen corner.
            pos1 = new Vector2(10 * AldeRen.Res.W, 10 * AldeRen.Res.H);
            pos2 = new Vector2(AldeRen.Res.ScrW - 10 * AldeRen.Res.W, 10 * AldeRen.Res.H);
            pos3 = new Vector2(10 * AldeRen.Res.W, AldeRen.Res.ScrH - 10 * AldeRen.Res.H);
            pos4 = new Vector2(AldeRen.Res.ScrW - 10 * AldeRen.Res.W, AldeRen.Res.ScrH - 10 * AldeRen.Res.H);
        }
        /*Storm*/
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                // The storm list is filled on the first zero-HP frame only. IsLoadPos stops later
                // frames from collecting again, and breakFA draws from the same list.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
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
                // Both counters grow by TElps only after HP reaches zero. Reaching either limit
                // ends this volley further down.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; }
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
            }
            else
            {
                // While the boss is alive, the volley ends once Chk500 reports on the last bullet
                // of the first emitter's first stream.
                Draw_NoHp0_IsLastOutScreen();
            }


            // A defense-field bomb converts bullets near the player into storm positions in
            // BombPos, whether or not the boss is alive.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Emitters keep moving after HP reaches zero until the bullet death counter reaches
            // its limit.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt)
            {
                blt1.Draw_Boss(pos1, _isHp0); blt2.Draw_Boss(pos2, _isHp0); blt3.Draw_Boss(pos3, _isHp0); blt4.Draw_Boss(pos4, _isHp0);
            }

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Checks every index of the four emitters. All four were built with the same BNum, so
        /// blt1.BNum bounds them all. An index is tested only once its first stream has fired and
        /// it is not already a storm; the three streams fire together.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt1 == null) return;
            if (blt1.RealPos1 == null) return;
            for (int j = 0; j < blt1.BNum; j++)
            {
                Vector2 temp = blt1.RealPos1[j];
                if (blt1.RealPos1[j].X != 9999 && !blt1.IsStorm[j]) Draw_Hp0_StormColl_Sub(blt1, _pos, j, _listP, _dist);

                temp = blt2.RealPos1[j];
                if (blt2.RealPos1[j].X != 9999 && !blt2.IsStorm[j]) Draw_Hp0_StormColl_Sub(blt2, _pos, j, _listP, _dist);

                temp = blt3.RealPos1[j];
                if (blt3.RealPos1[j].X != 9999 && !blt3.IsStorm[j]) Draw_Hp0_StormColl_Sub(blt3, _pos, j, _listP, _dist);

                temp = blt4.RealPos1[j];
                if (blt4.RealPos1[j].X != 9999 && !blt4.IsStorm[j]) Draw_Hp0_StormColl_Sub(blt4, _pos, j, _listP, _dist);

            }
        }
        /// <summary>
        /// Tests each of the three streams at index i against the center. A hit adds that bullet's
        /// position and sets the index's single IsStorm flag, which freezes all three streams at
        /// that index. The remaining streams are still tested in the same call, so one index can
        /// add up to three positions.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(BltMov013 _blt, Vector2 _enyPos, int i, List<Vector2> _listP, float _dist)
        {
            distX = MathHelper.Distance(_blt.RealPos1[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos1[i].Y, _enyPos.Y);
            if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(_blt.RealPos1[i]); _blt.IsStorm[i] = true; }
            distX = MathHelper.Distance(_blt.RealPos2[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos2[i].Y, _enyPos.Y);
            if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(_blt.RealPos2[i]); _blt.IsStorm[i] = true; }
            distX = MathHelper.Distance(_blt.RealPos3[i].X, _enyPos.X);
            distY = MathHelper.Distance(_blt.RealPos3[i].Y, _enyPos.Y);
            if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(_blt.RealPos3[i]); _blt.IsStorm[i] = true; }
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.RealPos1[blt1.RealPos1.Length - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
        }
    }
    /*===========================================*/
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// Delay in elapsed time between the start of consecutive volleys.
        /// </summary>
        const float bltGrpLmt = 1.7f;

        public Init init = new Init();

        public Ctrl() { }
        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd)
        {
            BaseInit();
            init.InitPrm(_hp, _brk
                , _pBg, _pEd, _spd);
        }
        public void Draw()
        {
            // ElpsTime stops at zero HP or at path end, so no new volley starts after that;
            // volleys already started keep drawing.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                if (BaseDraw())
                {
                    // Example: volley 3 starts once ElpsTime passes 5.1. There is no early exit,
                    // so all 40 are checked each frame; a finished volley returns at once through
                    // IsOver.
                    for (int i = 0; i < init.listBlt1.Length; i++) if (init.ElpsTime > i * bltGrpLmt) init.listBlt1[i].Draw(init.path.RealPos, init.path.IsHp0);
                }
        }
    }
    public class Init : InitBase
    {
        public float EnyItv = 0.22f;
        public Path.Path path;
        /// <summary>
        /// All 40 volleys are created and initialised up front in InitPrm.
        /// </summary>
        public Blt1[] listBlt1 = new Blt1[40];
        public Init() { }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd)
        {
            this.Init(_brk);
            // The path carries an FA1C enemy and uses 停1000 as its stop time limit.
            path = new Path.Path(new _043_FA._1.FA1C(_hp, Game1.Ctt.c太空巨蜂.Pic), _pBg, _pEd, _spd, _hp, 停1000);
            for (int i = 0; i < listBlt1.Length; i++)
            {
                listBlt1[i] = new Blt1();
                listBlt1[i].Init();
            }
        }
    }
}
