/*
 * Runs one boss bullet pattern, G1_BossBlt_5_R, for its whole life, including clearing it away
 * once _isHp0 is true. While the enemy lives, it draws the pattern and passes the pattern's last
 * shot to IsLastChk. Once _isHp0 is true, it gathers every shot near the enemy into
 * storm.StormPos. It then runs the storm and breakFA effects while two counters rise by TElps
 * until either limit sets IsOver. While a bomb's defense field begins, shots near
 * Game1.Braver.PReal are gathered into storm.BombPos the same way. Init must run first so BaseInit
 * and the pattern are reset.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P1_Blt3
{
    public class Blt3_2:BltBase,IBlt
    {
        public Blt.P1_Blt3.G1_BossBlt_5_R blt1 = new Blt.P1_Blt3.G1_BossBlt_5_R();

        public Blt3_2(){ }
        public void Init()
        {
            BaseInit();
            blt1.Init();
        }
        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos,bool _isHp0)
        {
            // Once IsOver is set, later calls return immediately.
            if (IsOver) { return; }
            if (_isHp0)
            {
                // The first HP-zero call collects shots within Game1.Storm_Big of the enemy into
                // storm.StormPos and sets IsLoadPos, so this gathering happens once and later
                // calls draw the effects instead.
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
                // Both counters advance only on HP-zero calls and stop at their limits; once
                // either one reaches its limit, the checks below set IsOver.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps; }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // The bomb gathering runs whether or not HP is zero, using Game1.Storm_Small as the
            // reach around Game1.Braver.PReal.
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // The pattern keeps drawing, even after HP reaches zero, until the bullet counter
            // reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt1.Draw_Boss(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) { IsOver = true; }
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) { IsOver = true; }
        }
        /// <summary>
        /// Checks index i of all 39 models of blt1 against _pos; the loop length comes from
        /// Model01.Pos, so every model's Pos must have at least that many entries.
        /// </summary>
        private void Draw_Hp0_StormColl
            (Microsoft.Xna.Framework.Vector2 _pos, float _dist,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP)
        {
            if (blt1 == null) { return; }
            if (blt1.Model01.Pos == null) { return; }
            for (int i = 0; i < blt1.Model01.Pos.Length; i++)
            {
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model01, _pos, blt1.IsStorm01, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model02, _pos, blt1.IsStorm02, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model03, _pos, blt1.IsStorm03, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model04, _pos, blt1.IsStorm04, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model05, _pos, blt1.IsStorm05, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model06, _pos, blt1.IsStorm06, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model07, _pos, blt1.IsStorm07, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model08, _pos, blt1.IsStorm08, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model09, _pos, blt1.IsStorm09, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model10, _pos, blt1.IsStorm10, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model11, _pos, blt1.IsStorm11, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model12, _pos, blt1.IsStorm12, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model13, _pos, blt1.IsStorm13, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model14, _pos, blt1.IsStorm14, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model15, _pos, blt1.IsStorm15, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model16, _pos, blt1.IsStorm16, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model17, _pos, blt1.IsStorm17, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model18, _pos, blt1.IsStorm18, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model19, _pos, blt1.IsStorm19, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model20, _pos, blt1.IsStorm20, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model21, _pos, blt1.IsStorm21, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model22, _pos, blt1.IsStorm22, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model23, _pos, blt1.IsStorm23, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model24, _pos, blt1.IsStorm24, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model25, _pos, blt1.IsStorm25, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model26, _pos, blt1.IsStorm26, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model27, _pos, blt1.IsStorm27, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model28, _pos, blt1.IsStorm28, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model29, _pos, blt1.IsStorm29, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model30, _pos, blt1.IsStorm30, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model31, _pos, blt1.IsStorm31, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model32, _pos, blt1.IsStorm32, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model33, _pos, blt1.IsStorm33, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model34, _pos, blt1.IsStorm34, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model35, _pos, blt1.IsStorm35, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model36, _pos, blt1.IsStorm36, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model37, _pos, blt1.IsStorm37, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model38, _pos, blt1.IsStorm38, i, _listP, _dist);
                Draw_Hp0_StormColl_Sub(blt1, blt1.Model39, _pos, blt1.IsStorm39, i, _listP, _dist);
            }
        }
        /// <summary>
        /// _IsStorm is one of blt1's own arrays, and arrays are reference types, so setting an
        /// entry here flags that shot inside the pattern itself.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub
            (Blt.P1_Blt3.G1_BossBlt_5_R _blt, Blt.P1_Blt3.G1_BossBlt_4_L_BltModel _model,
            Microsoft.Xna.Framework.Vector2 _pos, bool[] _IsStorm, int i,
            System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> _listP,float _dist)
        {
            // Shots whose X is 9999 are unplaced and are skipped.
            if (_model.Pos[i].X != 9999f)
            {
                // MathHelper.Distance returns the absolute difference, so distX and distY are the
                // gaps on each axis that are passed to IsOutScr.IsInStorm with the reach _dist.
                distX = Microsoft.Xna.Framework.MathHelper.Distance(_model.Pos[i].X, _pos.X);
                distY = Microsoft.Xna.Framework.MathHelper.Distance(_model.Pos[i].Y, _pos.Y);
                // Shots already flagged are skipped, so a bomb held over several frames adds each
                // position only once.
                if (!_IsStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_model.Pos[i]);
                    _IsStorm[i] = true;
                }
            }
        }
        /// <summary>
        /// Only the last entry of Model01.Pos is checked, so that array must hold at least one
        /// entry while HP is above zero.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt1.Model01.Pos[blt1.Model01.Pos.Length - 1];
            IsLastChk(V2Temp);
        }
    }
}
