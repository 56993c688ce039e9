/*
 * Fires five straight streams of bullets from the boss (class1–class5). Each stream flies at one
 * fixed angle index into Cir.c3600, from 3400 down to 2600 in steps of 200. Draw adds ten times
 * Cfg.ItvPlus / Res.W to fTimes. Bullet i of all five streams launches together once fTimes passes
 * i × 0.35, so the 150th waits for 52.15. Each bullet spawns within ±3 of the boss, keeps one
 * heading at 500 × Res.W, and stops being visited after leaving the screen. Blt1 flags bullets
 * caught in a storm.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Blt
{
    public class BossBltMov2_2_L_Type2
    {
        private const int BNum = 150;
        private const float ranPosMargin = 3;  //发射起点的浮动范围        
        private bool IsOver;        
        private float itv = 0.35f;  //次间距  0.5
        private float spd = 500 * Res.W;


        //------------------------------------------
        private float fTimes = 0;
        public bool IsLastSend;

        /// <summary>
        /// Five independent streams with BNum slots each. Every stream holds its own positions,
        /// flags and start angle.
        /// </summary>
        public BossBltMov2_2_L_Type2_SubClass class1 = new BossBltMov2_2_L_Type2_SubClass(BNum);
        public BossBltMov2_2_L_Type2_SubClass class2 = new BossBltMov2_2_L_Type2_SubClass(BNum);
        public BossBltMov2_2_L_Type2_SubClass class3 = new BossBltMov2_2_L_Type2_SubClass(BNum);
        public BossBltMov2_2_L_Type2_SubClass class4 = new BossBltMov2_2_L_Type2_SubClass(BNum);
        public BossBltMov2_2_L_Type2_SubClass class5 = new BossBltMov2_2_L_Type2_SubClass(BNum);
        //------------------------------------------
        /// <summary>
        /// 初始化这个类的位置
        /// </summary>
        public void Init()
        {
            IsOver = false;
            fTimes = 0;
            IsLastSend = false;

            // Start angle indices 200 apart. fRoTimes is not changed afterwards, so every bullet
            // in a stream shares one heading.
            class1.Init(3400);
            class2.Init(3200);
            class3.Init(3000);
            class4.Init(2800);
            class5.Init(2600);   
        }
        //------------------------------------------  //BOSS
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            //141230:似乎需要IsOver,来中断有时候出现的关键死机.
            if (IsOver) return;

            if (!_isHp0)
                if(!Cfg.IsStatus_BraverCollided)
                    fTimes += Cfg.ItvPlus / Res.W * 10;  //内部的计算需要*10

 

            for (int i = 0; i < BNum; i++)
                if (fTimes > i * itv) Draw_Sub(i, _pos, _isHp0);            
        }
        //------------------------------------------
        private void Draw_Sub(int i, Vector2 _pos, bool _isHp0)
        {


            // A slot is skipped for good once isNeedDraw turns false or IsStorm is set.
            if (class1.isNeedDraw[i])
                if (!class1.IsStorm[i])
                    Draw_Sub_Sub(class1, _pos, i);
            if (class2.isNeedDraw[i])
                if (!class2.IsStorm[i])
                    Draw_Sub_Sub(class2, _pos, i);
            if (class3.isNeedDraw[i])
                if (!class3.IsStorm[i])
                    Draw_Sub_Sub(class3, _pos, i);
            if (class4.isNeedDraw[i])
                if (!class4.IsStorm[i])
                    Draw_Sub_Sub(class4, _pos, i);
            if (class5.isNeedDraw[i])
                if (!class5.IsStorm[i])
                    Draw_Sub_Sub(class5, _pos, i);

        }
        private void Draw_Sub_Sub(BossBltMov2_2_L_Type2_SubClass _class, Vector2 _pos, int i)
        {
            // The first visit to a slot spawns it. Position, rotation and direction index are
            // fixed here and never recomputed.
            if (_class.v2Pos[i].X == 9999)  //试过int,不行
            {
                // The start point is the boss position plus an offset built from ±ranPosMargin.
                _class.v2Pos[i] = _pos + RanHlp.V2(-ranPosMargin, ranPosMargin);

                _class.fRo[i] = -(Cir.c3600.ro[(int)_class.fRoTimes] + Cir.c0360.ro[90]);  //这样才不会出现倒退

                _class.intRo[i] = (int)_class.fRoTimes;
            }
            // Visibility is re-evaluated before the move. A bullet that reaches the Chk050 bounds
            // still moves and draws this frame, then is no longer visited.
            _class.isNeedDraw[i] = !IsOutScr.Chk050(_class.v2Pos[i]);


            // Step = table direction × ItvPlus × spd. fRo only affects drawing, not movement.
            _class.v2Pos[i].X += Cir.c3600.x[_class.intRo[i]] * Cfg.ItvPlus * spd;
            _class.v2Pos[i].Y += Cir.c3600.y[_class.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(_class.v2Pos[i], _class.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_class.v2Pos[i]);
        }
        
    }

    /// <summary>
    /// Storage for one stream, also used by the right-hand pattern. Arrays are sized once in the
    /// constructor.
    /// </summary>
    public class BossBltMov2_2_L_Type2_SubClass
    {   
        public Vector2[] v2Pos;
        public bool[] IsStorm;
        public float[] fRo;
        public int[] intRo;


        public bool[] isNeedDraw; //初始状态

        public float fRoTimes;  //不需要赋初值
        public BossBltMov2_2_L_Type2_SubClass(int BNum)
        {
            v2Pos = new Vector2[BNum];
            IsStorm = new bool[BNum];
            fRo = new float[BNum];
            intRo = new int[BNum];
            isNeedDraw = new bool[BNum];
        }

        /// <param name="_fRoTimes">起始角度</param>
        public void Init(int _fRoTimes)
        {
            // Stored as a float, but truncated to an int index when each bullet spawns.
            fRoTimes = _fRoTimes;  //角度

            for (int i = 0; i < v2Pos.Length; i++)
            {
                // Only X gets the 9999 sentinel, because the whole vector is overwritten at spawn.
                // fRo, intRo and IsStorm are left as they are.
                v2Pos[i].X = 9999;  //坐标    
                isNeedDraw[i] = true;
            }
        }
    }
}
