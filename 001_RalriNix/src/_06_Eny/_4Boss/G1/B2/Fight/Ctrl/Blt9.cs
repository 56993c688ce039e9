/*
 * Drives one boss bullet pattern each frame through an inner Blt9 object that moves and draws the
 * bullets. Once the enemy's hp is zero, Draw loads a storm with fire fragments and plays them
 * while two elapsed-time counters climb toward their limits. Either counter reaching its limit
 * sets IsOver, and every later call then returns at once.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class Blt9 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because inside this class the bare name Blt9 means the class itself.
        /// </summary>
        RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt9 blt = new RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt9();
        public Blt9()
        {
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        /// <summary>
        /// For example, with a limit of 2 and 0.5 elapsed per hp-zero frame, the bullet counter
        /// reads 0.5, 1.0 and 1.5 over three frames, and the bullets are still drawn on each of
        /// them; on the fourth frame it reaches 2, the draw is skipped and IsOver is set.
        /// </summary>
        public new void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if( IsOver )
            {/*到这里会停止绘制*/ return; }

            #region 与防御力场的碰撞问题(特别注意的是不管 背景 还没有加载)
            if (_isHp0)
            {
                #region 背景(调用背景的枚举)
                // The first hp-zero frame only loads the storm positions and hands them to the
                // fragments; storm and fragments are drawn from the next frame on.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big2, storm.StormPos);

                    //火焰碎片
                    breakFA.ListPos = storm.StormPos;

                    storm.IsLoadPos = true;
                }
                else
                {
                    if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }                    
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;/*飞船火焰运动控制*/
                }

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;/*碎片计时*/
                }
                #endregion
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            #endregion

            #region 与防御力场的碰撞问题(注意放在最后)
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.BombPos);
            #endregion

            #region 火焰绘制(与爆破结合在一起的)
            if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
                blt.Draw(_enyPos, _isHp0);
            #endregion

            #region 子弹继续绘制 + 结束判断
            /*这两个必须放在最后运算，在里面相加在IsHp0_BltDeadCount_Lmt[最大显示时间]，
            这是子弹自己的寿命，所以时间不能延长*/
            if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            blt.Draw(_pos, false);           
        }
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
        }
    }
}
