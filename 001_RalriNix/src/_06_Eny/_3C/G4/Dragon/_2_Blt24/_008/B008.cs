/*
 * Runs one enemy that follows a BezierEnemyPath08 path and draws bullet controllers from points
 * along the path's tracks. EN.Init passes the enemy's hp and score, break type s2 and speed
 * Spd.B380 to Ctrl.Init. Ctrl.Init resets the 30 shot timers and has Init.InitPrm build the path
 * plus one bullet controller per track. EN.Draw then calls Ctrl.Draw each frame, and Init must
 * come first because path and listBlt exist only after it.
 */
using System.Collections.Generic;
using ContentSys;
using AldeRen;

namespace RalriNix._06_Eny._3C.G4.Dragon._2_Blt24._008
{
    //--------------------------------------------------------------------------------
    public class Ctrl : CtrlBase
    {
        Microsoft.Xna.Framework.Vector2 v2Temp;
        const int listOttBltCount = 30;

        public Init init = new Init();
        List<DelayTimer> listOttBlt = new List<DelayTimer>();


        public Ctrl()
        {
            listOttBlt.Clear();

            for (int c = 0; c < listOttBltCount; c++)
                listOttBlt.Add(new DelayTimer(1.1f));
        }

        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            this.BaseInit();

            for (int c = 0; c < listOttBltCount; c++) listOttBlt[c].Init();

            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);
        }

        public void Draw()
        {
            // Elapsed time grows only while hp remains and the path is not over, but the path
            // update and hp check below run on every call.
            if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (base.BaseDraw())
            {
                for (int c = 0; c < init.path.bezierCtrl.ctrl.Num; c++)
                {
                    // A track shoots only once its flag exceeds one eighth of the track count;
                    // with Num 16 the threshold is 2, so flag 3 is the first to qualify, and the
                    // flag also picks the origin point.
                    if (init.path.bezierCtrl.ctrl.ListFlag[c] > init.path.bezierCtrl.ctrl.Num / 8f)
                    {
                        v2Temp = init.path.bezierCtrl.ctrl.ListCanvas[c][init.path.bezierCtrl.ctrl.ListFlag[c]];

                        // Timer c, track c and bullet controller c are used together, and the
                        // controller draws only when the timer's Update returns true.
                        if (listOttBlt[c].Update(GameConfig.ItvPlus))
                            init.listBlt[c].Draw(v2Temp, init.path.IsHp0);
                    }
                }
            }
        }
    }

    //--------------------------------------------------------------------------------
    public class EN :ENBase
    {
        int score;
        /// <summary>
        /// Only the last bullet controller is checked, and IsOver also needs the path to be over.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.listBlt[ctrl.init.listBlt.Length - 1].IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        public Ctrl ctrl = new Ctrl();

        public EN (int _score,float _hp)
        {
            this.score = _score;
            this.hp    = _hp;
        }

        public void Init(float _nextLmt, int _cttType)
        {
            this.BaseInit();

            NextLmt = _nextLmt;
            ctrl.Init(hp,EBrkType.s2, Spd.B380, _cttType, score);
        }

        public void Draw(string _s)
        {
            this.BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }      
    }

    public class Init : InitBase
    {
        public _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath08 path;
        public _06_Eny._1B._Circle._01_24圈.Ctrl[] listBlt;

        public float EnyItv = 0.22f;

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            this.Init(_brk);

            path = new _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath08(_hp, _cttType, _score);

            // The array length follows the path's track count, and each controller gets the bullet
            // speed before Draw can index it.
            listBlt = new _06_Eny._1B._Circle._01_24圈.Ctrl[path.bezierCtrl.ctrl.Num];

            for (int c = 0; c < listBlt.Length; c++)
            {
                listBlt[c] = new _06_Eny._1B._Circle._01_24圈.Ctrl();
                listBlt[c].Init(_bSpd);
            }
        }
    }
}
