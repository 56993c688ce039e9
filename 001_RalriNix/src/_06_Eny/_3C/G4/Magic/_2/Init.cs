/*
 * Builds a fresh 圆心不动循环_逆_1Way path from the HP, speed, amend, centre, radius, cirTime and score,
 * then resets blt1. Repeated calls replace the path.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Magic._2
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._03圆.圆心不动循环_逆_1Way path;//路径
        public float EnyItv = 0.22f;

        public _06_Eny._1B._Ptp._12_左5排右5排中5排.Ctrl blt1 = new _06_Eny._1B._Ptp._12_左5排右5排中5排.Ctrl();//子弹

        public Init() { }//构造函数

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r,int _cirTime, int _score)
        {
            this.Init(_brk);//敌人的初始化
            // Each call creates a new FA1C from the given HP and the c青蛙 picture.
            path = new _06_Eny._2Path._03圆.圆心不动循环_逆_1Way
                (new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic), _spd, 0, _amend, _center, _r,_cirTime,_score);
            blt1.Init();

        }//end InitPrm

    }//end class
}//end namespace
