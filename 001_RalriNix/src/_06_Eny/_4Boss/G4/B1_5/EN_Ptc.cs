/*
 * Runs a repeating burst of up to count particles that spray out from a point. Init resets every
 * slot to unplaced. Each Draw call then advances a shared clock and starts one more slot every
 * 0.07 seconds. Each started slot moves along a random direction and shrinks, and Draw_Sub renders
 * it. Once the last slot has faded, Draw calls Init again, so the burst repeats until IsOver is
 * set. Init must run before the first Draw, because the arrays are only created there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ContentSys;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1_5
    {
        public class EN_Ptc
        {

            public bool IsOver;

            public AldeRen.OTT ottIsHp0 = new AldeRen.OTT(1f);


            float fTime;

            Vector2[] listBgPos;
            float[] fTimes;
            float[] listScale;

            const float itv = 0.070f;
            const float fTimesLmt = 1f;
            const float spd0 = 10;
            int[] ranCir360;

            const float scaleDecPrm = 3; //「scaleDec」「scale递减」「scale的减少的速度」


            /// <summary>
            /// Slots are drawn only while scale is at or above 0.6. They start between 0.9 and 1
            /// and lose 3 per second, so each one shows for about 0.10 to 0.13 seconds, well inside
            /// the 1 second fTimesLmt.
            /// </summary>
            const float scaleDrawLmt = 0.6f;
            int count = 1000;


            Color c1 = new Color(255, 255, 255, 255);



            public EN_Ptc()
            {
                //空的是保留
                //所以，就算要new，也要加括号
            }

            public EN_Ptc(int _count)
            {
                // The parameterless constructor keeps the default of 1000 slots.
                count = _count;
            }

            public void Init()
            {

                IsOver = false;

                ottIsHp0.Init();

                //先new出类型「来」
                //然后在里面的forr里面，
                //对每一个东西，都 new一遍
                listBgPos = new Vector2[count];
                fTimes = new float[count];
                ranCir360 = new int[count];

                listScale = new float[count];

                fTime = 0;
                for (int i = 0; i < listBgPos.Length; i++)
                {
                    // An X of 9999 marks a slot that has not been placed yet. Draw uses it to
                    // choose between placing and moving.
                    listBgPos[i] = new Vector2(9999, 9999);

                    listScale[i] = AldeRen.RanHlp.Flt(0.9f, 1f);

                    fTimes[i] = 0;
                }
            }

            //DrawHp0
            public void Draw(Vector2 _p)
            {

                if (IsOver) return;



                fTime +=AldeRen.MovTimeHlp.TElps ;


                // Slot i is due once fTime passes itv * i, so with 1000 slots the last is due
                // after about 69.9 seconds. Thresholds rise with i, so at the first slot not yet
                // due the loop returns. When the last slot has aged past 1 second or shrunk below
                // 0.6, Init runs from inside the loop and zeroes fTime, so that same iteration
                // returns.
                for (int i = 0; i < count; i++)
                {

                    //当走完最后一个一列的黑色小方框的时候，我们要去初始化
                    //这个初始化有点大，很多init就要重来
                    //本来这个东西是应该「被drawHp0出来的东西应该被销毁」的
                    if (i == count - 1) if (!(fTimes[i] < fTimesLmt) || !(listScale[i] >= scaleDrawLmt)) Init();




                    //出现列表
                    //出现列表 ≠ 画列表
                    //所以，「消失」应该在外面根据下面的「不画」实现「被消失」
                    if (fTime > itv * i)
                    {
                        // A slot's first turn only places it at _p with a random direction and
                        // draws nothing. It moves from the next call, and later changes to _p do
                        // not follow it.
                        if (!(listBgPos[i].X == 9999))
                        {

                            if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                            {
                                listBgPos[i].X += AldeRen.Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                                listBgPos[i].Y += AldeRen.Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;


                                fTimes[i] +=AldeRen.MovTimeHlp.TElps ;

                                listScale[i] -=AldeRen.MovTimeHlp.TElps  * scaleDecPrm;

                                Draw_Sub(listBgPos[i], listScale[i]);
                            }
                        }
                        else
                        {
                            listBgPos[i] = _p;
                            ranCir360[i] = AldeRen.RanHlp.Int(0, 360);
                        }
                    }

                    //不出现列表
                    else
                        return;


                }
            }


            public void Draw_Sub(Vector2 _p, float _scale)
            {
                // Draws in opaque white through the sbBltA batch at the given scale.
                Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
            }

            /// <summary>
            /// Sets IsOver when _hp is zero or less and ottIsHp0.Update reports true for this step,
            /// or as soon as the last slot has been placed.
            /// </summary>
            void IsOverChk(float _hp)
            {
                if (_hp <= 0)
                    if (ottIsHp0.Update(Cfg.ItvPlus))
                        IsOver = true;

                if (!(listBgPos[listBgPos.Length - 1].X == 9999))
                    IsOver = true;
            }
        }
    }
}
