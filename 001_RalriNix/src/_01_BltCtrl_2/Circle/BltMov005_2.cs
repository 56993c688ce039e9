/*
 * Draws a timed fan of purple diamond bullets that fly out from the enemy, and tests each bullet
 * against the player's hitbox. Init clears the per-bullet speed, anchor and position arrays, then
 * rolls one random offset and one speed that the whole pattern shares. While the enemy has health,
 * each Draw call advances a timer and starts the even big groups in order as the timer passes
 * their thresholds. Draw_Sub anchors a group the first time it runs and grows its travelled
 * distance, and DrawBlt_DetectColl turns that distance into a screen position, draws the bullet
 * and checks collision. Init must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using AldeRen;
using ContentSys;

namespace RalriNix._01_BltCtrl_2.Circle
{
    public class BltMov005_2
    {
        public BltMov005_2() 
        { 

        }

        public void Init()
        {
            // 9999 marks the offset as unset. It is set just before the check below, so the check
            // always passes and every Init rolls a fresh offset and speed.
            posAmend_One = new Vector2(9999, 9999);  // for first GrpNum Circle
            spdAmend_One = 0;

            IsStorm = new bool[BBGC, BGC, BC];
            fItv = 0;

            for (int i = 0; i < BBGC; i++)              // 大组
                for (int j = 0; j < BGC; j++)            // 中组
                    for (int k = 0; k < BC; k++)         // 子弹
                    {
                        spd[i, j, k] = 0;
                        pBg[i, j, k].X = 9999;
                        pBg[i, j, k].Y = 9999;
                        RealPos[i, j, k] = new Vector2(9999, 9999);
                    }

            if (posAmend_One.X == 9999 && posAmend_One.Y == 9999)
            {
                // The offset on each axis lies between minAmend and maxAmend (-35 to 35), and the
                // speed comes from RanHlp.Int(350, 475). Every bullet shares both values, so the
                // whole pattern shifts and speeds up together.
                posAmend_One.X = RanHlp.Flt(minAmend, maxAmend);
                posAmend_One.Y = RanHlp.Flt(minAmend, maxAmend);
                spdAmend_One = RanHlp.Int(350, 475);
            }

        }


        internal void Draw(Vector2 _enyPos, bool _isHp0)
        {

            // Once health reaches zero the timer stops, so no new groups start. Groups that have
            // already started keep moving because the loop below still reaches them.
            if (!_isHp0)
                fItv += Cfg.ItvPlus/Res.W*ItvAmend;     // 非0血，计时器开始


            // Only even group indices are started here. Draw_Sub also advances spd for group i +
            // 1, which is at most 13 and so stays inside BBGC.
            for (int i = 0; i < BBGC; i+=2) // 生成子弹组数
            {

                // Group i runs once fItv exceeds 14 * i. The thresholds rise with i, so the first
                // group that is not yet due ends the loop. Example: fItv = 30 runs groups 0 and 2
                // (thresholds 0 and 28) and stops at group 4 (threshold 56).
                if (
                    fItv > betweenGrpYPos * i
                    )
                    Draw_Sub(i, _enyPos.X, _enyPos.Y);
                else
                    return;
            }

        }

        // 生成子弹循环c, 几组大循环, 在im里面是重复的
        private void Draw_Sub(int i, float _x, float _y)
        {
            // A zero speed means the group has not moved yet, so all its bullets are anchored at
            // the enemy's current position. Once spd is non-zero the anchor stays fixed even if
            // the enemy moves.
            if (spd[i, 0, 0] == 0)
            {
                for (int j = 0; j < BGC; j++)
                    for (int k = 0; k < BC; k++)
                    {
                        pBg[i, j, k].X = _x;
                        pBg[i, j, k].Y = _y;

                    }
            }
                                                
            for (int j = 0; j < BGC; j++)              //( 图中右一组／左一组子弹
            {
                for (int k = 0; k < BC; k++)
                {
                    // spd is the distance travelled so far. Each frame it grows by the elapsed
                    // time multiplied by the shared speed.
                    spd[i, j, k] += MovTimeHlp.TElps * spdAmend_One;       // 即spd是随时间累加的
                    spd[i + 1, j, k] += MovTimeHlp.TElps * spdAmend_One;
                }

                // The remaining indices (0, 42 to 47, and 89) are never drawn or
                // collision-checked.
                for (int k = sttRBlt_2; k < edRBlt_2; k++)       // 右一组曲线
                {
                    DrawBlt_DetectColl(i, j, k);                    
                }
                for (int k = sttLBlt_2; k < edLBlt_2; k++)       // 左一组曲线
                {
                    DrawBlt_DetectColl(i, j, k);
                }
            }
            
        }

        private static int ItvAmend = 400;

        private void DrawBlt_DetectColl(int _BBGC, int _BGC, int _BC)
        {
            // The position is the table factor for bullet _BC times the distance travelled, plus
            // the shared offset and the group anchor, so each bullet moves along a fixed line away
            // from its anchor. Example: factor 0.5, spd 200, offset 10 and anchor 300 give X = 0.5
            // * 200 + 10 + 300 = 410.
            RealPos[_BBGC, _BGC, _BC].X = Cir.c0090.x[_BC] * spd[_BBGC, _BGC, _BC] + posAmend_One.X + pBg[_BBGC, _BGC, _BC].X;
            RealPos[_BBGC, _BGC, _BC].Y = Cir.c0090.y[_BC] * spd[_BBGC, _BGC, _BC] + posAmend_One.Y + pBg[_BBGC, _BGC, _BC].Y;
        
            // The rotation is the bullet's table angle, negated and then shifted by the table
            // angle at index 22.
            Game1.Ctt.c.draw菱形紫( RealPos[_BBGC, _BGC, _BC], -Cir.c0090.ro[_BC] + Cir.c0090.ro[22], Game1.sbBltA);

            Game1.coll._04x04_ForBraver(RealPos[_BBGC, _BGC, _BC]);
        }



        public bool[, ,] IsStorm;   

        private Vector2 posAmend_One;       // init整个循环，子弹当次的偏移值
        private int spdAmend_One;           // init整个循环，子弹当次的速度


        private float fItv = 0;   // 弹幕组进阶的Timer

        private int betweenGrpYPos = 14;

        private int sttRBlt_2 = 1;
        private int edRBlt_2 = 42;
        private int sttLBlt_2 = 48;
        private int edLBlt_2 = 89;
            
        private const int BBGC = 14; // 大组数 bigGrpCount
        private const int BGC = 1;  // 小组数 grpCount
        private const int BC = 90; //  90每小组子弹数目
        private Vector2[,,] pBg = new Vector2[BBGC, BGC, BC];        // 大组数／中组数／每中组内子弹数
        private Vector2[, ,] RealPos = new Vector2[BBGC, BGC, BC];       //         Draw用的Pos

        private float[, ,] spd = new float[BBGC, BGC, BC];


        private int minAmend = -35;            // 子弹初始位置的偏移值Min
        private int maxAmend = 35;             // 子弹初始位置的偏移值Max


    }
}
