/*
 * Fires a fixed-size volley of bullets from an enemy toward one target point, releasing them one
 * at a time. The constructor draws a random spawn jitter and spin factor for each bullet. Init
 * must run before Draw because it allocates the bullet array, resets the clock and marks the
 * target as not yet captured. Each Draw advances the clock, spawns and moves due bullets, and
 * raises IsLastShot and then IsOver from the last bullet's lead position.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._06_3Way {
    public class Blt {
        private int BNum = -1;
        private float Itv = -1f;
        
        private float spd;
        private float fTimes;

        private Vector2[] ranPosAmend;
        
        private float[]  bltRo;
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        private Vector2 destPos;
        public bool IsLastShot;
        public bool IsOver;
        private const int radius = 20;

        public BltMov003_003Way[] listBltMov;

        public Blt(int _BNum,float _Itv){
            this.BNum = _BNum;
            this.Itv  = _Itv;

            ranPosAmend = new Vector2[this.BNum];
            bltRo       = new float[this.BNum];
            bltRoPrm    = new float[this.BNum];
            
            for(int i=0;i<ranPosAmend.Length;i++){
                ranPosAmend[i] = new Vector2(RanHlp.Flt(-5, 5),RanHlp.Flt(-5, 5)) * Res.V2;
                bltRoPrm[i]    = RanHlp.Flt(bltRoPrm_Min,bltRoPrm_Max);
            }
        }

        public void Init(float _spd) {
            IsLastShot = false;
            IsOver     = false;
            this.fTimes = 0;
            this.spd    = _spd;
            
            listBltMov = new BltMov003_003Way[this.BNum];
            for(int i=0;i<this.BNum;i++)bltRo[i] = 0f;

            // An X of 9999 marks the target as not captured. Draw replaces it with the player's
            // position on its first call, so every bullet in the volley heads to that one point.
            destPos    = new Vector2(9999f,9999f);
        }

        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;
            
            // The clock freezes while _isHp0 is true, so no further bullets are released, though
            // those already out keep moving.
            if(!_isHp0)fTimes += Cfg.ItvPlus / Res.W;
            
            //IsLastShot_Check
            if(!IsLastShot && listBltMov != null && listBltMov[listBltMov.Length-1] != null
                && listBltMov[listBltMov.Length-1].RealPos != null){
                if(listBltMov[listBltMov.Length-1].RealPos[0].X != 9999f)IsLastShot = true;
            }
            
            //IsOutScr_Check
            if(IsLastShot && !IsOver && listBltMov != null && listBltMov[listBltMov.Length-1] != null
                && listBltMov[listBltMov.Length-1].RealPos != null
                && listBltMov[listBltMov.Length-1].RealPos[0].X != 9999f){
                if(IsOutScr.Chk150(listBltMov[listBltMov.Length-1].RealPos[0]))IsOver = true;
            }

            if(destPos.X == 9999f)destPos = Game1.Braver.PReal;

            for(int i=0;i<listBltMov.Length;i++){
                // Bullet i is due once the clock passes i * Itv. With Itv 0.03, bullet 0 leaves on
                // the first advancing frame and bullet 2 once the clock exceeds 0.06. Returning at
                // the first bullet not yet due is enough because later bullets have higher
                // thresholds.
                if(fTimes > i * Itv ) {
                    if(listBltMov[i] == null){
                        listBltMov[i] = new BltMov003_003Way(_enyPos + ranPosAmend[i],destPos,this.spd,radius);
                    }
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw();
                }else{
                    return;
                }
            }
        }
    }
}
