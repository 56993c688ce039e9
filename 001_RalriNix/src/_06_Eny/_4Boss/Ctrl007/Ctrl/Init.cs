/*
 * Holds this boss's setup. InitPrm resets the base with the break type and builds a P1到达停留P2 path
 * from an FA1C (hit points and picture), endpoints, speed, 停07 and score. It then initializes the
 * bullet barrage.
 */
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._06_Eny._4Boss.Ctrl007.Ctrl;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Ctrl
{
    public class Init : InitBase
    {
        public P1到达停留P2 path;
        public float EnyItv = 0.22f;  //由于没有靠拢动作,故间隔时间需要尽量短,否则会陷入纯粹不断射击的无聊当中.

        public Blt1 blt = new Blt1();

        public Init()
        {

        }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            this.Init(_brk);

            path = new P1到达停留P2(
                new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic),
                
                _pBg, _pEd, _spd, 
                停07, 
                _score);

            blt.Init();  
        }
    }
}
