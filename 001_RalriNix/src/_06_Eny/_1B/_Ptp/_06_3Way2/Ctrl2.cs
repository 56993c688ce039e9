/*
 * Fires a configurable number of three-way groups at speed Spd.B400, each spread with an angle
 * adjustment of 7 and aimed at the player when released. The shot sound plays once per Init cycle,
 * at the first release. Storm handling, defense field and timers follow the same order as the
 * other controllers: storm or end check, then defense field, then bullets. The end check uses the
 * last bullet of the last group, guarded against null and empty lists, with IsOutScr.Chk300.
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

namespace RalriNix._06_Eny._1B._Ptp._06_3Way2
{
    /// <summary>
    /// 子弹控制
    /// </summary>
    public class Ctrl2 : BltBase, IBlt
    {
        #region 3Way
        /// <summary>
        /// 3Way 向量调整角度
        /// </summary>
        int angleAdj = 7;
        #endregion



        #region 子弹雨
        /// <summary>
        /// 子弹数量
        /// </summary>
        int BNum = 3;
        /// <summary>
        /// 子弹时间间隔
        /// </summary>
        float itv = 0.017f;

        /// <summary>
        /// 随机偏移位置 X
        /// </summary>
        float tempX;
        /// <summary>
        /// 随机偏移位置 Y
        /// </summary>
        float tempY;
        /// <summary>
        /// 子弹定时器
        /// </summary>
        float fTimes;
        /// <summary>
        /// 子弹产生随机偏移
        /// </summary>
        Vector2[] ranPosAmend;
        /// <summary>
        /// 3Way子弹旋转角度
        /// </summary>
        float[] bltRo;
        /// <summary>
        /// 随机旋转加权
        /// </summary>
        float[] bltRoPrm;

        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;
        #endregion


        #region 子弹速率
        /// <summary>
        /// 子弹速度
        /// </summary>
        float spd = Spd.B400;
        #endregion


        public BltMov003_003Way[] listBltMov;

        /// <summary>
        /// The field defaults for count and interval are replaced here, and all per-group arrays
        /// are sized by _bnum.
        /// </summary>
        public Ctrl2(int _bnum, float _itv) {

            BNum = _bnum;
            itv = _itv;

            bltRo = new float[BNum];
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++) {
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.V2;
                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }//public Ctrl2(int _bnum, float _itv) {

        /// <summary>
        /// Clearing isPlaySE lets the shot sound play again on the next cycle.
        /// </summary>
        public void Init() {

            BaseInit();

            fTimes = 0;

            listBltMov = new BltMov003_003Way[BNum];


            #region Rotation
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
            #endregion

            isPlaySE = false;
        }//void Init() {

        /// <summary>
        /// Must follow Init each cycle. Once IsOver is set, nothing else runs.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0) {

            if (IsOver) { return; }

            if (_isHp0) {

                #region HP == 0 && StormColl
                if (!storm.IsLoadPos) {

                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);

                    //StormBreakFlash
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;

                } else {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }



                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;//HP = 0 fFrmCot 从0开始加

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                #endregion
            }//if (_isHp0) {
            else {
                Draw_NoHp0_IsLastOutScreen();
            }


            #region DefenseField
            //183 
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion


            // Groups keep drawing after HP zero until the bullet timer reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }//void Draw() {




        #region Style

        /// <summary>
        /// Scratch field that holds the bullet count of the last group in
        /// Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int ii;
        #endregion

        /// <summary>
        /// Makes the shot sound play only once per Init cycle.
        /// </summary>
        bool isPlaySE;

        /// <summary>
        /// Group i is due once fTimes &gt; i * itv. With 3 groups and itv 0.017, group 2 appears
        /// after fTimes passes 0.034.
        /// </summary>
        void Draw_Blt(Vector2 _enyPos, bool _isHp0) {

            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;//HP = 0 fFrmCot 停止

            for (int i = 0; i < listBltMov.Length; i++) {

                if (fTimes > i * itv) {

                    // Runs on every frame where a group is due, but isPlaySE lets only the first
                    // of these calls play.
                    PlaySE();

                    if (listBltMov[i] == null) listBltMov[i] = new BltMov003_003Way(_enyPos + ranPosAmend[i], Game1.Braver.PReal, spd, angleAdj);

                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];//rotation

                    listBltMov[i].Draw();

                }//if (fTimes > i * itv) {

            }//for (int i = 0; i < listBltMov.Length; i++) {


        }




        /// <summary>
        /// A group is cancelled as a whole when its first bullet is within _dist of _pos. All its
        /// positions go to _listP, and one gem is awarded per group.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {

            if (listBltMov == null) return;

            for (int i = 0; i < listBltMov.Length; i++) {


                if (listBltMov[i] == null) continue;
                if (listBltMov[i].RealPos == null) continue;
                if (listBltMov[i].RealPos[0].X == 9999) continue;

                distX = MathHelper.Distance(listBltMov[i].RealPos[0].X, _pos.X);
                distY = MathHelper.Distance(listBltMov[i].RealPos[0].Y, _pos.Y);

                if (!listBltMov[i].IsStorm[0] && IsOutScr.IsInStorm(distX, distY, _dist)) {
                    for (int ii = 0; ii < listBltMov[i].RealPos.Count; ii++) {
                        _listP.Add(listBltMov[i].RealPos[ii]);
                        listBltMov[i].IsStorm[ii] = true;
                    }
                    Game1.score.AddGem(1);
                }



            }

        }


        /// <summary>
        /// Checks the last bullet of the last group rather than the first.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen() {


            if (listBltMov == null) return;
            if (listBltMov[listBltMov.Length - 1] == null) return;
            if (listBltMov[listBltMov.Length - 1].RealPos == null) return;

            ii = listBltMov[listBltMov.Length - 1].RealPos.Count;

            // An empty position list would make the index below -1, so the check stops here.
            if (ii == 0) return;


            V2Temp = listBltMov[listBltMov.Length - 1].RealPos[ii - 1];
            if (V2Temp.X != 9999)
                if (IsOutScr.Chk300(V2Temp)) IsOver = true;

        }//void Draw_NoHp0_IsLastOutScreen() {



        /// <summary>
        /// Plays the enemy shot sound at 0.3 volume, at most once until Init clears the flag.
        /// </summary>
        void PlaySE() {
            if (!isPlaySE) {
                isPlaySE = true;
                Game1.SE.PlaySE_EnyShot1(0.3f);
            }
        }


    }
}//namespace RalriNix {
