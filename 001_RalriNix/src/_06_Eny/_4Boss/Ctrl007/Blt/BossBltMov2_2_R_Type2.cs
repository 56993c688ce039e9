/*
 * Right-hand counterpart of the left stream pattern, with start angle indices 200, 400, 600, 800
 * and 1000 into Cir.c3600. It reuses BossBltMov2_2_L_Type2_SubClass for storage. Each frame in
 * which the boss is alive and Braver not collided adds 10 × Cfg.ItvPlus / Res.W to fTimes. Slot i
 * of all five streams launches once fTimes exceeds i × 0.35. Launched bullets start within ±3 of
 * the boss and move in a straight line at 500 × Res.W. They are drawn with a collision check until
 * they leave the screen or a storm flags them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.Ctrl007.Blt
{
    public class BossBltMov2_2_R_Type2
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
        /// Start angle for class1. Each later stream is 200 index steps further on.
        /// </summary>
        private const int sttAngle_1 = 200;
        public BossBltMov2_2_L_Type2_SubClass class1 = new BossBltMov2_2_L_Type2_SubClass(BNum);

        private const int sttAngle_2 = 400;
        public BossBltMov2_2_L_Type2_SubClass class2 = new BossBltMov2_2_L_Type2_SubClass(BNum);

        private const int sttAngle_3 = 600;
        public BossBltMov2_2_L_Type2_SubClass class3 = new BossBltMov2_2_L_Type2_SubClass(BNum);

        private const int sttAngle_4 = 800;
        public BossBltMov2_2_L_Type2_SubClass class4 = new BossBltMov2_2_L_Type2_SubClass(BNum);

        private const int sttAngle_5 = 1000;
        public BossBltMov2_2_L_Type2_SubClass class5 = new BossBltMov2_2_L_Type2_SubClass(BNum);

        //------------------------------------------ 
        private const int edAngle_1 = 400;
        private const int edAngle_2 = 600;
        private const int edAngle_3 = 800;
        private const int edAngle_4 = 1000;
        private const int edAngle_5 = 1200;

        //------------------------------------------
        /// <summary>
        /// 初始化这个类的位置
        /// </summary>
        public void Init()
        {
            // Resets the timer and flags, then gives each stream its start angle. Position slots
            // revert to the 9999 sentinel, so every bullet respawns.
            IsOver = false;
            fTimes = 0;
            IsLastSend = false;

            class1.Init(sttAngle_1);
            class2.Init(sttAngle_2);
            class3.Init(sttAngle_3);
            class4.Init(sttAngle_4);
            class5.Init(sttAngle_5);
        }
        //------------------------------------------  //BOSS
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            //141230:似乎需要IsOver,来中断有时候出现的关键死机.
            if (IsOver) return;

            // Freezing fTimes holds back new launches. Bullets already out keep moving, because
            // Draw_Sub_Sub still runs for them.
            if (!_isHp0)
                if(!Cfg.IsStatus_BraverCollided)
                    fTimes += Cfg.ItvPlus / Res.W * 10;  //内部的计算需要*10

            // Example: once fTimes reaches 1.0, slots 0, 1 and 2 are active (0, 0.35 and 0.70 are
            // all below 1.0).
            for (int i = 0; i < BNum; i++)
                if (fTimes > i * itv) Draw_Sub(i, _pos, _isHp0);
        }
        //------------------------------------------ 
        private void Draw_Sub(int i, Vector2 _pos, bool _isHp0)
        {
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
            // A slot is launched on its first visit and keeps its spawn data afterwards.
            if (_class.v2Pos[i].X == 9999)  //试过int,不行
            {
                _class.v2Pos[i] = _pos + RanHlp.V2(-ranPosMargin, ranPosMargin);

                // The table's 90 entry is added and the sum negated to get the draw rotation.
                // intRo keeps the truncated angle index used for movement.
                _class.fRo[i] = -(Cir.c3600.ro[(int)_class.fRoTimes] + Cir.c0360.ro[90]);  //这样才不会出现倒退

                _class.intRo[i] = (int)_class.fRoTimes;
            }
            // Leaving the Chk050 area clears isNeedDraw, after which Draw_Sub never visits this
            // slot again.
            _class.isNeedDraw[i] = !IsOutScr.Chk050(_class.v2Pos[i]);


            _class.v2Pos[i].X += Cir.c3600.x[_class.intRo[i]] * Cfg.ItvPlus * spd;
            _class.v2Pos[i].Y += Cir.c3600.y[_class.intRo[i]] * Cfg.ItvPlus * spd;

            Game1.Ctt.c.draw菱形红(_class.v2Pos[i], _class.fRo[i], Game1.sbBltA);
            // Every visible bullet registers a 4×4 collision check for Braver each frame.
            Game1.coll._04x04_ForBraver(_class.v2Pos[i]);
        }
    }

}
