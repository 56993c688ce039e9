/*
 * Creates a BezierEnemyPath04 that holds HP, content type and score. Alongside it, one 3-way
 * bullet controller is made for each curve the path owns. All controllers are initialised with the
 * same bullet speed.
 */
using RalriNix._06_Eny;
using RalriNix._06_Eny._1B;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪2
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath04 path;
        public _06_Eny._1B._组合._01_.Ctrl3Way[] listBlt;

        public float EnyItv = 0.22f;

        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, float _bSpd, int _cttType,int _score)
        {
            Init(_brk);

            path = new _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath04(_hp, _cttType, _score);
            // The path must exist before this line because its curve count sets how many bullet
            // controllers there are.
            listBlt = new _1B._组合._01_.Ctrl3Way[path.bezierCtrl.ctrl.Num];
            for (int i = 0; i < listBlt.Length; i++)
            {
                listBlt[i] = new _06_Eny._1B._组合._01_.Ctrl3Way();
                listBlt[i].Init(_bSpd);
            }
        }
    }
}
