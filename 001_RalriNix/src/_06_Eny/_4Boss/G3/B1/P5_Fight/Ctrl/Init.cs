/*
 * Holds the state shared by one fight phase: the crystal enemy, eight bullet-pattern controllers
 * and one start flag per pattern. InitPrm resets all of it in order: base state with the break
 * type, the crystal's paths and particles, then each pattern, with only pattern 01 flagged as
 * started.
 */
using AldeRen;
using Microsoft.Xna.Framework;

//TestCrystal

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl
{
    using Crystal = Eny.Crystal;


    public class Init : InitBase
    {
        public bool IsStart_b_01 = false;
        public bool IsStart_b_02 = false;
        public bool IsStart_b_03 = false;
        public bool IsStart_b_04 = false;
        public bool IsStart_b_05 = false;
        public bool IsStart_b_06 = false;
        public bool IsStart_b_07 = false;
        public bool IsStart_b_08 = false;

        /// <summary>
        /// Created once; InitPrm calls c.Init to rebuild its paths rather than replacing the
        /// object.
        /// </summary>
        public Crystal c = new Crystal();

        public _01_360随机 b_01_360随机 = new _01_360随机();
        public _02_360两束 b_02_360两束 = new _02_360两束();
        public _03_大圆自机狙 b_03_大圆自机狙 = new _03_大圆自机狙();
        public _04_波浪 b_04_波浪 = new _04_波浪();
        public _05_光球跟踪 b_05_光球跟踪 = new _05_光球跟踪();
        public _06_2way b_06_2way = new _06_2way();
        public _07_4way b_07_4way = new _07_4way();
        public _08_8way b_08_8way = new _08_8way();

        public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            Init(_brk);
            c.Init(); IsStart_b_01 = true; b_01_360随机.Init();
            IsStart_b_02 = false; b_02_360两束.Init();
            IsStart_b_03 = false; b_03_大圆自机狙.Init();
            IsStart_b_04 = false; b_04_波浪.Init();
            IsStart_b_05 = false; b_05_光球跟踪.Init();
            IsStart_b_06 = false; b_06_2way.Init();
            IsStart_b_07 = false; b_07_4way.Init();
            IsStart_b_08 = false; b_08_8way.Init();
        }

    }
}
