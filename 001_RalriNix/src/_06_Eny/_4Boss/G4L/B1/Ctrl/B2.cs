/*
 * Wraps a Blt.B2 shot pattern and turns its shots into storm effects and gems. While HP is above
 * zero, Draw runs the pattern and sets IsOver from Chk500 on the first listPtp1 shot. At zero HP
 * it gathers the shots near the enemy into the storm list once. It then plays the storm and
 * breakFA effects while two TElps counters run up to their BltBase limits. Whenever
 * MovTimeHlp.IsBeginDefenseField returns true, shots near the player are also gathered into the
 * bomb list. blt.IsStp1_Ok decides which shot collections are scanned.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework; using ContentSys;
using AldeRen;
using RalriNix._06_Eny._4Boss.G4L.B1.Blt;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Ctrl {
    public class B2 : BltBase , IBlt {
        private Blt.B2 blt;

        /// <summary>
        /// Reports the inner pattern's own end flag, which is separate from this wrapper's IsOver.
        /// </summary>
        public bool IsBltOver {
            get { return blt.IsOver; }
        }

        public B2(Vector2 _p,Vector2[,] _RealPos1,Vector2[,] _RealPos2) {
            blt = new Blt.B2(_p, _RealPos1,_RealPos2);
        }

        /// <summary>
        /// Must run before Draw; resets the shared BltBase state and then the inner pattern.
        /// </summary>
        public void Init() {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _p,bool _isHp0) {
            if (IsOver) return;

            if (_isHp0) {
                // The first zero-HP call, while storm.IsLoadPos is false, gathers the shots within
                // Game1.Storm_Big of _p and gives the same list to breakFA. Setting IsLoadPos
                // stops the gathering from repeating, and the effects are drawn only from the next
                // call on.
                if (!storm.IsLoadPos) {
                    Draw_Hp0_StormColl(_p,Game1.Storm_Big, storm.StormPos );
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                } else {
                    if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Each counter stops growing at its limit, and IsOver is set below as soon as
                // either one reaches it.
                if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
            } else {
                Draw_NoHp0_IsLastOutScreen();
            }


            // Runs whether HP is zero or not; the matching shots are added to storm.BombPos within
            // Game1.Storm_Small of the player.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            // The pattern is drawn until the shot counter reaches its limit, and _isHp0 is passed
            // on to it.
            if (isHp0_BltDeadCount<BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Step 1 scans the p1 and p2 position arrays; once blt.IsStp1_Ok is true, step 2 scans the
        /// listPtp1 and listPtp2 objects instead.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP) {
            if (blt == null) return;

            if (!blt.IsStp1_Ok) Draw_Hp0_StormColl_Stp1(_p, _dist, _listP);
            else Draw_Hp0_StormColl_Stp2(_p, _dist, _listP);
        }

        private void Draw_Hp0_StormColl_Stp1(Vector2 _p,float _dist, List<Vector2> _listP) {
            if (blt.p1 == null) return;
            if (blt.p2 == null) return;

            // Slots with X of 9999 are skipped. Distances are taken per axis with
            // MathHelper.Distance and judged together by IsInStorm against _dist.
            for (int i = 0; i < blt.p1.Count; i++)
                if (blt.p1[i].X != 9999) {
                    distX = MathHelper.Distance(blt.p1[i].X, _p.X);
                    distY = MathHelper.Distance(blt.p1[i].Y, _p.Y);
                    if (!blt.p1_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        // A shot already marked is skipped by the test above, so it adds its
                        // position and gem only once.
                        _listP.Add(blt.p1[i]);
                        blt.p1_Storm[i] = true;
                        Game1.score.AddGem(1);
                    }
                }

            for (int i = 0; i < blt.p2.Count; i++)
                if (blt.p2[i].X != 9999) {
                    distX = MathHelper.Distance(blt.p2[i].X, _p.X);
                    distY = MathHelper.Distance(blt.p2[i].Y, _p.Y);
                    if (!blt.p2_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.p2[i]);
                        blt.p2_Storm[i] = true;
                        Game1.score.AddGem(1);
                    }
                }
        }

        private void Draw_Hp0_StormColl_Stp2(Vector2 _p,float _dist, List<Vector2> _listP) {
            if (blt.listPtp1 == null) return;
            if (blt.listPtp2 == null) return;

            // Null or finished entries are skipped; index i of listPtp1_Storm must line up with
            // index i of listPtp1, and the same holds for listPtp2.
            for (int i = 0; i < blt.listPtp1.Count; i++)
                if(blt.listPtp1[i]!=null)
                if (!blt.listPtp1[i].IsOver) {
                    distX = MathHelper.Distance(blt.listPtp1[i].RealPos.X, _p.X);
                    distY = MathHelper.Distance(blt.listPtp1[i].RealPos.Y, _p.Y);
                    if (!blt.listPtp1_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPtp1[i].RealPos);
                        blt.listPtp1_Storm[i] = true;
                        Game1.score.AddGem(1);
                    }
                }
            
            for (int i = 0; i < blt.listPtp2.Count; i++)
                if (blt.listPtp2[i] != null)
                if (!blt.listPtp2[i].IsOver) {
                    distX = MathHelper.Distance(blt.listPtp2[i].RealPos.X, _p.X);
                    distY = MathHelper.Distance(blt.listPtp2[i].RealPos.Y, _p.Y);

                    if (!blt.listPtp2_Storm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                        _listP.Add(blt.listPtp2[i].RealPos);
                        blt.listPtp2_Storm[i] = true;
                        Game1.score.AddGem(1);
                    }
                }
        }

        /// <summary>
        /// Only the first listPtp1 entry decides the end, and only when both lists are non-empty.
        /// The Chk500 result is assigned to IsOver on each call.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen() {
            if (blt.listPtp1 == null) return;
            if (blt.listPtp2 == null) return;

            if (blt.listPtp1.Count == 0) return;
            if(blt.listPtp2.Count==0)return;

            if (blt.listPtp1[0] != null)
                IsOver = ChkLastOutScreen.Chk500(blt.listPtp1[0].RealPos);
        }
    }
}
