/*
 * Fires one row of bullets from jittered points around a given origin toward a target locked once,
 * on the first frame a bullet becomes due, so later player movement does not steer them. The
 * constructor draws jitter and spin factors for each bullet. Init must run before Draw, as it
 * allocates the bullet, storm-flag and spin arrays and resets the target and clock. Draw spawns
 * and moves due bullets and skips any marked in IsStorm. It then sets IsLastShot once the last
 * bullet is placed, and IsOver once that bullet leaves the screen.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标不随Braver变化 {

    public class Blt  {
        private int BNum = -1;
        private float Itv = -1f;
        
        private float spd;
        private float tempX;
        private float tempY;
        private float fTimes;
        private Vector2 v2Temp = new Vector2();

        private Vector2[] ranPosAmend;
        /// <summary>
        /// Set by the controlling class when a bullet is turned into a storm position; such a
        /// bullet is no longer drawn.
        /// </summary>
        public bool[] IsStorm;
        private Vector2 RealPos = Vector2.Zero;

        private float[]  bltRo;
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        public BltMov002_001Way[] listBltMov;
        public bool IsLastShot;
        public bool IsOver;

        public Blt(int _BNum,float _Itv){
            this.BNum = _BNum;
            this.Itv  = _Itv;

            ranPosAmend = new Vector2[this.BNum];
            bltRoPrm    = new float[this.BNum];
            
            for(int i=0;i<ranPosAmend.Length;i++){
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX,tempY) * Res.V2;
                bltRoPrm[i]    = RanHlp.Flt(bltRoPrm_Min,bltRoPrm_Max);
            }
        }

        public void Init(float _spd) {
            IsLastShot = false;
            IsOver     = false;
            // An X of 9999 marks the target as not captured yet.
            RealPos.X  = 9999f;
            this.fTimes = 0;
            this.spd    = _spd;
            listBltMov = new BltMov002_001Way[this.BNum];
            IsStorm    = new bool[this.BNum];

            bltRo = new float[this.BNum];
            for(int i=0;i<this.BNum;i++)bltRo[i] = 0f;
        }

        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;

            if(!_isHp0)fTimes += Cfg.ItvPlus / Res.W;
            for(int i=0;i<listBltMov.Length;i++){
                if(fTimes > i*Itv ) {
                    if(RealPos.X == 9999f)RealPos = Game1.Braver.PReal;
                    if(!IsStorm[i]){
                        if(listBltMov[i] == null){
                            v2Temp.X = _enyPos.X + ranPosAmend[i].X;
                            v2Temp.Y = _enyPos.Y + ranPosAmend[i].Y;
                            // Vector2 is a value type, so the constructor gets a copy and reusing
                            // v2Temp leaves earlier bullets untouched.
                            listBltMov[i] = new BltMov002_001Way(v2Temp,RealPos,this.spd);
                        }
                        bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * bltRoPrm[i];
                        listBltMov[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange,bltRo[i]);
                    }
                }else{
                    // This uses break rather than return, so the last-shot and off-screen checks
                    // below still run on frames where some bullets are not yet due.
                    break;
                }
            }

            if(!IsLastShot){
                if(listBltMov == null) return;
                if(listBltMov[listBltMov.Length-1] == null) return;
                if(listBltMov[listBltMov.Length-1].RealPos == null) return;
                if(listBltMov[listBltMov.Length-1].RealPos.X != 9999f)IsLastShot = true;
            }

            if(!IsLastShot)return;
            if(IsOver)return;
            if(listBltMov == null)return;
            if(listBltMov[listBltMov.Length-1] == null) return;
            if(listBltMov[listBltMov.Length-1].RealPos == null) return;
            if(listBltMov[listBltMov.Length-1].RealPos.X == 9999f)return;
            if(IsOutScr.Chk050(listBltMov[listBltMov.Length-1].RealPos))IsOver = true;
        }
    }
}
