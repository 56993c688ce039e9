/*
 * Drives a boss's full attack: eight sets in a row, each chaining the three patterns, plus what
 * happens to their bullets once the boss reaches zero HP. Within a set, BltMov015_2 starts when
 * BltMov015_1 raises IsLastShot, and BltMov015_3 starts when BltMov015_2 does. Set k starts when
 * set k-1's BltMov015_3 raises IsLastShot. At zero HP, bullets within Game1.Storm_Small of the
 * enemy are copied into storm.StormPos and flagged so the patterns stop drawing them. Storm and
 * breakFA are then drawn while two elapsed-time counters run to their limits.
 */
using System.Collections.Generic;
namespace RalriNix._06_Eny._4Boss.Ctrl004.Ctrl
{
    using AldeRen;
    using Microsoft.Xna.Framework;
    using _4Boss.Ctrl004.Blt;
    
    public class Blt1: BltBase, IBlt
    {
        #region Fld
        /// <summary>
        /// Sound timer for BossShotSoundEffectPlay. Init replaces this start value with 0.025.
        /// </summary>
        public float fSoundDelay = 0.15f;
        public const float fSoundDelayLmt = 0.2f;
        /// <summary>
        /// Number of sets; each array below holds one pattern object per set.
        /// </summary>
        const int grp1Count = 8;
        BltMov015_1[] blt01 = new BltMov015_1[grp1Count];
        BltMov015_2[] blt02_1 = new BltMov015_2[grp1Count];
        BltMov015_3[] blt03_1 = new BltMov015_3[grp1Count];
        #endregion
        
        #region Ctor
        public Blt1() {
        }
        #endregion
        
