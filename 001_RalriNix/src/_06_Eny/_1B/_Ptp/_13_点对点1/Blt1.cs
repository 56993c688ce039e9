/*
 * Controls a line volley from Blt, creating it with a 0.015 release interval, and decides when the
 * attack ends. While the enemy lives, the attack ends once the last bullet passes the Chk350
 * off-screen test. Once _isHp0 holds, bullets near the enemy become storm positions in one frame,
 * the storm and its effect are drawn, and two timers run until either reaches its limit. An active
 * bomb defense field also collects bullets near the player.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Ptp._13_点对点1 {
    
    public class Blt1 : BltBase,IBlt{
        private Blt blt;
        public Blt1() {
        }

        public void Init(int _bltNum,float _spd) {
            base.BaseInit();
            blt = new Blt(_bltNum,0.015f);
            blt.Init(_spd);
        }

        public void Draw(Vector2 _enyPos,bool _isHp0){
            if(IsOver)return;
            
            if(_isHp0){
                if(!storm.IsLoadPos){
                    Draw_Hp0_StormColl(_enyPos,Game1.Storm_Small,storm.StormPos);
                    // breakFA receives the same list object as storm.StormPos, and the flag below
                    // keeps the collection to a single frame.
                    breakFA.ListPos = storm.StormPos;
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
            if(blt.listBlt == null)return;
            for(int i=0;i<blt.listBlt.Length;i++){
                if(blt.listBlt[i] == null) continue;
                if(blt.listBlt[i].RealPos.X == 9999f)continue;
                this.distX = MathHelper.Distance(blt.listBlt[i].RealPos.X,_pos.X);
                this.distY = MathHelper.Distance(blt.listBlt[i].RealPos.Y,_pos.Y);
                // Each bullet holds one position and one IsStorm flag, so a converted bullet adds
                // one position and one gem. The flag stops it from counting twice.
                if(!blt.listBlt[i].IsStorm && IsOutScr.IsInStorm(distX,distY,_dist)){
                    _listP.Add(blt.listBlt[i].RealPos);
                    blt.listBlt[i].IsStorm = true;
                    Game1.score.AddGem(1);
                }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen(){
            if(blt.listBlt[blt.listBlt.Length-1] != null){
                V2Temp = blt.listBlt[blt.listBlt.Length-1].RealPos;
                // The result is assigned each frame, but once it is true Draw returns at its top,
                // so IsOver stays set.
                IsOver = ChkLastOutScreen.Chk350(V2Temp);
            }
        }
    }
}
