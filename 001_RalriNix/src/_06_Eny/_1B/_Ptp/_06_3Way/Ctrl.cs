/*
 * Runs one volley from the neighbouring Blt class and decides when the whole attack ends; Init
 * must come before Draw because it creates the volley. While the enemy is alive, the attack ends
 * once the last bullet's lead position is off screen. Once _isHp0 holds, bullets near the enemy
 * are turned into storm positions once, the storm and its effect are drawn, and two timers run
 * toward their limits, either of which ends the attack. During an active bomb defense field,
 * bullets near the player are also collected into the bomb list.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._06_3Way {
    public class Ctrl : BltBase,IBlt {
        private Blt blt;

        public Ctrl() {
        }

        public void Init(int _bltNum,float _spd) {
            base.BaseInit();
            this.blt = new Blt(_bltNum,0.03f);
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
                    // breakFA gets the same list object as storm.StormPos, so both draw from the
                    // positions just collected.
                    breakFA.ListPos = storm.StormPos;
                    // Setting the flag limits the collection to a single frame; later _isHp0
                    // frames only draw.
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
                if(blt.listBltMov[i].RealPos[0].X == 9999f)continue;
                this.distX = MathHelper.Distance(blt.listBltMov[i].RealPos[0].X,_pos.X);
                this.distY = MathHelper.Distance(blt.listBltMov[i].RealPos[0].Y,_pos.Y);
                // Only the lead position is tested, but a hit converts every position of that
                // bullet and adds one gem for each, so a bullet with three positions yields three
                // gems. IsStorm[0] keeps the bullet from being counted again.
                if(!blt.listBltMov[i].IsStorm[0] && IsOutScr.IsInStorm(distX,distY,_dist)){
                    for(int j=0;j<blt.listBltMov[i].RealPos.Count;j++){
                        _listP.Add(blt.listBltMov[i].RealPos[j]);
                        blt.listBltMov[i].IsStorm[j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }
        }
        
        private void Draw_NoHp0_IsLastOutScreen(){
            if(blt.listBltMov[blt.listBltMov.Length-1] != null){
                V2Temp = blt.listBltMov[blt.listBltMov.Length-1].RealPos[0];
                IsOver = ChkLastOutScreen.Chk50(V2Temp);
            }
        }
    }
}
