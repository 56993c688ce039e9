/*
 * Drives an enemy on a circular path and decides each frame whether it fires. The constructor
 * stores all parameters so that Init can rebuild the path and bullets from them whenever it is
 * called. Draw advances time while the path is not over and updates and draws the path. It then
 * lets chkPathType classify the four path flags and fires blt1 only when the matching IsT check
 * passes.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter1_Type1
{
    public class Ctrl : CtrlBase
    {
        float hp;
        AldeRen.EBrkType brk;
        Vector2 spd, amend;
        Vector2 center;
        float r;
        int cirTime;
        int score;

        public Init init = new Init();

        public Ctrl(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            hp = _hp;
            brk = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            cirTime = _cirTime;
            score = _score;
        }

        public void Init()
        {
            BaseInit();
            init.InitPrm(hp, brk, spd, amend, center, r, cirTime, score);
        }

        public void Draw()
        {
            // Unlike the straight-line controllers, time keeps accumulating after HP reaches zero,
            // until the path reports over.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);
            switch (ePathType)
            {
                case EPathType.T1:
                    if (IsT1(init.path.Path1)) { init.blt1.Draw(init.path.RealPos, init.path.IsHp0);}
                    break;
                case EPathType.T2:
                    // The T2 and T3 checks also take isFirstRun, while T1 and T4 look only at
                    // their own path flag.
                    if (IsT2(init.path.Path2, init.path.isFirstRun)) { init.blt1.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;
                case EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun)) { init.blt1.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;
                case EPathType.T4:
                    if (IsT4(init.path.Path4)) { init.blt1.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;
            }
        }
    }
}
