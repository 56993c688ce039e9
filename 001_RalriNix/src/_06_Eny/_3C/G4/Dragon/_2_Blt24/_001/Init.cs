/*
 * Holds each spawn's parts. InitPrm sets the base break type and builds a new path from hp,
 * content type and score. It then sizes listBlt to the path's Num and creates and starts one
 * bullet controller per entry at speed _bSpd, replacing any array from an earlier spawn.
 */
namespace RalriNix._06_Eny._3C.G4.Dragon._2_Blt24._001
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._06贝塞尔._1._01 path;
        public _06_Eny._1B._Circle._01_24圈.Ctrl[] listBlt;
        public float EnyItv = 0.22f;
        public Init() { }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            Init(_brk);
            path = new _06_Eny._2Path._06贝塞尔._1._01(_hp, _cttType, _score);
            listBlt = new _06_Eny._1B._Circle._01_24圈.Ctrl[path.bezierCtrl.ctrl.Num];
            for (int i = 0; i < listBlt.Length; i++)
            {
                listBlt[i] = new _06_Eny._1B._Circle._01_24圈.Ctrl();
                listBlt[i].Init(_bSpd);
            }
        }
    }
}
