/*
 * Fires a row of bullets from an enemy one after another on a timer, and lets storms and the bomb
 * defense field cancel them. Blt keeps each bullet's random start offset and spin weight, creates
 * a bullet when its release time comes, and draws it until a storm flags it. Blt2 does the same,
 * but takes its speed in Init and works out its own last-shot and end flags. Ctrl owns a Blt and
 * must call Init before Draw, then Draw once per frame. When enemy HP is zero, Ctrl cancels nearby
 * bullets into a storm and ends the pattern when its timers run out; otherwise it ends once the
 * last bullet leaves the screen.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using RalriNix;
using AldeRen;
using RalriNix._06_Eny._1B;
using RalriNix._04_PtpHlp_Blt;
using AldeRen;

namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变
{
    /// <summary>
    /// 子弹
    /// </summary>
    public class Blt
    {
        #region 子弹雨
        /// <summary>
        /// 子弹数量
        /// </summary>
        int BNum = -1;
        /// <summary>
        /// 子弹时间间隔
        /// </summary>
        float Itv = -1;

        /// <summary>
        /// 子弹速度
        /// </summary>
        float spd;

        /// <summary>
        /// 随机偏移位置
        /// </summary>
        float tempX, tempY;
        /// <summary>
        /// 子弹定时器
        /// </summary>
        float fTimes;
        /// <summary>
        /// 子弹产生随机偏移
        /// </summary>
        Vector2[] ranPosAmend;
        /// <summary>
        /// 子弹旋转角度
        /// </summary>
        float[] bltRo;
        /// <summary>
        /// 随机旋转加权
        /// </summary>
        float[] bltRoPrm;

        /// <summary>
        /// Each bullet gets its own rotation weight between these bounds, so bullets in the row
        /// spin at slightly different rates.
        /// </summary>
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;



        /// <summary>
        /// 目标（为解决 由于动态面积变小，产生的无敌问题）
        /// </summary>
        Vector2 destPos;
        #endregion




        /// <summary>
        /// Set by Ctrl's storm collision and indexed like listBltMov; once true, Draw stops
        /// rotating and drawing that bullet.
        /// </summary>
        public bool[] IsStorm;

        public bool IsLastShot, IsOver;


        /// <summary>
        /// A slot stays null until its bullet's release time, then Draw creates the bullet there
        /// once.
        /// </summary>
        public BltMov002_001Way[] listBltMov;

        /// <summary>
        /// The offsets and spin weights are drawn only here, so every Init cycle of the same
        /// instance reuses them. Each offset axis is a value from -5 to 5, scaled by Res.V2.
        /// </summary>
        public Blt(int _BNum, float _Itv, float _spd) {
            spd = _spd;
            BNum = _BNum;
            Itv = _Itv;

            ranPosAmend = new Vector2[BNum];
            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++) {
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.V2;

                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }//public Blt(int _BNum, float _Itv, float _spd) {

        /// <summary>
        /// Must run before Draw, which indexes IsStorm and listBltMov without null checks.
        /// </summary>
        public void Init() {

            IsLastShot = false;
            IsOver = false;
            IsStorm = new bool[BNum];

            fTimes = 0;

            listBltMov = new BltMov002_001Way[BNum];


            #region Rotation
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
            #endregion

            // X of 9999 marks the target as not yet captured; the next Draw replaces it with the
            // player's position.
            destPos = new Vector2(9999, 9999);

        }//void Init() {



        /// <summary>
        /// Bullet i is due once fTimes &gt; i * Itv. With the Itv of 0.02 that Ctrl passes, bullet
        /// 0 appears on the first frame that fTimes rises above 0, and bullet 3 appears after
        /// fTimes passes 0.06.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0) {

            // While HP is zero the timer is frozen, so no new bullets are released, but bullets
            // already out keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;//HP = 0 fFrmCot 停止

            // The target is captured once per Init, so every bullet in the row flies at the same
            // point even if the player moves afterwards.
            if (destPos.X == 9999) destPos = Game1.Braver.PReal;
            for (int i = 0; i < listBltMov.Length; i++) {


                if (fTimes > i * Itv) {


                    // Start point is the enemy's position at release time plus this bullet's fixed
                    // offset, so starts follow the enemy while the target stays fixed.
                    if (listBltMov[i] == null) listBltMov[i] = new BltMov002_001Way(_enyPos + ranPosAmend[i], destPos, spd);





                    // A cancelled bullet keeps its slot, so the slot is not recreated, but it is
                    // no longer spun or drawn.
                    if (!IsStorm[i]) {
                        bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];//rotation
                        listBltMov[i].Draw(RalriNix.Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
                    }


                } else {
                    // Release times grow with i, so once one bullet is not yet due, none of the
                    // later ones are; the loop stops here.
                    return;
                }


            }//for (int i = 0; i < listBltMov.Length; i++) {




        }

    }


    /// <summary>
    /// 子弹
    /// </summary>
    public class Blt2
    {
        #region 子弹雨
        /// <summary>
        /// 子弹数量
        /// </summary>
        int BNum = -1;
        /// <summary>
        /// 子弹时间间隔
        /// </summary>
        float Itv = -1;

        /// <summary>
        /// 子弹速度
        /// </summary>
        float spd;

        /// <summary>
        /// 随机偏移位置
        /// </summary>
        float tempX, tempY;
        /// <summary>
        /// 子弹定时器
        /// </summary>
        float fTimes;
        /// <summary>
        /// 子弹产生随机偏移
        /// </summary>
        Vector2[] ranPosAmend;
        /// <summary>
        /// 子弹旋转角度
        /// </summary>
        float[] bltRo;
        /// <summary>
        /// 随机旋转加权
        /// </summary>
        float[] bltRoPrm;

        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;



        /// <summary>
        /// 目标（为解决 由于动态面积变小，产生的无敌问题）
        /// </summary>
        Vector2 destPos;
        #endregion




        public bool[] IsStorm;

        public bool IsLastShot, IsOver;


        public BltMov002_001Way[] listBltMov;

        /// <summary>
        /// Unlike Blt, speed is not fixed here but set in each Init call, so one instance can
        /// replay the row at different speeds.
        /// </summary>
        public Blt2(int _BNum, float _Itv) {
            BNum = _BNum;
            Itv = _Itv;

            ranPosAmend = new Vector2[BNum];
            bltRo = new float[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++) {
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.V2;

                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }//public Blt2(int _BNum, float _Itv) {

        /// <summary>
        /// Must run before Draw; resets the timer, slots, flags, spin angles and target for a new
        /// cycle.
        /// </summary>
        public void Init(float _spd) {

            IsLastShot = false;
            IsOver = false;
            IsStorm = new bool[BNum];

            fTimes = 0;

            spd = _spd;
            listBltMov = new BltMov002_001Way[BNum];


            #region Rotation
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
            #endregion

            destPos = new Vector2(9999, 9999);

        }//void Init() {



        public void Draw(Vector2 _enyPos, bool _isHp0) {

            // After the row has ended, Draw neither advances the timer nor draws anything.
            if (IsOver) { return; }

            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;//HP = 0 fFrmCot 停止

            #region 发射最后一弹
            // IsLastShot turns true once the last slot holds a bullet whose position has been set,
            // meaning X is not 9999.
            if (!IsLastShot)
                if (listBltMov != null)
                    if (listBltMov[listBltMov.Length - 1] != null) {
                        if (listBltMov[listBltMov.Length - 1].RealPos.X != 9999) IsLastShot = true;
                    }
            #endregion

            #region IsHp0 && 子弹出画面
            // After the last shot, the row ends once that last bullet is outside the screen, as
            // judged by IsOutScr.Chk050.
            if (IsLastShot && !IsOver)
                if (listBltMov != null)
                    if (listBltMov[listBltMov.Length - 1] != null) {
                        if (listBltMov[listBltMov.Length - 1].RealPos.X != 9999)
                            if (IsOutScr.Chk050(listBltMov[listBltMov.Length - 1].RealPos)) IsOver = true;
                    }

            #endregion



            if (destPos.X == 9999) destPos = Game1.Braver.PReal;
            for (int i = 0; i < listBltMov.Length; i++) {


                if (fTimes > i * Itv) {


                    if (listBltMov[i] == null) listBltMov[i] = new BltMov002_001Way(_enyPos + ranPosAmend[i], destPos, spd);





                    if (!IsStorm[i]) {
                        bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];//rotation
                        listBltMov[i].Draw(RalriNix.Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
                    }


                } else {
                    return;
                }


            }//for (int i = 0; i < listBltMov.Length; i++) {






        }

    }
}//namespace RalriNix {



namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变 {
    /// <summary>
    /// 子弹控制
    /// </summary>
    public class Ctrl : BltBase, IBlt {

        /// <summary>
        /// Seven bullets 0.02 apart: the last one is released once fTimes passes 6 × 0.02 = 0.12.
        /// </summary>
        const int bltNum = 7;
        const float itv = 0.02f;

        public Blt blt;

        public Ctrl() {
            // The Blt is built once with speed Spd.B450, so its random offsets persist across Init
            // calls.
            blt = new Blt(bltNum, itv, Spd.B450);
        }

        /// <summary>
        /// BaseInit and blt.Init both need to run before Draw, since Draw reads the storm state and
        /// the bullet slots.
        /// </summary>
        public void Init() {


            BaseInit();

            blt.Init();

        }//void Init() {

        /// <summary>
        /// Each frame has three steps. Handle the HP-zero storm, or check whether the last bullet
        /// is off screen. Cancel bullets hit by the bomb defense field. Then draw the row while the
        /// bullet timer allows.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0) {

            if (IsOver) { return; }



            if (_isHp0) {
                #region HP == 0 && StormColl
                // On the first HP-zero frame, bullets within Storm_Big2 of the enemy are cancelled
                // into storm.StormPos, and the flash takes those same positions. IsLoadPos keeps
                // this from happening again.
                if (!storm.IsLoadPos) {

                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);

                    //StormBreakFlash
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;

                } else {
                    // On later frames the storm and its break flash are drawn only until the storm
                    // timer reaches its limit.
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }



                // Both HP-zero timers add elapsed time only below their limits, so each stops
                // right after crossing its limit.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;//HP = 0 fFrmCot 从0开始加
                }


                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
                #endregion
            }//if (_isHp0) {
            else {
                // While the enemy is alive, the pattern ends once the last bullet is past the
                // Chk150 screen check.
                Draw_NoHp0_IsLastOutScreen();
            }


            //183 
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);




            // Bullets stop being drawn once the HP-zero bullet timer hits its limit. The
            // defense-field check above runs every frame regardless of HP, adding cancelled
            // positions around the player to storm.BombPos.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Either timer reaching its limit ends the pattern; the off-screen check can also set
            // IsOver earlier.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }//void Draw() {




        /// <summary>
        /// Compares each released bullet's X and Y distance to _pos with IsOutScr.IsInStorm using
        /// radius _dist. Each hit position is appended to _listP for the storm to draw.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {

            if (blt == null) return;
            if (blt.listBltMov == null) return;

            for (int i = 0; i < blt.listBltMov.Length; i++) {

                #region null
                if (blt.listBltMov[i] == null) continue;
                // Positions with X of 9999 have not been placed yet and are skipped.
                if (blt.listBltMov[i].RealPos.X == 9999) continue;
                #endregion

                distX = MathHelper.Distance(blt.listBltMov[i].RealPos.X, _pos.X);
                distY = MathHelper.Distance(blt.listBltMov[i].RealPos.Y, _pos.Y);

                if (!blt.IsStorm[i] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                    _listP.Add(blt.listBltMov[i].RealPos);
                    blt.IsStorm[i] = true;
                    // Each cancelled bullet awards one gem. IsStorm is checked first, so a
                    // bullet already cancelled is not counted again on a later call.
                    Game1.score.AddGem(1);
                }



            }

        }

        /// <summary>
        /// Bullets are created in index order, so a non-null last slot means the whole row has been
        /// released. IsOver is overwritten with the result of each check.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen() {

            if (blt == null) return;
            if (blt.listBltMov == null) return;

            if (blt.listBltMov[blt.listBltMov.Length - 1] != null) {
                V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos;
                if (V2Temp.X != 9999)
                    IsOver = ChkLastOutScreen.Chk150(V2Temp);
            }
        }//void Draw_NoHp0_IsLastOutScreen() {


    }
}//namespace RalriNix {
