/*
 * Runs one attack made of 36 bullet groups that share one anchor point offset from the enemy, and
 * decides each frame when the attack is finished. Init must run before Draw: it calls BaseInit,
 * then gives every group the shared count and its own second argument. While the enemy is alive,
 * Draw ends the attack once the last slot of the first group passes the Chk300 test. Once HP is
 * zero, the first frame gathers nearby bullet positions into the storm list; later frames draw the
 * storm effects while two timers count up. A bomb's defense field can pull bullets near the player
 * into a separate list, and bullets are drawn until their timer reaches its limit.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using BltNewBlt1 = RalriNix._06_Eny._4Boss.G2.B1.Blt.NewBlt1;

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
    /// <summary>
    /// Holds the 36 groups in separate fields and feeds all of them the same anchor point and HP
    /// flag.
    /// </summary>
    public class NewBlt1 : BltBase, IBlt
    {
        /// <summary>
        /// Creates every group up front so that Init only has to configure them.
        /// </summary>
        public NewBlt1()
        {

            blt_l_0 = new BltNewBlt1();
            blt_l_10 = new BltNewBlt1();
            blt_l_20 = new BltNewBlt1();
            blt_l_30 = new BltNewBlt1();
            blt_l_40 = new BltNewBlt1();
            blt_l_50 = new BltNewBlt1();
            blt_l_60 = new BltNewBlt1();
            blt_l_70 = new BltNewBlt1();
            blt_l_80 = new BltNewBlt1();
            blt_l_90 = new BltNewBlt1();
            blt_l_100 = new BltNewBlt1();
            blt_l_110 = new BltNewBlt1();
            blt_l_120 = new BltNewBlt1();
            blt_l_130 = new BltNewBlt1();
            blt_l_140 = new BltNewBlt1();
            blt_l_150 = new BltNewBlt1();
            blt_l_160 = new BltNewBlt1();
            blt_l_170 = new BltNewBlt1();
            blt_l_180 = new BltNewBlt1();
            blt_l_190 = new BltNewBlt1();
            blt_l_200 = new BltNewBlt1();
            blt_l_210 = new BltNewBlt1();
            blt_l_220 = new BltNewBlt1();
            blt_l_230 = new BltNewBlt1();
            blt_l_240 = new BltNewBlt1();
            blt_l_250 = new BltNewBlt1();
            blt_l_260 = new BltNewBlt1();
            blt_l_270 = new BltNewBlt1();
            blt_l_280 = new BltNewBlt1();
            blt_l_290 = new BltNewBlt1();
            blt_l_300 = new BltNewBlt1();
            blt_l_310 = new BltNewBlt1();
            blt_l_320 = new BltNewBlt1();
            blt_l_330 = new BltNewBlt1();
            blt_l_340 = new BltNewBlt1();
            blt_l_350 = new BltNewBlt1();
        }
        /// <summary>
        /// Shared first argument to every group's Init.
        /// </summary>
        const int count = 30;
        private BltNewBlt1 blt_l_0;
        private BltNewBlt1 blt_l_10;
        private BltNewBlt1 blt_l_20;
        private BltNewBlt1 blt_l_30;
        private BltNewBlt1 blt_l_40;
        private BltNewBlt1 blt_l_50;
        private BltNewBlt1 blt_l_60;
        private BltNewBlt1 blt_l_70;
        private BltNewBlt1 blt_l_80;
        private BltNewBlt1 blt_l_90;

        private BltNewBlt1 blt_l_100;
        private BltNewBlt1 blt_l_110;
        private BltNewBlt1 blt_l_120;
        private BltNewBlt1 blt_l_130;
        private BltNewBlt1 blt_l_140;
        private BltNewBlt1 blt_l_150;
        private BltNewBlt1 blt_l_160;
        private BltNewBlt1 blt_l_170;
        private BltNewBlt1 blt_l_180;
        private BltNewBlt1 blt_l_190;

        private BltNewBlt1 blt_l_200;
        private BltNewBlt1 blt_l_210;
        private BltNewBlt1 blt_l_220;
        private BltNewBlt1 blt_l_230;
        private BltNewBlt1 blt_l_240;
        private BltNewBlt1 blt_l_250;
        private BltNewBlt1 blt_l_260;
        private BltNewBlt1 blt_l_270;
        private BltNewBlt1 blt_l_280;
        private BltNewBlt1 blt_l_290;

        private BltNewBlt1 blt_l_300;
        private BltNewBlt1 blt_l_310;
        private BltNewBlt1 blt_l_320;
        private BltNewBlt1 blt_l_330;
        private BltNewBlt1 blt_l_340;
        private BltNewBlt1 blt_l_350;
        /// <summary>
        /// Offset from the enemy position to the anchor of all 36 groups. Its X is the negative of
        /// NewBlt2's offset. It is multiplied by Res.V2 once, when the static field is initialised.
        /// </summary>
        private static Vector2 adj = new Vector2(-56f, -15f) * Res.V2;

        public void Init()
        {
            BaseInit();
            
            blt_l_0.Init(count, 0);
            blt_l_10.Init(count, 10);
            blt_l_20.Init(count, 20);
            // count is 30, so this call passes 30 as the second argument, the same value the step
            // of 10 in the other calls gives.
            blt_l_30.Init(count, count);
            blt_l_40.Init(count, 40);
            blt_l_50.Init(count, 50);
            blt_l_60.Init(count, 60);
            blt_l_70.Init(count, 70);
            blt_l_80.Init(count, 80);
            blt_l_90.Init(count, 90);

            blt_l_100.Init(count, 100);
            blt_l_110.Init(count, 110);
            blt_l_120.Init(count, 120);
            blt_l_130.Init(count, 130);
            blt_l_140.Init(count, 140);
            blt_l_150.Init(count, 150);
            blt_l_160.Init(count, 160);
            blt_l_170.Init(count, 170);
            blt_l_180.Init(count, 180);
            blt_l_190.Init(count, 190);

            blt_l_200.Init(count, 200);
            blt_l_210.Init(count, 210);
            blt_l_220.Init(count, 220);
            blt_l_230.Init(count, 230);
            blt_l_240.Init(count, 240);
            blt_l_250.Init(count, 250);
            blt_l_260.Init(count, 260);
            blt_l_270.Init(count, 270);
            blt_l_280.Init(count, 280);
            blt_l_290.Init(count, 290);

            blt_l_300.Init(count, 300);
            blt_l_310.Init(count, 310);
            blt_l_320.Init(count, 320);
            blt_l_330.Init(count, 330);
            blt_l_340.Init(count, 340);
            blt_l_350.Init(count, 350);
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Once IsOver is set the whole method does nothing, including the bomb collection
            // below.
            if (IsOver) return;

            if (_isHp0)
            {
                // The first frame with HP at zero only gathers positions: bullets within
                // Game1.Storm_Big of the enemy go into storm.StormPos, which breakFA then takes as
                // its list. The storm itself is first drawn on the next frame.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    //描画
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        // Storm and breakFA are drawn only while the storm timer is below its
                        // limit.
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

                // Both timers grow by MovTimeHlp.TElps on each frame with HP at zero and stop
                // growing once they reach their limits; here they do not advance while the enemy
                // is alive.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                // While the enemy is alive, the off-screen test on the first group is what ends
                // the attack.
                Draw_NoHp0_IsLastOutScreen();
            }

            // Runs whether or not HP is zero: when the bomb's defense field begins, bullets within
            // Game1.Storm_Small of the player's PReal are added to storm.BombPos. Because this
            // uses the same IsStorm flags, a bullet caught here is not added to StormPos later,
            // and a bullet already in StormPos is not added here.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // After HP reaches zero, bullets keep being drawn until the bullet timer reaches its
            // limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);

            // Either timer reaching its limit ends the attack, so the shorter limit stops storm
            // drawing and bullet drawing together.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Every group gets the same point, the enemy position plus adj; for example, an enemy at
        /// (400, 300) with Res.V2 of (1, 1) gives (344, 285).
        /// </summary>
        private void Draw_Blt(Vector2 _pos, bool _isHp0)
        {
            blt_l_0.Draw(_pos + adj, _isHp0);
            blt_l_10.Draw(_pos + adj, _isHp0);
            blt_l_20.Draw(_pos + adj, _isHp0);
            blt_l_30.Draw(_pos + adj, _isHp0);
            blt_l_40.Draw(_pos + adj, _isHp0);
            blt_l_50.Draw(_pos + adj, _isHp0);
            blt_l_60.Draw(_pos + adj, _isHp0);
            blt_l_70.Draw(_pos + adj, _isHp0);
            blt_l_80.Draw(_pos + adj, _isHp0);
            blt_l_90.Draw(_pos + adj, _isHp0);

            blt_l_100.Draw(_pos + adj, _isHp0);
            blt_l_110.Draw(_pos + adj, _isHp0);
            blt_l_120.Draw(_pos + adj, _isHp0);
            blt_l_130.Draw(_pos + adj, _isHp0);
            blt_l_140.Draw(_pos + adj, _isHp0);
            blt_l_150.Draw(_pos + adj, _isHp0);
            blt_l_160.Draw(_pos + adj, _isHp0);
            blt_l_170.Draw(_pos + adj, _isHp0);
            blt_l_180.Draw(_pos + adj, _isHp0);
            blt_l_190.Draw(_pos + adj, _isHp0);

            blt_l_200.Draw(_pos + adj, _isHp0);
            blt_l_210.Draw(_pos + adj, _isHp0);
            blt_l_220.Draw(_pos + adj, _isHp0);
            blt_l_230.Draw(_pos + adj, _isHp0);
            blt_l_240.Draw(_pos + adj, _isHp0);
            blt_l_250.Draw(_pos + adj, _isHp0);
            blt_l_260.Draw(_pos + adj, _isHp0);
            blt_l_270.Draw(_pos + adj, _isHp0);
            blt_l_280.Draw(_pos + adj, _isHp0);
            blt_l_290.Draw(_pos + adj, _isHp0);

            blt_l_300.Draw(_pos + adj, _isHp0);
            blt_l_310.Draw(_pos + adj, _isHp0);
            blt_l_320.Draw(_pos + adj, _isHp0);
            blt_l_330.Draw(_pos + adj, _isHp0);
            blt_l_340.Draw(_pos + adj, _isHp0);
            blt_l_350.Draw(_pos + adj, _isHp0);
        }

        /// <summary>
        /// Adds the position of every live bullet within _dist of _pos to _listP and flags it in
        /// IsStorm. A bullet already flagged in IsStorm is skipped, so the same bullet is not
        /// added again on later frames.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // Groups are scanned from blt_l_0 to blt_l_350, so positions enter _listP in that
            // order.
            Draw_Hp0_StormColl_Sub(ref blt_l_0, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_10, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_20, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_30, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_40, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_50, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_60, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_70, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_80, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_90, _pos, _dist, _listP);

            Draw_Hp0_StormColl_Sub(ref blt_l_100, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_110, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_120, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_130, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_140, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_150, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_160, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_170, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_180, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_190, _pos, _dist, _listP);

            Draw_Hp0_StormColl_Sub(ref blt_l_200, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_210, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_220, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_230, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_240, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_250, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_260, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_270, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_280, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_290, _pos, _dist, _listP);

            Draw_Hp0_StormColl_Sub(ref blt_l_300, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_310, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_320, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_330, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_340, _pos, _dist, _listP);
            Draw_Hp0_StormColl_Sub(ref blt_l_350, _pos, _dist, _listP);
        }

        /// <summary>
        /// The ref parameter is never reassigned here; the group's IsStorm array is changed in
        /// place. A null group adds nothing.
        /// </summary>
        private void Draw_Hp0_StormColl_Sub(ref BltNewBlt1 _blt, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (_blt != null)
            {
                for (int i = 0; i < _blt.Pos.Length; i++)
                {
                    Vector2 p = _blt.Pos[i];
                    // Slots whose X is 9999f are passed over without a distance test.
                    if (_blt.Pos[i].X != 9999f)
                    {
                        // Axis distances are absolute differences: a bullet at (120, 80) and a
                        // centre at (100, 100) give 20 and 20, which IsOutScr.IsInStorm then
                        // weighs against _dist. distX and distY are shared fields reused for each
                        // slot.
                        distX = MathHelper.Distance(p.X, _pos.X);
                        distY = MathHelper.Distance(p.Y, _pos.Y);
                        // The IsStorm check comes first, so a flagged slot never reaches
                        // IsInStorm.
                        if (!_blt.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(_blt.Pos[i]);
                            _blt.IsStorm[i] = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the last slot of blt_l_0, so the other 35 groups never end the attack; Pos
        /// must hold at least one element.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt_l_0 == null) return;
            if (blt_l_0.Pos == null) return;

            V2Temp = blt_l_0.Pos[blt_l_0.Pos.Length - 1];
            if (V2Temp.X != 9999f)
            {
                // IsOutScr.Chk300 decides the bound; a slot with an X of 9999f skips the test and
                // leaves IsOver unchanged.
                if (IsOutScr.Chk300(V2Temp)) IsOver = true;
            }
        }
    }
}
