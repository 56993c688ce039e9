/*
 * Fires a volley laid out as a horizontal line starting at the enemy, with every bullet heading to
 * one target captured on the first Draw. Init must run before Draw, as it allocates the bullet
 * array, resets the clock and flags, and marks the target as not captured. Each Draw first updates
 * IsLastShot and IsOver from the last bullet. It then captures the target if needed, and finally
 * spawns and moves due bullets.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._13_点对点1 {

    public class Blt  {
        private int BNum = -1;
        private float Itv = -1f;
        
        private float spd;
        private float fTimes;

        /// <summary>
        /// Horizontal spacing between bullets, before scaling by Res.W.
        /// </summary>
        private float XPrm = 18f;
        private Vector2 v2Temp =Vector2.Zero;

        private Vector2[] ranPosAmend;
        
        private float[]  bltRo;
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        private Vector2 destPos;
        public bool IsLastShot;
        public bool IsOver;

        public BltMov002_001Way[] listBlt;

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
            
            listBlt = new BltMov002_001Way[this.BNum];
            for(int i=0;i<this.BNum;i++)bltRo[i] = 0f;

            destPos    = new Vector2(9999f,9999f);
        }

        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;
            
            if(!_isHp0)fTimes += Cfg.ItvPlus / Res.W;
            
            // The two checks run before spawning, so they see the last bullet's position from the
            // previous frame. IsOutScr_Check depends on the IsLastShot value set by the first
            // check.
            IsLastShot_Check();

            IsOutScr_Check();

            if(destPos.X == 9999f)destPos = Game1.Braver.PReal;

            for(int i=0;i<listBlt.Length;i++){
                if(fTimes > i*Itv ) {
                    if(listBlt[i] == null){
                        // Bullet i starts i * Res.W * XPrm to the right of the enemy. With Res.W
                        // of 1 and XPrm 18, bullet 3 starts 54 units to the right.
                        v2Temp.X = _enyPos.X + i * Res.W * XPrm;
                        v2Temp.Y = _enyPos.Y;
                        listBlt[i] = new BltMov002_001Way(v2Temp,destPos,this.spd);
                    }
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType) * bltRoPrm[i];
                    listBlt[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange);
                }else{
                    break;
                }
            }
        }

        private void IsLastShot_Check(){
            if(IsLastShot)return;
            if(listBlt == null)return;
            if(listBlt[listBlt.Length-1] == null) return;
            if(listBlt[listBlt.Length-1].RealPos == null) return;
            if(listBlt[listBlt.Length-1].RealPos.X != 9999f)IsLastShot = true;
        }

        private void IsOutScr_Check(){
            if(!IsLastShot)return;
            if(IsOver)return;
            if(listBlt == null)return;
            if(listBlt[listBlt.Length-1] == null) return;
            if(listBlt[listBlt.Length-1].RealPos == null) return;
            // Skips while the last bullet reports an X of 9999, which the code treats as not yet
            // placed.
            if(listBlt[listBlt.Length-1].RealPos.X == 9999f)return;
            if(IsOutScr.Chk150(listBlt[listBlt.Length-1].RealPos))IsOver = true;
        }
    }
}
