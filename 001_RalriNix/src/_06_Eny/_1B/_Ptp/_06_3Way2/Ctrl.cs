/*
 * Fires five three-way bullet groups from an enemy, 0.5 apart in timer units. Each group aims at
 * wherever the player is at the moment it is released. Draw handles HP-zero storm cancellation,
 * the bomb defense field and bullet drawing in turn, and ends the pattern once the last group
 * leaves the screen or an HP-zero timer reaches its limit. A group is tested for cancellation by
 * its first bullet only, and then every bullet in it is flagged together.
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
    public class Ctrl : BltBase, IBlt
    {

        #region 子弹雨

        /// <summary>
        /// Five groups at 0.5 apart: the last one is released once fTimes passes 4 × 0.5 = 2.0.
        /// </summary>
        const int BNum = 5;
        const float Itv = 0.5f;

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
        float[] bltRo = new float[BNum];
        /// <summary>
        /// 随机旋转加权
        /// </summary>
        float[] bltRoPrm;

        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;



        #endregion




        public BltMov003_003Way[] listBltMov;



        /// <summary>
        /// Offsets and spin weights are drawn once here and reused by every Init cycle.
        /// </summary>
        public Ctrl() {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++) {
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.V2;
                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }//public Ctrl() {

        /// <summary>
        /// Must run before Draw, because the helpers index listBltMov and
        /// Draw_NoHp0_IsLastOutScreen does not null-check it.
        /// </summary>
        public void Init() {


            BaseInit();

            fTimes = 0;

            listBltMov = new BltMov003_003Way[BNum];


            #region Rotation
            for (int i = 0; i < BNum; i++)
                bltRo[i] = 0;
            #endregion
        }//void Init() {




        /// <summary>
        /// The storm is sized Storm_Small here for both the HP-zero and defense-field cases.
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



                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;//HP = 0 fFrmCot 从0开始加
                }


                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
                #endregion
            }//if (_isHp0) {
            else {
                Draw_NoHp0_IsLastOutScreen();
            }


            //183
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);




            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);


            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }//void Draw() {

        /// <summary>
        /// Every slot is checked on each frame, and due groups are created and drawn. While HP is
        /// zero the timer is frozen, so no new groups appear.
        /// </summary>
        void Draw_Blt(Vector2 _enyPos, bool _isHp0) {

            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W;//HP = 0 fFrmCot 停止

            for (int i = 0; i < listBltMov.Length; i++) {

                if (fTimes > i * Itv) {

                    // The target is the player's position at the moment of creation, so each group
                    // aims anew.
                    if (listBltMov[i] == null) listBltMov[i] = new BltMov003_003Way(_enyPos + ranPosAmend[i], Game1.Braver.PReal, Spd.B380, 1);

                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];//rotation

                    listBltMov[i].Draw();

                }

            }

        }




        /// <summary>
        /// Only RealPos[0] is measured. When it falls inside the storm radius, every bullet
        /// position in the group is appended and flagged, and one gem is awarded per group.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) {

            if (listBltMov == null) return;

            for (int i = 0; i < listBltMov.Length; i++) {

                #region null
                if (listBltMov[i] == null) continue;
                if (listBltMov[i].RealPos == null) continue;
                if (listBltMov[i].RealPos[0].X == 9999) continue;
                #endregion

                distX = MathHelper.Distance(listBltMov[i].RealPos[0].X, _pos.X);
                distY = MathHelper.Distance(listBltMov[i].RealPos[0].Y, _pos.Y);

                // Checking IsStorm[0] makes a group count only once, since all its flags are set
                // together below.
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
        /// The end test uses the first bullet of the last group with IsOutScr.Chk050.
        /// </summary>
        void Draw_NoHp0_IsLastOutScreen() {

            if (listBltMov[listBltMov.Length - 1] == null) return;

            V2Temp = listBltMov[listBltMov.Length - 1].RealPos[0];

            if (V2Temp.X != 9999)
                if (IsOutScr.Chk050(V2Temp)) IsOver = true;

        }


    }
}//namespace RalriNix {
