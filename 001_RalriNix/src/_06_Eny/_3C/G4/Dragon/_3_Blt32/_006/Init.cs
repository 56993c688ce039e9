/*
 * Holds the path, built as BezierEnemyPath06, and one _01_32圈 bullet controller per path index.
 * Each InitPrm call rebuilds both, so listBlt.Length matches path.bezierCtrl.ctrl.Num.
 */
using AldeRen;

namespace RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._006
{
    public class Init:InitBase
    {
        public _2Path._06贝塞尔._1.BezierEnemyPath06 path;
        public _1B._Circle._01_32圈.Ctrl[] listBlt;


        public float EnyItv = 0.22f;

        public Init()
        {
        }
        public void InitPrm(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            base.Init(_brk);
            //初始化
            path = new _2Path._06贝塞尔._1.BezierEnemyPath06(_hp,_cttType,_score);
            //实例化子弹始终面板组
            listBlt = new _1B._Circle._01_32圈.Ctrl[path.bezierCtrl.ctrl.Num];
            for (int c = 0; c < listBlt.Length; ++c)
            {
                listBlt[c] = new _1B._Circle._01_32圈.Ctrl();
                // Each controller is set up with the same _bSpd value.
                listBlt[c].Init(_bSpd);
            }
        }
    }
}
