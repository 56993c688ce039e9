/*
 * Fires five parallel rows of bullets from the neighbouring Blt, offset horizontally from the
 * enemy, and decides when the whole attack ends. The constructor fixes the offsets. Init must run
 * before Draw; it creates every row with the same count, interval 0.03 and speed, so their bullets
 * spawn in step. While the enemy lives, each Draw checks whether the first row's last bullet has
 * left the screen. Once _isHp0 holds, Draw converts nearby bullets to storm positions once and
 * runs the two timers that end the attack. An active bomb defense field also collects bullets near
 * the player.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._11_直线N排子弹目标不随Braver变化 {
    public class Ctrl : BltBase,IBlt {
        private Blt blt1;
        private Blt blt2;
        private Blt blt3;
        private Blt blt4;
        private Blt blt5;
        
        private Vector2 v2Temp1;
        private Vector2 v2Temp2;
        private Vector2 v2Temp3;
        private Vector2 v2Temp4;
        private Vector2 v2Temp5;

        public Ctrl() {
            // Row offsets are -30, -15, 0, 15 and 30 along X, scaled by Res.V2, so the middle row
            // leaves from the enemy position itself.
            v2Temp1 = new Vector2(-30,0) * Res.V2;
            v2Temp2 = new Vector2(-15,0) * Res.V2;
            v2Temp3 = new Vector2(  0,0) * Res.V2;
            v2Temp4 = new Vector2( 15,0) * Res.V2;
            v2Temp5 = new Vector2( 30,0) * Res.V2;
        }

        public void Init(int _bltNum,float _spd) {
            base.BaseInit();
            blt1 = new Blt(_bltNum,0.03f);
            blt1.Init(_spd);

            blt2 = new Blt(_bltNum,0.03f);
            blt2.Init(_spd);
            
            blt3 = new Blt(_bltNum,0.03f);
            blt3.Init(_spd);
            
            blt4 = new Blt(_bltNum,0.03f);
            blt4.Init(_spd);
            
            blt5 = new Blt(_bltNum,0.03f);
            blt5.Init(_spd);
        }

        /// <summary>
        /// 自机形状为Hp0设定相应的暗黑弹
        /// </summary>
        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;
            
            if(_isHp0){
                if(!storm.IsLoadPos){
                    // Runs only on the first _isHp0 frame. breakFA then shares the collected list,
                    // and the flag turns later frames into draw-only frames.
                    Draw_Hp0_StormColl(_enyPos,Game1.Storm_Small,storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }else{
                    if(isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt){
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                // Both timers stop growing at their limits. Reaching either limit sets IsOver
                // below, after which Draw returns at once.
                if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt){
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if(isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt){
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }else{
                Draw_NoHp0_IsLastOutScreen();
            }

            if(MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin,Cfg.eBombType))Draw_Hp0_StormColl(Game1.Braver.PReal
                ,Game1.Storm_Small,storm.BombPos);

            // All five rows are drawn in the same call, so their clocks advance together.
            if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt){
                blt1.Draw(_enyPos + v2Temp1,_isHp0);
                blt2.Draw(_enyPos + v2Temp2,_isHp0);
                blt3.Draw(_enyPos + v2Temp3,_isHp0);
                blt4.Draw(_enyPos + v2Temp4,_isHp0);
                blt5.Draw(_enyPos + v2Temp5,_isHp0);
            }
            if(isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)IsOver = true;
            if(isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos,float _dist,List<Vector2> _listP){
            if(blt1 == null) return;
            if(blt1.listBltMov == null)return;
            // The null and unplaced checks on blt1 stand in for all five rows. The rows share
            // count and interval and are drawn in the same calls, so bullet i exists in each row
            // from the same frame.
            for(int i=0;i<blt1.listBltMov.Length;i++){
                if(blt1.listBltMov[i] == null) continue;
                if(blt1.listBltMov[i].RealPos.X == 9999f)continue;
                this.distX = MathHelper.Distance(blt1.listBltMov[i].RealPos.X,_pos.X);
                this.distY = MathHelper.Distance(blt1.listBltMov[i].RealPos.Y,_pos.Y);
                // A converted bullet adds its position and one gem. Its IsStorm flag makes the row
                // stop drawing it and keeps it from being counted again.
                if(!blt1.IsStorm[i] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt1.listBltMov[i].RealPos);
                    blt1.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt2.listBltMov[i].RealPos.X,_pos.X);
                distY = MathHelper.Distance(blt2.listBltMov[i].RealPos.Y,_pos.Y);
                if(!blt2.IsStorm[i] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt2.listBltMov[i].RealPos);
                    blt2.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt3.listBltMov[i].RealPos.X,_pos.X);
                distY = MathHelper.Distance(blt3.listBltMov[i].RealPos.Y,_pos.Y);
                if(!blt3.IsStorm[i] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt3.listBltMov[i].RealPos);
                    blt3.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt4.listBltMov[i].RealPos.X,_pos.X);
                distY = MathHelper.Distance(blt4.listBltMov[i].RealPos.Y,_pos.Y);
                if(!blt4.IsStorm[i] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt4.listBltMov[i].RealPos);
                    blt4.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }

                distX = MathHelper.Distance(blt5.listBltMov[i].RealPos.X,_pos.X);
                distY = MathHelper.Distance(blt5.listBltMov[i].RealPos.Y,_pos.Y);
                if(!blt5.IsStorm[i] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt5.listBltMov[i].RealPos);
                    blt5.IsStorm[i] = true;
                    Game1.score.AddGem(1);
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen(){
            // Only the first row's last bullet is checked for the end of the attack while the
            // enemy lives.
            if(blt1.listBltMov[blt1.listBltMov.Length-1] != null){
                V2Temp = blt1.listBltMov[blt1.listBltMov.Length-1].RealPos;
                IsOver = ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }
}
