/*
 * Runs one boss bullet pattern made of four L groups and four R groups of 130 diamond bullets
 * each. The groups are released in alternating order as a shared timer crosses fixed thresholds.
 * Draw advances the timer, decides IsLastShot and IsOver, and then calls drawL and drawR. On first
 * use, those place each bullet at the enemy position plus a random offset; after that they push it
 * along a fixed direction-table entry every frame. An X of 9999 marks a bullet that has not
 * spawned yet. The public IsStorm arrays let outside code remove single bullets from movement,
 * drawing and collision. Init must run before Draw so the sentinels and offsets exist.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.Ctrl004.Blt
{
    /// <summary>
    /// 圆形环绕块_002
    /// </summary>
    public class BltMov015_1
    {
        private static int grpNum = 4;
        private static int num = 130;
        /// <summary>
        /// Static initializers run in text order, so num must stay above this line. With 130
        /// bullets this gives 230, which makes L bullets read table entries 230 to 359 while R
        /// bullets read entries 0 to 129.
        /// </summary>
        private static int intStartL = 360 - num;
        /// <summary>
        /// Release timer for the eight groups. It only grows, and it stays still while _isHp0 or
        /// Cfg.IsStatus_BraverCollided is true.
        /// </summary>
        private float fTimes = 0.0f;
        /// <summary>
        /// 每圈发射的间隔。
        /// </summary>
        private float fDelay = 0.0f;
        /// <summary>
        /// 最后一圈发射间隔。
        /// </summary>
        private const float fDelayLmt = 0.7f;
        public bool IsLastShot = false;
        /// <summary>
        /// fmk未些判定是否屏幕外。
        /// </summary>
        public bool IsOver = false;
        private Vector2 v2Temp;
        
        #region R
        /// <summary>
        /// Per-group done flags read and written by drawL. drawR uses isGrpOverR.
        /// </summary>
        private bool[] isGrpOverL = new bool[BltMov015_1.grpNum];
        public Vector2[,] v2RealPosR = new Vector2[BltMov015_1.grpNum,BltMov015_1.num];
        /// <summary>
        /// Checked by drawL for the v2RealPosL bullets; the R bullets are gated by IsStorm2
        /// instead.
        /// </summary>
        public bool[,] IsStorm1 = new bool[BltMov015_1.grpNum,BltMov015_1.num];
        private Vector2[,] v2PosAmendR = new Vector2[BltMov015_1.grpNum,BltMov015_1.num];
        private float[,] fRoAmendR = new float[BltMov015_1.grpNum,BltMov015_1.num];
        private float[,] fSpdAmendR = new float[BltMov015_1.grpNum,BltMov015_1.num];
        #endregion
        #region L
        private bool[] isGrpOverR = new bool[BltMov015_1.grpNum];
        public Vector2[,] v2RealPosL = new Vector2[BltMov015_1.grpNum,BltMov015_1.num];
        public bool[,] IsStorm2 = new bool[BltMov015_1.grpNum,BltMov015_1.num];
        private Vector2[,] v2PosAmendL = new Vector2[BltMov015_1.grpNum,BltMov015_1.num];
        private float[,] roAmendL = new float[BltMov015_1.grpNum,BltMov015_1.num];
        private float[,] fSpdAmendL = new float[BltMov015_1.grpNum,BltMov015_1.num];
        #endregion
        #region Method
        public void Init(){
            this.IsLastShot = false;
            this.IsOver = false;
            this.fDelay = 0.0f;
            fTimes = 0.0f;
            // Replacing the storm arrays clears every storm flag. The other arrays are reused and
            // rewritten in the loop below.
            this.IsStorm1 = new bool[BltMov015_1.grpNum,BltMov015_1.num];
            this.IsStorm2 = new bool[BltMov015_1.grpNum,BltMov015_1.num];
            for(int j = 0; j < BltMov015_1.grpNum; j++){
                isGrpOverL[j] = false;
                isGrpOverR[j] = false;
                for(int i = 0; i < BltMov015_1.num; i++){
                    // Only X carries the 9999 not-spawned sentinel; Y is overwritten when the
                    // bullet spawns.
                    v2RealPosR[j,i].X = 9999.0f;
                    // R offsets are scaled by Res.W and Res.H. The L offsets below stay as raw
                    // fractions of 0.01 to 0.1, so L bullets spawn almost exactly on the enemy
                    // position.
                    v2PosAmendR[j,i].X = RanHlp.Flt(0.05f,0.18f) * Res.W;
                    v2PosAmendR[j,i].Y = RanHlp.Flt(0.05f,0.18f) * Res.H;
                    fRoAmendR[j,i] = RanHlp.Flt(0.01f,0.05f);
                    fSpdAmendR[j,i] = RanHlp.Flt(0.8f,1.0f) * 75.0f;
                    v2RealPosL[j,i].X = 9999.0f;
                    v2PosAmendL[j,i].X = RanHlp.Flt(0.01f,0.1f);
                    v2PosAmendL[j,i].Y = RanHlp.Flt(0.01f,0.1f);
                    roAmendL[j,i] = RanHlp.Flt(0.01f,0.05f);
                    fSpdAmendL[j,i] = RanHlp.Flt(0.8f,1.1f) * 70.0f;
                }
            }
        }
        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(this.IsOver) { return; }
            // Example: if Cfg.ItvPlus / Res.W were 1/360 each frame, the timer gains 0.01 per
            // frame. R group 0 would then start after 101 frames and R group 3 after 633.
            if(_isHp0 == false && Cfg.IsStatus_BraverCollided == false){ this.fTimes += Cfg.ItvPlus / Res.W * 3.6f; }
            if(this.IsLastShot == false){
                // Once R group 2's last bullet has spawned, fDelay collects TElps up to 0.7 before
                // IsLastShot is raised. The caller uses that flag to start the next pattern.
                if(this.v2RealPosR[BltMov015_1.grpNum - 2,BltMov015_1.num - 1].X != 9999.0f){
                    if(this.fDelay < BltMov015_1.fDelayLmt){ this.fDelay += MovTimeHlp.TElps;}
                    else{ this.IsLastShot = true;}
                }
            }
            if(this.IsLastShot && this.IsOver == false){
                // IsOver depends only on R group 3's last bullet passing Chk300. After that, Draw
                // returns at once, so no group of this pattern is drawn again until Init.
                if(this.v2RealPosR[BltMov015_1.grpNum - 1,BltMov015_1.num - 1].X != 9999.0f){
                    if(IsOutScr.Chk300(this.v2RealPosR[BltMov015_1.grpNum - 1,BltMov015_1.num - 1])){
                        this.IsOver = true;
                    }
                }
            }
            // Groups open in the order L0, R0, L1, R1, L2, R2, L3, R3, roughly 0.9 apart. A group
            // that is already open keeps moving even while the timer is frozen.
            if(this.fTimes > 0.0f)                { drawL(0,_enyPos,_isHp0); }
            if(this.fTimes > 1.0f)                { drawR(0,_enyPos,_isHp0); }
            {
                if(this.fTimes > 1.9f)            { drawL(1,_enyPos,_isHp0); }
                if(this.fTimes > 2.8f)            { drawR(1,_enyPos,_isHp0); }
                if(this.fTimes > 3.65f)           { drawL(2,_enyPos,_isHp0); }
                if(this.fTimes > 4.55f)           { drawR(2,_enyPos,_isHp0); }
            }
            if(this.fTimes > 5.42f)               { drawL(3,_enyPos,_isHp0); }
            if(this.fTimes > 6.32f)               { drawR(3,_enyPos,_isHp0); }
        }
        #region DrawPrivate
        private void drawR(int _bgc,Vector2 _enyPos,bool _isHp0){
            if(isGrpOverR[_bgc] == true) { return; }
            for(int i = 0; i < BltMov015_1.num; i++){
                // First call for this bullet: place it at the enemy's current position plus its
                // own offset. All 130 bullets of the group spawn in the same call.
                if(v2RealPosR[_bgc,i].X == 9999.0f) { v2RealPosR[_bgc,i] = _enyPos + v2PosAmendR[_bgc,i]; }
                if(IsStorm2[_bgc,i] == false){
                    // The step is direction-table entry i times 10, times the bullet's random
                    // speed of 60 to 75, times Cfg.ItvPlus. So a bullet's index fixes its
                    // direction and its offset fixes its start.
                    v2RealPosR[_bgc,i].X += Cir.c0360.x[i] * 10.0f * fSpdAmendR[_bgc,i] * Cfg.ItvPlus;
                    v2RealPosR[_bgc,i].Y += Cir.c0360.y[i] * 10.0f * fSpdAmendR[_bgc,i] * Cfg.ItvPlus;
                    Game1.Ctt.c.draw菱形紫(v2RealPosR[_bgc,i],-Cir.c0360.ro[i] + Cir.c0360.ro[90],Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(v2RealPosR[_bgc,i]);
                }
            }
            // Only the group's last bullet decides when the whole group is finished and skipped.
            v2Temp = v2RealPosR[_bgc,BltMov015_1.num - 1];
            if(v2Temp.X != 9999.0f){
                if(IsOutScr.Chk300(v2Temp)){
                    this.isGrpOverR[_bgc] = true;
                }
            }
        }
        
        private void drawL(int _bgc,Vector2 _enyPos,bool _isHp0){
            if(isGrpOverL[_bgc] == true) { return; }
            for(int i = 0; i < BltMov015_1.num; i++){
                if(v2RealPosL[_bgc,i].X == 9999.0f) { v2RealPosL[_bgc,i] = _enyPos + v2PosAmendL[_bgc,i]; }
                if(IsStorm1[_bgc,i] == false){
                    // L bullets read the table from intStartL onward and use a speed of 56 to 77.
                    v2RealPosL[_bgc,i].X += Cir.c0360.x[i + intStartL] * 10.0f * fSpdAmendL[_bgc,i] * Cfg.ItvPlus;
                    v2RealPosL[_bgc,i].Y += Cir.c0360.y[i + intStartL] * 10.0f * fSpdAmendL[_bgc,i] * Cfg.ItvPlus;
                    Game1.Ctt.c.draw菱形紫(v2RealPosL[_bgc,i],-Cir.c0360.ro[i + intStartL] + Cir.c0360.ro[90],Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(v2RealPosL[_bgc,i]);
                }
            }
            v2Temp = v2RealPosL[_bgc,BltMov015_1.num - 1];
            if(v2Temp.X != 9999.0f){
                if(IsOutScr.Chk300(v2Temp)){
                    this.isGrpOverL[_bgc] = true;
                }
            }
        }
        #endregion
        #endregion
    }
}
