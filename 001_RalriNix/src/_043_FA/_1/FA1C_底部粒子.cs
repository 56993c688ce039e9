/*
 * Emits up to count dark particles from a moving position. While HP is above zero, a shared timer
 * releases the slots one by one. Each released particle starts at the current position with a
 * random direction and scale, then moves outward and shrinks. It is drawn until its own timer
 * reaches fTimesLmt or its scale falls below scaleDrawLmt. After HP reaches zero, no new slots
 * open; once ottIsHp0 times out, IsOver stops all drawing. Init must run before Draw because it
 * allocates the arrays.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;

namespace RalriNix._043_FA._1
{
    public class FA1C_底部粒子
    {
        #region 基本资料
        //数量
        int count = 100;

        //间隔
        float itv = 0.07f;//下落间隔

        /// <summary>
        /// <para>播放结束</para>
        /// </summary>
        public bool IsOver;

        /// <summary>
        /// <para>动画开始后：计时用</para>
        /// </summary>
        float fTime;

        /// <summary>
        /// <para>单个粒子的坐标</para>
        /// </summary>
        Vector2[] listBgPos;

        /// <summary>
        /// <para>单个粒子的计时</para>
        /// </summary>
        float[] fTimes;

        /// <summary>
        /// <para>单个粒子的大小</para>
        /// </summary>
        float[] listScale;
        /// <summary>
        /// A particle stops once its own timer reaches this value or its scale drops below
        /// scaleDrawLmt, whichever comes first.
        /// </summary>
        const float fTimesLmt = 1f;

        /// <summary>
        /// <para>单个粒子的方向</para>
        /// </summary>
        int[] ranCir360;

        /// <summary>
        /// <para>默认颜色</para>
        /// </summary>
        Color c1 = new Color(200, 200, 200, 200);

        /// <summary>
        /// HP = 0后动画播放计时
        /// </summary>
        public OTT ottIsHp0 = new OTT(1f);

        const float spd0 = 10;
        const float scaleDecPrm = 3f;//大小多项式
        const float scaleDrawLmt = .6f;
        #endregion
        #region 构造
        //默认：100

        public FA1C_底部粒子() { }
        /// <summary>
        /// Must be followed by Init, which sizes every array from count.
        /// </summary>
        public FA1C_底部粒子(int _count)
        {
            count = _count;
        }
        #endregion
        #region 方法
        /// <summary>
        /// Allocates one slot per particle, gives each a random starting scale, and rewinds both
        /// timers and the HP-zero timeout.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();

            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];
            fTime = 0;

            for (int c = 0; c < listBgPos.Length; ++c)
            {
                // 9999 marks a slot that has not been released yet.
                listBgPos[c] = new Vector2(9999);
                listScale[c] = RanHlp.Flt(.9f, 1);
                fTimes[c] = 0;
            }
        }

        //每项粒子流程
        /// <summary>
        /// <para>每项粒子的流程</para>
        /// </summary>
        public void Draw(Vector2 _p, float _hp)
        {
            // After IsOver is set, nothing moves or draws until Init runs again.
            if (IsOver) return;
            // Once HP is zero, the timeout advances on each call. The call that finishes it still
            // draws this frame.
            if (_hp <= 0)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;

            //半死不活的计时
            if (_hp > 0) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int j = 0; j < count; j++)
            {
                // Slot j is released once fTime passes itv * j; with itv 0.07, slot 3 waits until
                // fTime exceeds 0.21. The thresholds grow with j, so the loop returns at the first
                // slot not yet due.
                if (fTime > itv * j)
                {
                    if(listBgPos[j].X != 9999)
                    {
                        // Scale starts at RanHlp.Flt(.9f, 1) and drops three times as fast as the
                        // particle's timer grows. A particle therefore falls below 0.6 after its
                        // timer gains about 0.1 to 0.13, well before fTimesLmt of 1. A stopped
                        // slot keeps its position and is not reused before Init.
                        if (fTimes[j] < fTimesLmt && listScale[j] >= scaleDrawLmt) {
                            listBgPos[j].X += Cir.c0360.cir[ranCir360[j]].X * Cfg.ItvPlus * spd0 / AldeRen.Res.W;
                            listBgPos[j].Y += Cir.c0360.cir[ranCir360[j]].Y * Cfg.ItvPlus * spd0 / AldeRen.Res.W;
                            fTimes[j] += Cfg.ItvPlus / AldeRen.Res.W;
                            listScale[j] -= Cfg.ItvPlus / AldeRen.Res.W * scaleDecPrm;
                            Draw_Sub(listBgPos[j],listScale[j]);
                        }
                    }
                    else
                    {
                        // A newly released slot only takes the current position and a random
                        // direction index here. It first moves and draws on the next call.
                        listBgPos[j] = _p;
                        ranCir360[j] = RanHlp.Int(0,360);
                    }
                }
                else
                {
                    //没有到的话直接返回
                    return;
                }
            }
        }

        //绘画
        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbNM, _p, _scale, c1);
        }
        #endregion
    }
}
