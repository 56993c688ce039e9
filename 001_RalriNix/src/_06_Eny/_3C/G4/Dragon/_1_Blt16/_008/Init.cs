/*
 * Builds the BezierEnemyPath08 path and one circle bullet controller per curve, each initialized
 * with the bullet speed.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._008
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath08 path;//路径
        public _06_Eny._1B._Circle._01_16圈.Ctrl[] listBlt;
        public float EnyItv = 0.22f;

        public Init() { }//构造函数

        public void InitPrm(float _hp, EBrkType _brk,  float _bSpd, int _cttType, int _score)
        {
            this.Init( _brk);//敌人的初始化
            path = new _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath08(_hp, _cttType, _score);//路径
            // Array length equals the path's curve count, so controller i matches curve i. A new
            // array is made on each call.
            listBlt = new _06_Eny._1B._Circle._01_16圈.Ctrl[path.bezierCtrl.ctrl.Num];
            for (int i = 0; i < listBlt.Length; i++)
            {
                listBlt[i] = new _06_Eny._1B._Circle._01_16圈.Ctrl();
                listBlt[i].Init(_bSpd);
            }
        }
    }//end class
}//end namespace
