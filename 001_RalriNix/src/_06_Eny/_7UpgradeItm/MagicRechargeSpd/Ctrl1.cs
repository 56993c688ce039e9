/*
 * Upgrade item that raises the magic recharge speed. It reuses BaseCtrl's moving charm and draws
 * the magic icon on the active segment until contact. On contact it sets Cfg.Hit_IncreaseSpdPrm to
 * its _1 value once. It then shows the Charging Speed Up text at the contact point until
 * IsOverDelay fires and ends the item.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._01_Braver;
using RalriNix._01_Braver.CoverFire._3Trace;
using RalriNix._06_Eny;

namespace RalriNix._06_Eny._7UpgradeItm.MagicRechargeSpd
{
    public class Ctrl1 : BaseCtrl
    {
        /// <summary>
        /// Makes the speed setting apply once per item.
        /// </summary>
        private bool isAddScoreOver = false;//已经获得分数?
        //文字的持续时间间隔
        //(显示"3s". "2s", "1s", "X, 为"模拟炸弹的效果
        public float fTimeChange = 0;
        public const float fTimeItv = 3;
        //3s切换一次
        public MType[] fTimeM = new MType[10];
        //定义模式结构体
        public Ctrl1(Vector2 _pBg)
            : base(_pBg)
        {
            for (int c = 0; c < fTimeM.Length; c++)
            {
                fTimeM[c] = new MType();
            }
        }
        /// <summary>
        /// Per-frame entry that does nothing once IsOver is set. After contact, BaseDraw draws
        /// nothing and the pLast check skips the icon, so only the message from _1ChkCollToBraver
        /// stays on screen.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            _1ChkCollToBraver();//查看是否与me碰撞过了
            BaseDraw(E符咒Type._1Yellow);//画黄符
            //为了判断自己什么时候画文字
            if (pLast.X != 9999) return;
            //此部分语句的前提和以上说明一样
            if (ptp1 != null && !ptp1.IsOver) _DrawMagicCharging(ptp1);
            else if (ptp2 != null && !ptp2.IsOver) _DrawMagicCharging(ptp2);
            else if (ptp3 != null && !ptp3.IsOver) _DrawMagicCharging(ptp3);
            else if (ptp4 != null && !ptp4.IsOver) _DrawMagicCharging(ptp4);
            else if (ptp5 != null && !ptp5.IsOver) _DrawMagicCharging(ptp5);
            else if (ptp6 != null && !ptp6.IsOver) _DrawMagicCharging(ptp6);
            else if (ptp7 != null && !ptp7.IsOver) _DrawMagicCharging(ptp7);
            else if (ptp8 != null && !ptp8.IsOver) _DrawMagicCharging(ptp8);
            else if (ptp9 != null && !ptp9.IsOver) _DrawMagicCharging(ptp9);
        }
        private void _1ChkCollToBraver()
        {
            if (IsCollToBraver && !IsOver)
            {
                //单次给予分数
                if (!isAddScoreOver)
                {
                    Cfg.Hit_IncreaseSpdPrm = Cfg.Hit_IncreaseSpdPrm_1;//出现物体到字符串消失的时间间隔
                    isAddScoreOver = true;//加分完毕
                }
                //自己得结束时候,才会画字符串

                if (pLast.X != 9999)
                {
                    // The contact point is pulled back onscreen and written back into pLast. The
                    // shadow copy is offset by pAdj, and both copies use 0.4 times Cfg.PTxtAdj.
                    pLast = IsOutScr.AdjPosIfOutScr_In20Right(ref pLast);
                    //保证字符串完全显示出现
                    Game1.Ctt.c.DrawT(Game1.sbBltNM, ChargingSpeedUp , pLast + pAdj, Color.Black, Cfg.PTxtAdj * 0.4f);
                    Game1.Ctt.c.DrawT(Game1.sbBltNM, ChargingSpeedUp , pLast, Color.Yellow, Cfg.PTxtAdj * 0.4f);

                    if (IsOverDelay.Update(Cfg.ItvPlus))
                    {
                        IsOver = true;
                    }
                }
            }
        }
        //定义相应的模式结构体
        public class MType
        {
            public int num;
            public ECoverFireType type;
            public MType()
            {
            }
        }
    }
}