        #region Method
        public void Init(){
            BaseInit();
            // Starting at 0.025 means the first shot sound plays just over 0.175 s after Init, and
            // then after each further 0.2 s.
            this.fSoundDelay = 0.025f;
            for(int i = 0; i < grp1Count; i++){
                // New pattern objects are created on every Init, so no bullet state carries over,
                // and BltMov015_3's random offsets are drawn again.
                blt01[i] = new BltMov015_1();
                blt01[i].Init();
                blt02_1[i] = new BltMov015_2();
                blt02_1[i].Init();
                blt03_1[i] = new BltMov015_3();
                blt03_1[i].Init();
            }
        }
        public void Draw(Vector2 _enyPos,bool _isHp0){
            // Once set, IsOver latches: nothing below runs again, including the checks that could
            // assign false.
            if(this.IsOver) { return; }
            if(_isHp0){
                // Collection runs only on the first zero-HP frame, and StormPos becomes breakFA's
                // position list. From the next frame, storm and breakFA are drawn until the storm
                // counter reaches its limit.
                if(this.storm.IsLoadPos == false){
                    this.Draw_Hp0_StormColl(_enyPos,Game1.Storm_Small,this.storm.StormPos);
                    this.breakFA.ListPos = this.storm.StormPos;
                    this.storm.IsLoadPos = true;
                }else{
                    if(this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt){
                        this.storm.Draw();
                        this.breakFA.Draw();
                    }
                }
                // Both counters advance by TElps only at zero HP and stop once they reach their
                // limits.
                if(this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt){
                    this.isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if(this.isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt){
                    this.isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }else{
                // While the boss is alive, IsOver is taken each frame from whether the last set's
                // final bullet has left the screen.
                this.Draw_NoHp0_IsLastOutScreen();
            }
            // While the defense field is active, bullets near Game1.Braver.PReal are caught the
            // same way into storm.BombPos every frame. The storm flags keep any bullet from being
            // added twice.
            if(AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin,Cfg.eBombType)){
                this.Draw_Hp0_StormColl(Game1.Braver.PReal,Game1.Storm_Small,this.storm.BombPos);
            }
            // Bullets keep updating at zero HP until the bullet counter reaches its limit. Bullets
            // that are already caught are skipped by the patterns themselves.
            if(this.isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt){
                this.Draw_Sub(_enyPos,_isHp0);
            }
            // Either counter reaching its limit ends the whole attack.
            if(this.isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt){
                this.IsOver = true;
            }
            if(this.isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt){
                this.IsOver = true;
            }
        }
        #region DrawPrivate
        private void Draw_Sub(Vector2 _enyPos,bool _isHp0){
            // Set 0 always runs. Each later set waits for the previous set's BltMov015_3 to raise
            // IsLastShot. Earlier sets keep being called so their bullets finish flying until each
            // pattern's own IsOver stops it.
            Draw_Sub_Sub(0,_enyPos,_isHp0);//第01发子弹。
            if(this.blt03_1[0].IsLastShot){ Draw_Sub_Sub(1,_enyPos,_isHp0); }//第02发子弹。
            if(this.blt03_1[1].IsLastShot){ Draw_Sub_Sub(2,_enyPos,_isHp0); }//第03发子弹。
            if(this.blt03_1[2].IsLastShot){ Draw_Sub_Sub(3,_enyPos,_isHp0); }//第04发子弹。
            if(this.blt03_1[3].IsLastShot){ Draw_Sub_Sub(4,_enyPos,_isHp0); }//第05发子弹。
            if(this.blt03_1[4].IsLastShot){ Draw_Sub_Sub(5,_enyPos,_isHp0); }//第06发子弹。
            if(this.blt03_1[5].IsLastShot){ Draw_Sub_Sub(6,_enyPos,_isHp0); }//第07发子弹。
            if(this.blt03_1[6].IsLastShot){ Draw_Sub_Sub(7,_enyPos,_isHp0); }//第08发子弹。
        }
        /// <summary>
        /// The stages of one set start in sequence, but once started, all of them keep updating
        /// together each frame.
        /// </summary>
        private void Draw_Sub_Sub(int i ,Vector2 _enyPos,bool _isHp0){
            this.blt01[i].Draw(_enyPos,_isHp0);
            if(this.blt01[i].IsLastShot){
                this.blt02_1[i].Draw(_enyPos,_isHp0);
                if(this.blt02_1[i].IsLastShot){
                    this.blt03_1[i].Draw(_enyPos,_isHp0);
                }
            }
        }
        
        /// <summary>
        /// 这里统计被风暴环绕核心位置的子弹，待统一Draw。
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos,float _dist,List<Vector2> _listP){
            // Each bullet is tested against _pos by per-axis distance through IsOutScr.IsInStorm.
            // A hit adds its position to _listP and sets its storm flag, so the bullet is added at
            // most once and is no longer moved, drawn or collision-checked.
            if(this.blt01 == null) { return; }
            for(int i = 0; i < grp1Count; i++){
                Draw_Hp0_StormColl_Sub1(_pos,i,_dist,_listP);
                Draw_Hp0_StormColl_Sub2(_pos,i,_dist,_listP);
                Draw_Hp0_StormColl_Sub3(_pos,i,_dist,_listP);
            }
        }
        private void Draw_Hp0_StormColl_Sub1(Vector2 _pos,int i,float _dist,List<Vector2> _listP){
            if(this.blt01[i] == null) { return; }
            if(this.blt01[i].v2RealPosL == null) { return; }
            // Covers both directions of BltMov015_1. L positions pair with IsStorm1 and R
            // positions with IsStorm2, matching what drawL and drawR check.
            for(int gCount = 0; gCount < this.blt01[i].v2RealPosL.GetLength(0); gCount++){
                for(int bCount = 0; bCount < this.blt01[i].v2RealPosL.GetLength(1); bCount++){
                    V2Temp = this.blt01[i].v2RealPosL[gCount,bCount];
                    distX = MathHelper.Distance(V2Temp.X,_pos.X);
                    distY = MathHelper.Distance(V2Temp.Y,_pos.Y);
                    if(!this.blt01[i].IsStorm1[gCount,bCount] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(V2Temp);
                        this.blt01[i].IsStorm1[gCount,bCount] = true;
                    }
                    V2Temp = this.blt01[i].v2RealPosR[gCount,bCount];
                    distX = MathHelper.Distance(V2Temp.X,_pos.X);
                    distY = MathHelper.Distance(V2Temp.Y,_pos.Y);
                    if(!this.blt01[i].IsStorm2[gCount,bCount] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(V2Temp);
                        this.blt01[i].IsStorm2[gCount,bCount] = true;
                    }
                }
            }
        }
        private void Draw_Hp0_StormColl_Sub2(Vector2 _pos,int i,float _dist,List<Vector2> _listP){
            if(this.blt02_1[i] == null) { return; }
            if(this.blt02_1[i].v2BPos1 == null) { return; }
            // Same pairing for BltMov015_2: v2BPos1 goes with IsStorm1 and v2BPos2 with IsStorm2.
            for(int gCount = 0; gCount < this.blt02_1[i].v2BPos1.GetLength(0); gCount++){
                for(int bCount = 0; bCount < this.blt02_1[i].v2BPos1.GetLength(1); bCount++){
                    V2Temp = this.blt02_1[i].v2BPos1[gCount,bCount];
                    distX = MathHelper.Distance(V2Temp.X,_pos.X);
                    distY = MathHelper.Distance(V2Temp.Y,_pos.Y);
                    if(!this.blt02_1[i].IsStorm1[gCount,bCount] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(V2Temp);
                        this.blt02_1[i].IsStorm1[gCount,bCount] = true;
                    }
                    V2Temp = this.blt02_1[i].v2BPos2[gCount,bCount];
                    distX = MathHelper.Distance(V2Temp.X,_pos.X);
                    distY = MathHelper.Distance(V2Temp.Y,_pos.Y);
                    if(!this.blt02_1[i].IsStorm2[gCount,bCount] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(V2Temp);
                        this.blt02_1[i].IsStorm2[gCount,bCount] = true;
                    }
                }
            }
        }
        private void Draw_Hp0_StormColl_Sub3(Vector2 _pos,int i,float _dist,List<Vector2> _listP){
            if(this.blt03_1[i] == null) { return; }
            if(this.blt03_1[i].v2RealPos == null) { return; }
            // BltMov015_3 has a single storm array covering its 25 by 28 bullets.
            for(int gCount = 0; gCount < this.blt03_1[i].v2RealPos.GetLength(0); gCount++){
                for(int bCount = 0; bCount < this.blt03_1[i].v2RealPos.GetLength(1); bCount++){
                    V2Temp = this.blt03_1[i].v2RealPos[gCount,bCount];
                    distX = MathHelper.Distance(V2Temp.X,_pos.X);
                    distY = MathHelper.Distance(V2Temp.Y,_pos.Y);
                    if(!this.blt03_1[i].IsStorm[gCount,bCount] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(V2Temp);
                        this.blt03_1[i].IsStorm[gCount,bCount] = true;
                    }
                }
            }
        }
        /// <summary>
        /// 最多装弹,如果最后子弹飞出屏幕,敌船死亡。
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen(){
            if(this.blt03_1[this.blt03_1.Length - 1] != null){
                if(this.blt03_1[this.blt03_1.Length - 1].v2RealPos != null){
                    // Reads the final bullet of the last ring in the last set, the element at the
                    // highest index on both axes.
                    this.V2Temp = this.blt03_1[this.blt03_1.Length - 1].v2RealPos[
                        this.blt03_1[this.blt03_1.Length - 1].v2RealPos.GetLength(0) - 1,
                        this.blt03_1[this.blt03_1.Length - 1].v2RealPos.GetLength(1) - 1
                    ];
                    this.IsOver = AldeRen.ChkLastOutScreen.Chk150(this.V2Temp);
                }
            }
        }
        #endregion
        
        public void BossShotSoundEffectPlay(){
            // Accumulates TElps and plays the shot sound each time the total passes 0.2, then
            // restarts from 0.
            this.fSoundDelay += AldeRen.MovTimeHlp.TElps;
            if(this.fSoundDelay > Blt1.fSoundDelayLmt){
                Game1.SE.PlaySE_EnyShot1();
                this.fSoundDelay = 0.0f;
            }
        }
        #endregion
    }
}
