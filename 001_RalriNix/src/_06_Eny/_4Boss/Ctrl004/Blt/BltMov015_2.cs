/*
 * Fires 12 groups of 20 bullets, and every bullet exists twice: one copy turns one way and the
 * other copy turns the other way, so both trace curves. Init gives group j a start heading of
 * j*300 in a 3600-step table and gives each bullet a random spawn offset. It also marks every
 * bullet unspawned with X at 9999. Draw sets IsLastShot once group 2's last bullet appears and
 * sets IsOver once group 11's last bullet leaves the screen. It then advances each released bullet
 * and calls DrawBlt1 and DrawBlt2, which turn the heading, move the bullet and draw it.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Cir = AldeRen.Cir;

namespace RalriNix._06_Eny._4Boss.Ctrl004.Blt
{
    /// <summary>
    /// 环绕加追踪块_004
    /// Purple-001
    /// </summary>
    public class BltMov015_2
    {
        private const float itv = 0.25f;
        private const float fSpdPrm = 7.0f;
        /// <summary>
        /// Heading step multiplier per frame. DrawBlt1 adds it and DrawBlt2 subtracts it.
        /// </summary>
        private const int spdRoPrm = 420;
        private const int BGNum = 12;
        private const int BNum = 20;
        /// <summary>
        /// Scratch values shared by DrawBlt1 and DrawBlt2, rewritten before each use.
        /// </summary>
        private int intTempRo = 0;
        private float fTempRo = 0.0f;
        /// <summary>
        /// Spacing of start headings between groups, in 3600-step units: group 0 starts at 0 and
        /// group 11 at 3300.
        /// </summary>
        private const int intPerRadius = 300;
        /// <summary>
        /// 最后如果子弹未完全显示在屏幕上,不停止显示
        /// </summary>
        public bool IsLastShot = false;
        public bool IsOver = false;
        
        #region 1
        private float[,] fTimes1 = new float[BltMov015_2.BGNum,BltMov015_2.BNum];
        private float[,] fRo1 = new float[BltMov015_2.BGNum,BltMov015_2.BNum];
        public Vector2[,] v2BPos1 = new Vector2[BltMov015_2.BGNum,BltMov015_2.BNum];
        public bool[,] IsStorm1 = new bool[BltMov015_2.BGNum,BltMov015_2.BNum];
        private Vector2[,] v2PosAmend1 = new Vector2[BltMov015_2.BGNum,BltMov015_2.BNum];
        #endregion
        
        #region 2
        private float[,] fTimes2 = new float[BltMov015_2.BGNum,BltMov015_2.BNum];
        private float[,] fRo2 = new float[BltMov015_2.BGNum,BltMov015_2.BNum];
        public Vector2[,] v2BPos2 = new Vector2[BltMov015_2.BGNum,BltMov015_2.BNum];
        public bool[,] IsStorm2 = new bool[BltMov015_2.BGNum,BltMov015_2.BNum];
        private Vector2[,] v2PosAmend2 = new Vector2[BltMov015_2.BGNum,BltMov015_2.BNum];
        #endregion

        #region Ctor
        /// <summary>
        /// Init must still run before Draw. The default positions are zero rather than 9999, so
        /// without Init the bullets would never be placed at the spawn point.
        /// </summary>
        public BltMov015_2(){
        }
        #endregion

        #region Method
        public void Init(){
            this.IsLastShot = false;
            this.IsOver = false;
            this.IsStorm1 = new bool[BltMov015_2.BGNum,BltMov015_2.BNum];
            this.IsStorm2 = new bool[BltMov015_2.BGNum,BltMov015_2.BNum];
            for(int j = 0; j < BltMov015_2.BGNum; j++){
                for(int i = 0; i < BltMov015_2.BNum; i++){
                    this.fTimes1[j,i] = 0.0f;
                    // Every bullet in a group shares the group's start heading. Bullets within a
                    // group differ only in spawn offset and release time.
                    this.fRo1[j,i] = j * BltMov015_2.intPerRadius;
                    this.v2BPos1[j,i].X = 9999.0f;
                    // Offsets range up to three times Res.W and Res.H in either direction around
                    // the spawn position.
                    this.v2PosAmend1[j,i].X = RanHlp.Flt(-3.0f,3.0f) * Res.W;
                    this.v2PosAmend1[j,i].Y = RanHlp.Flt(-3.0f,3.0f) * Res.H;
                    this.fTimes2[j,i] = 0.0f;
                    this.fRo2[j,i] = j * BltMov015_2.intPerRadius;
                    this.v2BPos2[j,i].X = 9999.0f;
                    this.v2PosAmend2[j,i].X = RanHlp.Flt(-3.0f,3.0f) * Res.W;
                    this.v2PosAmend2[j,i].Y = RanHlp.Flt(-3.0f,3.0f) * Res.H;
                }
            }
        }
        public void Draw(Vector2 _pos,bool _isHp0){
            if(this.IsOver) { return; }
            #region LastShot
            if(this.IsLastShot == false){
                // No delay here: IsLastShot is raised on the first frame that group 2's last
                // bullet has spawned.
                if(this.v2BPos1[2,BltMov015_2.BNum - 1].X != 9999.0f){
                    this.IsLastShot = true;
                }
            }
            if(this.IsLastShot && this.IsOver == false){
                if(this.v2BPos1[BltMov015_2.BGNum - 1,BltMov015_2.BNum - 1].X != 9999.0f){
                    if(IsOutScr.Chk010(this.v2BPos1[BltMov015_2.BGNum - 1,BltMov015_2.BNum - 1])){
                        this.IsOver = true;
                    }
                }
            }
            #endregion
            // While _isHp0 or Cfg.IsStatus_BraverCollided is true, nothing here advances or draws,
            // so these bullets are neither shown nor collision-checked until that clears.
            for(int g = 0; g < BltMov015_2.BGNum; g++){
                for(int b = 0; b < BltMov015_2.BNum; b++){
                    // Bullet b of a group starts only once that group's first timer reaches b*0.25.
                    // Both directions are gated by direction 1's timer.
                    if(fTimes1[g,0] >= b * BltMov015_2.itv){
                        if(_isHp0 == false && Cfg.IsStatus_BraverCollided == false){
                            fTimes1[g,b] += Cfg.ItvPlus / Res.W * BltMov015_2.fSpdPrm;
                            DrawBlt1(g,b,_pos);
                        }
                        if(_isHp0 == false && Cfg.IsStatus_BraverCollided == false){
                            this.fTimes2[g,b] += Cfg.ItvPlus / Res.W * BltMov015_2.fSpdPrm;
                            this.DrawBlt2(g,b,_pos);
                        }
                    }
                }
            }
        }
        #region DrawPrivate
        private void DrawBlt1(int _bg,int _b,Vector2 _pos){
            this.fRo1[_bg,_b] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * BltMov015_2.spdRoPrm;
            // The wrap keeps the heading between 0 and 3600 before it is rounded.
            if(this.fRo1[_bg,_b] >= 3600.0f){
                this.fRo1[_bg,_b] = 0.0f;
            }
            // Convert.ToInt32 rounds to the nearest integer, so 3599.6 becomes 3600. The next line
            // maps that value to 0 so the table index stays in range.
            intTempRo = System.Convert.ToInt32(this.fRo1[_bg,_b]);
            if(intTempRo == 3600) { intTempRo = 0; }
            if(this.v2BPos1[_bg,_b].X == 9999.0f){ this.v2BPos1[_bg,_b] = _pos + this.v2PosAmend1[_bg,_b]; }
            if(this.IsStorm1[_bg,_b] == false){
                // Each frame the bullet moves 550 * Cfg.ItvPlus along its current heading. Because
                // the heading keeps turning, the path bends.
                this.v2BPos1[_bg,_b] += Cir.c3600.cir[intTempRo] * 550.0f * Cfg.ItvPlus;
                this.fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
                DrawBullet(this.v2BPos1[_bg,_b],this.fTempRo);
            }
        }
        private void DrawBlt2(int _bg,int _b,Vector2 _pos){
            // Turns the opposite way. At or below 0 the heading jumps to 3600, which the rounding
            // step then reads as 0.
            this.fRo2[_bg,_b] -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * BltMov015_2.spdRoPrm;
            if(this.fRo2[_bg,_b] <= 0.0f){
                this.fRo2[_bg,_b] = 3600.0f;
            }
            intTempRo = System.Convert.ToInt32(this.fRo2[_bg,_b]);
            if(intTempRo == 3600) { intTempRo = 0; }
            if(this.v2BPos2[_bg,_b].X == 9999.0f){ this.v2BPos2[_bg,_b] = _pos + this.v2PosAmend1[_bg,_b]; }
            if(this.IsStorm2[_bg,_b] == false){
                this.v2BPos2[_bg,_b] += Cir.c3600.cir[intTempRo] * 550.0f * Cfg.ItvPlus;
                this.fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
                this.DrawBullet(this.v2BPos2[_bg,_b],this.fTempRo);
            }
        }
        /// <summary>
        /// Shared by both directions: draws a purple diamond on Game1.sbBltA and runs the
        /// _04x04_ForBraver collision check at the same point.
        /// </summary>
        private void DrawBullet(Vector2 _pos,float fRo){
            Game1.Ctt.c.draw菱形紫(_pos,fRo,Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }
        #endregion
        #endregion
    }
}
