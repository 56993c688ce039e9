/*
 * Fires 25 rings of 28 bullets that burst outward from the anchor position, releasing one ring
 * each time a shared timer passes another 0.1. Random spawn offsets are drawn once in the
 * constructor and kept across Init calls. Init only resets the timer, the flags and the 9999
 * not-spawned sentinel. Draw handles the IsLastShot delay and the IsOver check on the last ring's
 * last bullet. MovBlt then places a ring on its first call and afterwards moves every bullet
 * straight out along its own direction each frame.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.Ctrl004.Blt
{
    /// <summary>
    /// 光点子弹不动,移动出去
    /// </summary>
    public class BltMov015_3
    {
        private float fTimes = 0.0f;
        private const int grpNum = 25;
        private const int num = 28;
        /// <summary>
        /// Ring i is released when fTimes exceeds i*0.1, so ring 24 needs fTimes above 2.4.
        /// </summary>
        private const float itv = 0.1f;
        private const int spd = 700;
        private float fRo = 0.0f;
        public bool IsLastShot = false;
        public bool IsOver = false;
        public Vector2[,] v2RealPos = new Vector2[BltMov015_3.grpNum,BltMov015_3.num];
        public bool[,] IsStorm = new bool[BltMov015_3.grpNum,BltMov015_3.num];
        /// <summary>
        /// Per-bullet spawn offset. Each axis comes from the four-bound RanHlp.Flt call, scaled by
        /// Res.V2, and Init does not redraw it.
        /// </summary>
        private Vector2[,] v2RanPos = new Vector2[BltMov015_3.grpNum,BltMov015_3.num];
        
        /// <summary>
        /// 伯开枪子弹显示出来后,等待一段时间,再发射最后一颗子弹。
        /// </summary>
        private float fDelay = 0.0f;
        /// <summary>
        /// After the last ring's last bullet has spawned, 0.12 of TElps must pass before IsLastShot
        /// is raised. Blt1 uses that flag to start its next set.
        /// </summary>
        private float fDelayLmt = 0.12f;

        #region Ctor
        public BltMov015_3(){
            for(int j = 0; j < BltMov015_3.grpNum; j++){
                for(int i = 0; i < BltMov015_3.num; i++){
                    this.v2RanPos[j,i] = new Vector2(
                        RanHlp.Flt(-11.0f,-3.0f,3.0f,11.0f),RanHlp.Flt(-11.0f,-3.0f,3.0f,11.0f)
                        ) * Res.V2;
                    this.v2RealPos[j,i] = Vector2.Zero;
                }
            }
        }
        #endregion
        #region Method
        public void Init(){
            this.fDelay = 0.0f;
            this.IsOver = false;
            this.IsLastShot = false;
            this.fTimes = 0.0f;
            this.IsStorm = new bool[BltMov015_3.grpNum,BltMov015_3.num];
            for(int j = 0; j < BltMov015_3.grpNum; j++){
                for(int i = 0; i < BltMov015_3.num; i++){
                    v2RealPos[j,i].X = 9999.0f;
                }
            }
        }
        public void Draw(Vector2 _pos,bool _isHp0){
            if(this.IsOver){
                return;
            }
            #region 末弹
            {
                if(this.IsLastShot == false){
                    if(this.v2RealPos[BltMov015_3.grpNum - 1,BltMov015_3.num - 1].X != 9999.0f){
                        if(this.fDelay < this.fDelayLmt){ this.fDelay += MovTimeHlp.TElps;}
                        else{ this.IsLastShot = true;}
                    }
                }
                if(this.IsLastShot == true && this.IsOver == false){
                    if(this.v2RealPos[BltMov015_3.grpNum - 1,BltMov015_3.num - 1].X != 9999.0f){
                        if(IsOutScr.Chk200(this.v2RealPos[BltMov015_3.grpNum - 1,BltMov015_3.num - 1])){
                            this.IsOver = true;
                        }
                    }
                }
            }
            #endregion
            // The timer freezes at zero HP or while Cfg.IsStatus_BraverCollided is true. That only
            // holds back new rings; released rings keep moving.
            if(_isHp0 == false && Cfg.IsStatus_BraverCollided == false){ this.fTimes += Cfg.ItvPlus / Res.W * 10.0f; }
            for(int i = 0; i < BltMov015_3.grpNum; i++){
                if(fTimes > i * BltMov015_3.itv){
                    MovBlt(i,_pos);
                }
            }
        }
        #region DrawPrivate
        private void MovBlt(int i,Vector2 v2APos){
            // Bullet 0 stands for its ring. While it is unspawned, all 28 bullets are placed
            // together, each at the anchor plus its offset plus a 20 * Cfg.ItvPlus step along its
            // direction.
            if(this.v2RealPos[i,0].X == 9999.0f){
                for(int j = 0; j < BltMov015_3.num; j++){
                    v2RealPos[i,j].X = v2APos.X + v2RanPos[i,j].X + Cir.c0028.x[j] * 20 * Cfg.ItvPlus;
                    v2RealPos[i,j].Y = v2APos.Y + v2RanPos[i,j].Y + Cir.c0028.y[j] * 20 * Cfg.ItvPlus;
                }
            }
            for(int j = 0; j < BltMov015_3.num; j++){
                if(this.IsStorm[i,j] == false){
                    // Speed is 700 * Cfg.ItvPlus along table entry j, so the ring spreads outward
                    // in 28 directions.
                    v2RealPos[i,j].X += Cir.c0028.x[j] * Cfg.ItvPlus * BltMov015_3.spd;
                    v2RealPos[i,j].Y += Cir.c0028.y[j] * Cfg.ItvPlus * BltMov015_3.spd;
                    fRo = -(Cir.c0028.ro[j] + Cir.c0360.ro[90]);
                    Game1.Ctt.c.draw菱形红(v2RealPos[i,j],fRo,Game1.sbNM);
                    Game1.coll._04x04_ForBraver(v2RealPos[i,j]);
                }
            }
        }
        #endregion
        #endregion
    }
}
