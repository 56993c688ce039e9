/*
 * Icons and behaviour for the weapon upgrade item. Ctrl3 picks a random starting weapon type and
 * fills a ten-step schedule that cycles through the available types: three when Cfg.IsEn_Trace is
 * set, two otherwise. Each frame it advances a timer, moves to the next entry every 3 units, and
 * draws the matching arrow icon on the moving charm inherited from BaseCtrl. On contact it either
 * gives the offered weapon to the player or, if the player already has it, awards score and shows
 * the score text at the contact point until the delay runs out. _1Radiation, _2Concentrate,
 * _3Trace and _4Magic are icon drawers that render at a position passed in.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._01_Braver;
using RalriNix._01_Braver.CoverFire._3Trace;
using RalriNix._06_Eny;
using RalriNix._043_FA.Ptc._3;

namespace RalriNix._06_Eny._7UpgradeItm.CoverFire
{
    //某种武器类型，过3s换一个类型
    public class Ctrl3 : BaseCtrl
    {
        /// <summary>
        /// Index of the starting type, mapped to a weapon type by the switch in the constructor.
        /// </summary>
        private int ranDefaultType;//随机类型
        private const int ranDefaultTypeMin = 0;//随机类型最小值
        /// <summary>
        /// Upper bound passed to RanHlp.Int. It is raised to 2 only when the trace weapon is
        /// enabled.
        /// </summary>
        private int ranDefaultTypeMax = Cfg.IsEn_Trace ? 2 : 1;//随机类型最大值

        /// <summary>
        /// Starting type; it decides which type the schedule begins with.
        /// </summary>
        private ECoverFireType eRealType;
        /// <summary>
        /// Type currently offered and drawn. It is replaced from the schedule each frame and is
        /// what the player receives on contact.
        /// </summary>
        private ECoverFireType eRealType2;//设置武器类型(为防止随机类型重复,假设设置eRealType=eCoverFireType,会报异常)

        /// <summary>
        /// True when contact paid score, because the player already had the type, rather than
        /// switching weapon. It decides between showing the score text and ending at once.
        /// </summary>
        private bool isAddScore;               
        /// <summary>
        /// Rebuilt each frame: the number of schedule boundaries the timer has passed.
        /// </summary>
        private int countTmp;
        /// <summary>
        /// Makes the weapon or score payout happen once per item.
        /// </summary>
        private bool isAddScoreOver = false;//已经获得分数?
        //文字的持续时间间隔
        //(显示"3s". "2s", "1s", "X, 为"模拟炸弹的效果
        public float fTimeChange = 0;
        /// <summary>
        /// Timer units per schedule step.
        /// </summary>
        public const float fTimeItv = 3;//3s切换一次
        /// <summary>
        /// Ten-step schedule of offered types. The last entry stays in effect once the timer has
        /// passed every boundary.
        /// </summary>
        public MType[] fTimeM = new MType[10];//定义模式结构体
        //根据是否开启了B3追次
        //生成武器不同模式的数组
        public Ctrl3(Vector2 _pBg)
            : base(_pBg)
        {
            // MType is a class, so the array starts as nulls. Each slot needs its own instance
            // before the Ctrl3_IsEnTrace_* methods write into it.
            for (int c = 0; c < fTimeM.Length; c++)
            {
                fTimeM[c] = new MType();
            }

            ranDefaultType = RanHlp.Int(ranDefaultTypeMin, ranDefaultTypeMax);

            // Any index outside 0 to 2 falls back to Concentrate.
            switch (ranDefaultType)
            {
                case 0:
                    eRealType = ECoverFireType.Concentrate;
                    break;

                case 1:
                    eRealType = ECoverFireType.Radiation;//会直接犯规,应该随机后赋值
                    break;

                case 2:
                    eRealType = ECoverFireType.Trace;//会直接犯规,应该随机后赋值
                    break;

                default:
                    eRealType = ECoverFireType.Concentrate;
                    break;
            }

            // Offer the starting type until the first schedule update replaces it.
            eRealType2 = eRealType;

            //武器参数有3个,分别对应状态
            if (Cfg.IsEn_Trace)
            {
                Ctrl3_IsEnTrace_True();
            }
            else
            {
                Ctrl3_IsEnTrace_False();
            }
        }
        /// <summary>
        /// Fills the schedule with the repeating rotation Concentrate, Radiation, Trace, entered at
        /// the starting type. For example, starting at Radiation gives Radiation, Trace,
        /// Concentrate, Radiation and so on. num mirrors each slot's index.
        /// </summary>
        private void Ctrl3_IsEnTrace_True()
        {
            switch (eRealType)
            {
                case ECoverFireType.Concentrate:
                    fTimeM[0].num = 0;
                    fTimeM[0].type = ECoverFireType.Concentrate;
                    fTimeM[1].num = 1;
                    fTimeM[1].type = ECoverFireType.Radiation;
                    fTimeM[2].num = 2;
                    fTimeM[2].type = ECoverFireType.Trace;
                    fTimeM[3].num = 3;
                    fTimeM[3].type = ECoverFireType.Concentrate;
                    fTimeM[4].num = 4;
                    fTimeM[4].type = ECoverFireType.Radiation;
                    fTimeM[5].num = 5;
                    fTimeM[5].type = ECoverFireType.Trace;
                    fTimeM[6].num = 6;
                    fTimeM[6].type = ECoverFireType.Concentrate;
                    fTimeM[7].num = 7;
                    fTimeM[7].type = ECoverFireType.Radiation;
                    fTimeM[8].num = 8;
                    fTimeM[8].type = ECoverFireType.Trace;
                    fTimeM[9].num = 9;
                    fTimeM[9].type = ECoverFireType.Concentrate;
                    break;

                case ECoverFireType.Radiation:
                    fTimeM[0].num = 0;
                    fTimeM[0].type = ECoverFireType.Radiation;
                    fTimeM[1].num = 1;
                    fTimeM[1].type = ECoverFireType.Trace;
                    fTimeM[2].num = 2;
                    fTimeM[2].type = ECoverFireType.Concentrate;
                    fTimeM[3].num = 3;
                    fTimeM[3].type = ECoverFireType.Radiation;
                    fTimeM[4].num = 4;
                    fTimeM[4].type = ECoverFireType.Trace;
                    fTimeM[5].num = 5;
                    fTimeM[5].type = ECoverFireType.Concentrate;
                    fTimeM[6].num = 6;
                    fTimeM[6].type = ECoverFireType.Radiation;
                    fTimeM[7].num = 7;
                    fTimeM[7].type = ECoverFireType.Trace;
                    fTimeM[8].num = 8;
                    fTimeM[8].type = ECoverFireType.Concentrate;
                    fTimeM[9].num = 9;
                    fTimeM[9].type = ECoverFireType.Radiation;
                    break;

                case ECoverFireType.Trace:
                    fTimeM[0].num = 0;
                    fTimeM[0].type = ECoverFireType.Trace;
                    fTimeM[1].num = 1;
                    fTimeM[1].type = ECoverFireType.Concentrate;
                    fTimeM[2].num = 2;
                    fTimeM[2].type = ECoverFireType.Radiation;
                    fTimeM[3].num = 3;
                    fTimeM[3].type = ECoverFireType.Trace;
                    fTimeM[4].num = 4;
                    fTimeM[4].type = ECoverFireType.Concentrate;
                    fTimeM[5].num = 5;
                    fTimeM[5].type = ECoverFireType.Radiation;
                    fTimeM[6].num = 6;
                    fTimeM[6].type = ECoverFireType.Trace;
                    fTimeM[7].num = 7;
                    fTimeM[7].type = ECoverFireType.Concentrate;
                    fTimeM[8].num = 8;
                    fTimeM[8].type = ECoverFireType.Radiation;
                    fTimeM[9].num = 9;
                    fTimeM[9].type = ECoverFireType.Trace;
                    break;
            }
        }
        /// <summary>
        /// Two-type version: Concentrate and Radiation alternate, beginning with the starting type.
        /// </summary>
        private void Ctrl3_IsEnTrace_False()
        {
            //1种武器类型基础武器(S)或集中武器
            switch (eRealType)
            {
                case ECoverFireType.Concentrate:
                    fTimeM[0].num = 0;
                    fTimeM[0].type = ECoverFireType.Concentrate;
                    fTimeM[1].num = 1;
                    fTimeM[1].type = ECoverFireType.Radiation;
                    fTimeM[2].num = 2;
                    fTimeM[2].type = ECoverFireType.Concentrate;
                    fTimeM[3].num = 3;
                    fTimeM[3].type = ECoverFireType.Radiation;
                    fTimeM[4].num = 4;
                    fTimeM[4].type = ECoverFireType.Concentrate;
                    fTimeM[5].num = 5;
                    fTimeM[5].type = ECoverFireType.Radiation;
                    fTimeM[6].num = 6;
                    fTimeM[6].type = ECoverFireType.Concentrate;
                    fTimeM[7].num = 7;
                    fTimeM[7].type = ECoverFireType.Radiation;
                    fTimeM[8].num = 8;
                    fTimeM[8].type = ECoverFireType.Concentrate;
                    fTimeM[9].num = 9;
                    fTimeM[9].type = ECoverFireType.Radiation;
                    break;

                case ECoverFireType.Radiation:
                    fTimeM[0].num = 0;
                    fTimeM[0].type = ECoverFireType.Radiation;
                    fTimeM[1].num = 1;
                    fTimeM[1].type = ECoverFireType.Concentrate;
                    fTimeM[2].num = 2;
                    fTimeM[2].type = ECoverFireType.Radiation;
                    fTimeM[3].num = 3;
                    fTimeM[3].type = ECoverFireType.Concentrate;
                    fTimeM[4].num = 4;
                    fTimeM[4].type = ECoverFireType.Radiation;
                    fTimeM[5].num = 5;
                    fTimeM[5].type = ECoverFireType.Concentrate;
                    fTimeM[6].num = 6;
                    fTimeM[6].type = ECoverFireType.Radiation;
                    fTimeM[7].num = 7;
                    fTimeM[7].type = ECoverFireType.Concentrate;
                    fTimeM[8].num = 8;
                    fTimeM[8].type = ECoverFireType.Radiation;
                    fTimeM[9].num = 9;
                    fTimeM[9].type = ECoverFireType.Concentrate;
                    break;
            }
        }
        /// <summary>
        /// Per-frame entry that does nothing once IsOver is set. Collision handling runs before the
        /// schedule update, so the type paid out is the one drawn in the previous frame. BaseDraw
        /// then moves the charm. The weapon icon is drawn on the active segment only while pLast
        /// still holds the no-contact marker.
        /// </summary>
        public void Draw()
        {
            if (IsOver)
            {
                return;
            }

            _1ChkCollToBraver();//查看是否与me碰撞过了
            _2ChkTypeChange();//改变武器的类型
           
            BaseDraw(E符咒Type._1Yellow);//画黄符
            //为了判断自己什么时候画文字
            if (pLast.X != 9999) return;
            //此部分语句的前提和以上说明一样
            if (ptp1 != null && !ptp1.IsOver) _Draw箭头(ptp1, eRealType2);
            else if (ptp2 != null && !ptp2.IsOver) _Draw箭头(ptp2, eRealType2);
            else if (ptp3 != null && !ptp3.IsOver) _Draw箭头(ptp3, eRealType2);
            else if (ptp4 != null && !ptp4.IsOver) _Draw箭头(ptp4, eRealType2);
            else if (ptp5 != null && !ptp5.IsOver) _Draw箭头(ptp5, eRealType2);
            else if (ptp6 != null && !ptp6.IsOver) _Draw箭头(ptp6, eRealType2);
            else if (ptp7 != null && !ptp7.IsOver) _Draw箭头(ptp7, eRealType2);
            else if (ptp8 != null && !ptp8.IsOver) _Draw箭头(ptp8, eRealType2);
            else if (ptp9 != null && !ptp9.IsOver) _Draw箭头(ptp9, eRealType2);
        }
        /// <summary>
        /// Runs every frame after contact. The first frame decides the payout. If the player's
        /// current cover fire already equals the offered type, score is added; otherwise the
        /// offered type becomes the player's weapon. In the score case, a black shadow and a yellow
        /// copy of the score are drawn at the contact point until IsOverDelay fires. In the weapon
        /// case the item ends at once.
        /// </summary>
        private void _1ChkCollToBraver()
        {
            if (IsCollToBraver && !IsOver)
            {
                if (!isAddScoreOver)
                {
                    if (Cfg.eCoverFireType == eRealType2)
                    {
                        //只有当原先武器类型和现有类型相同才加分
                        Game1.UI.menuR.Effect_ScoreHit(Score.SCoverFire);
                        isAddScore = true;
                    }
                    else
                    {
                        Cfg.eCoverFireType = eRealType2;//给予武器
                        isAddScore = false;
                    }

                    isAddScoreOver = true;//加分完毕
                }
                //根据是否加分,选择发送
                if (isAddScore)
                {
                    // Text is drawn only once a contact point has been recorded.
                    if (pLast.X != 9999)
                    {
                        Game1.Ctt.c.DrawT(Game1.sbBltNM, scoreStr, pLast + Cfg.PTxtAdj, Color.Black, Cfg.PTxtAdj);
                        Game1.Ctt.c.DrawT(Game1.sbBltNM, scoreStr, pLast, Color.Yellow, Cfg.PTxtAdj);

                        if (IsOverDelay.Update(Cfg.ItvPlus)) IsOver = true;
                    }
                }
                else
                {
                    IsOver = true;
                }
            }
        }
        private void _2ChkTypeChange()
        {
            // Reset, because the count is rebuilt from scratch on each call.
            countTmp = 0;
            // The timer grows by Cfg.ItvPlus / Res.W on each call.
            fTimeChange += Cfg.ItvPlus / Res.W;
            //3s切换一次
            for (int c = 0; c < fTimeM.Length; c++)
            {
                // Counts the boundaries 0, 3, 6 ... 27 that the timer has strictly passed. For
                // example, fTimeChange 4 passes 0 and 3, so countTmp is 2 and slot 2 is used. At
                // 27 or more, all ten boundaries are passed and Math.Min caps the index at 9.
                if (fTimeChange > c * fTimeItv)
                {
                    countTmp++;
                }
            }
            eRealType2 = fTimeM[Math.Min(countTmp, fTimeM.Length - 1)].type;
        }
        //定义相应的模式结构体
        public class MType
        {
            /// <summary>
            /// Copy of the slot's position in the array.
            /// </summary>
            public int num;
            /// <summary>
            /// Type offered during that slot.
            /// </summary>
            public ECoverFireType type;
            public MType()
            {
            }
        }
    }
    /// <summary>
    /// Radiation icon: three arrows at 0.7 scale, one straight up and two to the sides, each with
    /// its own rotation.
    /// </summary>
    public class _1Radiation
    {
        private float roUp;
        private float ro45L;
        private float ro45R;

        private Vector2 pUp;
        private Vector2 pL;
        private Vector2 pR;

        private const float scalePrm = 0.7f;//本来在CiCollBraver中已经定义了, 这里要用, 就在定义一遍
        public _1Radiation()
        {
            // Each rotation is read from the shared Cir.c3600.ro table rather than computed.
            roUp = Cir.c3600.ro[0];
            ro45L = Cir.c3600.ro[550];
            ro45R = Cir.c3600.ro[3050];

            // Offsets from the icon centre, scaled by Res.W. pL sits at +20 on X and pR at -20.
            pUp = new Vector2(0, -19) * Res.W;
            pL = new Vector2(20, -13) * Res.W;
            pR = new Vector2(-20, -13) * Res.W;
        }
        public void Draw(Vector2 _p)
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pUp, roUp, scalePrm);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pL, ro45L, scalePrm);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pR, ro45R, scalePrm);
        }
    }

    /// <summary>
    /// Concentrate icon: three arrows all sharing one rotation, set closer together than the
    /// radiation arrows (14 instead of 20 units sideways).
    /// </summary>
    public class _2Concentrate
    {
        private float roUp;

        private Vector2 pUp;
        private Vector2 pL;
        private Vector2 pR;

        private const float scalePrm = 0.7f;//本来在CiCollBraver中已经定义了, 这里要用, 就在定义一遍
       
        public _2Concentrate()
        {
            roUp = Cir.c3600.ro[0];

            pUp = new Vector2(0, -16) * Res.W;
            pL  = new Vector2(14, -13) * Res.W;
            pR  = new Vector2(-14, -13) * Res.W;
        }
        public void Draw(Vector2 _p)
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pUp, roUp, scalePrm);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pL, roUp, scalePrm);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, _p + pR, roUp, scalePrm);
        }
    }

    /// <summary>
    /// Trace icon: the two trace bullet graphics drawn on top of each other, 19 scaled units above
    /// the centre. Both are initialised once here.
    /// </summary>
    public class _3Trace
    {
        private Vector2 pUp;

        private const float scalePrm = 0.7f;//本来在CiCollBraver中已经定义了, 这里要用, 就在定义一遍

        private TraceBlt1 b1;
        private TraceBlt2 b2;

        public _3Trace()
        {
            pUp = new Vector2(0, -19) * Res.W;

            b1 = new TraceBlt1();
            b1.Init();
            b2 = new TraceBlt2();
            b2.Init();
        }
        public void Draw(Vector2 _p)
        {
            b1.Draw(_p + pUp);
            b2.Draw(_p + pUp);
        }
    }

    /// <summary>
    /// Magic recharge icon: the bomb inner and outer sprites plus a particle effect, all at the
    /// same point.
    /// </summary>
    public class _4Magic
    {
        private Vector2 pUp;

        private const float scalePrm = 0.7f;//本来在CiCollBraver中已经定义了, 这里要用, 就在定义一遍

        private FACtrlPtcType3 ptc;
        public _4Magic()
        {
            ptc = new FACtrlPtcType3();
        }
        /// <summary>
        /// Initialises the particle controller. It is separate from the constructor, so
        /// constructing the object alone does not run it.
        /// </summary>
        public void Init()
        {
            ptc.Init();
        }
        public void Draw(Vector2 _p)
        {
            Game1.Ctt.bombIn.Draw(_p, Game1.sbNM);
            Game1.Ctt.bombOut.DrawBig(_p, Game1.sbNM, 0);

            ptc.Draw(_p, Game1.sbNM, false);
        }
    }
}
