/*
 * Runs a looping particle burst that releases one particle at a time from a given point, sends
 * each off in a random direction while it shrinks, and draws it until it fades. Init sizes the
 * per-particle arrays from count and marks every slot unused with an X of 9999. Draw is called
 * each frame with the emit point; it advances the shared clock fTime, then moves, shrinks and
 * draws the released particles. When the last particle has faded, Draw calls Init again so the
 * burst restarts.
 */
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Input;



using ContentSys;using AldeRen;



namespace RalriNix._06_Eny._4Boss.G4.B1_6

{
    public class EN_Ptc

    {
        public OTT ottIsHp0 = new OTT(1);
        public bool IsOver;
        float itv = 0.07f;//粒子间隔时间
        int count = 1000;//全部粒子数量
        float fTime;//总时间参数
        Vector2[] listBgPos;

        #region 粒子的相关参数

        float[] fTimes;//每个粒子单独的时间参数
        float[] listScale;//大小
        float fTimesLmt = 1f;//时间参数上限

        int[] ranCir360;//随机角度数组

        float spd0 = 10f;//速度参数
        float scaleDecPrm = 3.0f;//粒子大小的递减速度系数

        Color c1 = new Color(255, 255, 255, 255);//颜色

        float scaleDrawLmt = 0.6f;//绘制的最小大小
        #endregion

        public EN_Ptc() { }

        /// <summary>
        /// Sets how many particles Init allocates; the new count takes effect at the next Init.
        /// </summary>
        public EN_Ptc(int _count)

        {

            this.count = _count;

        }
        public void Init()

        {

            IsOver = false;
            ottIsHp0.Init();



            listBgPos = new Vector2[count];

            fTimes = new float[count];

            ranCir360 = new int[count];

            listScale = new float[count];

            fTime = 0;



            #region 对粒子开始赋值

            for (int i = 0; i < listBgPos.Length; i++)

            {

                // An X of 9999 marks a slot that has not been emitted yet; Draw tests only X for
                // this.
                listBgPos[i] = new Vector2(9999,9999);

                // Starting scale is between 0.9 and 1. With scaleDecPrm 3 and scaleDrawLmt 0.6, a
                // particle starting at 0.9 stops drawing after about 0.1 of elapsed time, well
                // before fTimesLmt of 1 is reached.
                listScale[i] = RanHlp.Flt(0.9f, 1f);

                fTimes[i] = 0;

            }

            #endregion

        }

        public void Draw(Vector2 _p)

        {

            if (IsOver)
            {
                return;
            }

            fTime += MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)

            {
                // This restart check is reached only when every earlier particle has been
                // released, because the loop returns at the first unreleased index. Once the last
                // particle is past its time limit or below the draw size, Init resets all state,
                // including fTime, so the release test below fails and the frame ends.
                if (i == count - 1)
                {
                    if (!(fTimes[i] < fTimesLmt) || !(listScale[i] >= scaleDrawLmt))
                    {
                        Init();

                    }
                }

                #region 如果拥有权限的话，那么就可以设置xy，随机角度等等
                // Particle i is released once fTime passes i * 0.07, so particle 10 is released
                // after 0.7. Indices release in order, so the first particle not yet due ends the
                // whole loop.
                if (fTime > itv * i)

                {
                    if (listBgPos[i].X != 9999)
                    {

                        if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                        {

                            // The direction comes from the angle picked at release, and each step
                            // is scaled by Cfg.ItvPlus * spd0. Shrinking and lifetime use
                            // MovTimeHlp.TElps instead.
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;

                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;

                            fTimes[i] += MovTimeHlp.TElps;

                            listScale[i] -= MovTimeHlp.TElps* scaleDecPrm;

                            Draw_Sub(listBgPos[i], listScale[i]);

                        }
                    }

                    else

                    {

                        // On release the particle only takes the emit point and a random angle
                        // from RanHlp.Int(0, 360). It starts moving and drawing on the next frame.
                        listBgPos[i] = _p;

                        ranCir360[i] = RanHlp.Int(0, 360);

                    }
                }
                else
                {
                    return;
                }
                #endregion
                 
            }

        }

        public void Draw_Sub(Vector2 _p, float _scale)

        {

            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA,_p, _scale, c1);

        }

        void IsOverChk(float _hp)
        { 
            if (_hp<=0)
            { 
                if (ottIsHp0.Update(Cfg.ItvPlus))
                {
                    IsOver = true;
                }
            }
            if (listBgPos[listBgPos.Length-1].X!=9999 )
            {
                IsOver = true;
            }
        }
    }

}
