/*
 * Releases a fixed volley of 15 bullets, one every 0.5 clock units, from jittered points around
 * the enemy. Instead of sharing one locked target, each bullet aims at the player's position at
 * the moment it spawns. Init must run before Draw to allocate the bullet array and reset the
 * clock.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._09_两颗分叉 {
    public class Blt {
        private const int BNum = 15;
        private const float Itv = 0.5f;
        
        private float spd;
        private float tempX;
        private float tempY;
        private float fTimes;

        private Vector2[] ranPosAmend;

        private float[] bltRo =new float[BNum];
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        public BltMov003_002Way[] listBltMov;

        public Blt(){
            ranPosAmend = new Vector2[BNum];
            bltRoPrm    = new float[BNum];
            
            for(int i=0;i<ranPosAmend.Length;i++){
                tempX = RanHlp.Flt(-5, 5);
                tempY = RanHlp.Flt(-5, 5);
                ranPosAmend[i] = new Vector2(tempX,tempY) * Res.V2;
                bltRoPrm[i]    = RanHlp.Flt(bltRoPrm_Min,bltRoPrm_Max);
            }
        }

        public void Init(float _spd) {
            this.fTimes = 0;
            this.spd    = _spd;
            
            listBltMov = new BltMov003_002Way[BNum];
            for(int i=0;i<BNum;i++)bltRo[i] = 0f;
        }

        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(!_isHp0)fTimes += Cfg.ItvPlus / Res.W;
            for(int i=0;i<listBltMov.Length;i++){
                // With Itv 0.5, bullet 0 spawns once the clock exceeds 0, bullet 1 after 0.5 and
                // the last after 7. The clock only advances while _isHp0 is false.
                if(fTimes > i * Itv ) {
                    if(listBltMov[i] == null){
                        listBltMov[i] = new BltMov003_002Way(_enyPos + ranPosAmend[i],Game1.Braver.PReal,this.spd,5);
                    }
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw();
                }else{
                    break;
                }
            }
        }
    }
}
