/*
 * Drives the 15-bullet volley from the neighbouring Blt and decides when the attack ends. The Blt
 * is created with the field, so Init only resets it and the shared base state. While the enemy
 * lives, the attack ends when the last position of the last bullet is off screen. After _isHp0,
 * positions near the enemy are collected once into the storm list, the storm and its effect are
 * drawn, and two timers run until either limit ends the attack. An active bomb defense field also
 * collects positions near the player.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._09_两颗分叉 {
    public class Ctrl : BltBase,IBlt {
        private Blt blt = new Blt();

        public Ctrl() {
        }

        public void Init(float _spd) {
            base.BaseInit();
            this.blt.Init(_spd);
        }

        /// <summary>
        /// 自机形状为Hp0设定相应的暗黑弹
        /// </summary>
        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;
            
            if(_isHp0){
                if(!storm.IsLoadPos){
                    Draw_Hp0_StormColl(_enyPos,Game1.Storm_Small,storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    // The flag limits the collection to the first _isHp0 frame; breakFA shares the
                    // collected list.
                    storm.IsLoadPos = true;
                }else{
                    if(isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt){
                        storm.Draw();
                        breakFA.Draw();
                    }
                }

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

            if(isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)blt.Draw(_enyPos,_isHp0);
            if(isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)IsOver = true;
            if(isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos,float _dist,List<Vector2> _listP){
            if(blt == null) return;
            if(blt.listBltMov == null)return;
            for(int i=0;i<blt.listBltMov.Length;i++){
                if(blt.listBltMov[i] == null) continue;
                for(int j=0;j<blt.listBltMov[i].RealPos.Count;j++){
                    if(blt.listBltMov[i].RealPos[j].X == 9999f)continue;
                    this.distX = MathHelper.Distance(blt.listBltMov[i].RealPos[j].X,_pos.X);
                    this.distY = MathHelper.Distance(blt.listBltMov[i].RealPos[j].Y,_pos.Y);
                    // Each position of a bullet is tested and converted on its own, giving one gem
                    // per position. IsStorm[j] keeps a converted position from counting twice.
                    if(!blt.listBltMov[i].IsStorm[j] && IsOutScr.IsInStorm(distX,distY,_dist)){
                        _listP.Add(blt.listBltMov[i].RealPos[j]);
                        blt.listBltMov[i].IsStorm[j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        
        private void Draw_NoHp0_IsLastOutScreen(){
            if(blt.listBltMov[blt.listBltMov.Length-1] != null){
                // Uses the final entry of the last bullet's position list rather than its first.
                V2Temp = blt.listBltMov[blt.listBltMov.Length-1].RealPos[blt.listBltMov[blt.listBltMov.Length-1].RealPos.Count -1];
                IsOver = ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }
}
