/*
 * Draws a volley of 26 BltMov03_MultiWays groups, passing Angel 5 and BltCount 11 into each. Every
 * slot is started from the enemy position plus an offset fixed at construction, and all slots aim
 * at one shared target. Init has to come before Draw, since it allocates listBltMov and resets the
 * clock, the target and the turn angles. Draw then advances the clock, starts slot i once the
 * clock passes i × 0.025, and rotates and draws each started slot by its own rate.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._04_PtpHlp_Blt;
using Game1 = RalriNix.Game1;


namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P1_Blt3.BltMov006
{
    public class BltMov006_3
    {
        #region 参数
        private const int Angel = 5;
        private const int BNum = 26;
        private const int BltCount = 11;

        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;
        #endregion
        private float spd;

        /// <summary>
        /// This array holds the running turn angle for each slot. It starts at zero after Init and
        /// rises each Draw by the MovTimeHlp factor times bltRoPrm.
        /// </summary>
        private float[] bltRo = new float[BNum];
        private float tempX;
        private float tempY;
        private float fTimes;
        private Vector2[] ranPosAmend;
        private float[] bltRoPrm;

        private Vector2 edPos;

        public BltMov03_MultiWays[] listBltMov;

        #region 构造，参数赋值
        public BltMov006_3()
        {
            this.ranPosAmend = new Vector2[BNum];
            this.bltRoPrm = new float[BNum];

            for (int i = 0; i < this.ranPosAmend.Length; i++)
            {
                tempX = RanHlp.Flt(-3f, 3f);
                tempY = RanHlp.Flt(-3f, 3f);

                // The spread is set here, not in Init, so it stays the same for the life of the
                // instance. Each axis lies between -3 and 3 before scaling by Res.W, and each turn
                // rate lies between 35 and 45.
                this.ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;
                this.bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }

        }
        #endregion

        public void Init( float _spd )
        {
            this.fTimes = 0f;
            this.spd = _spd;

            // This sets the 9999 sentinel. When the first slot starts, it turns into Res.ScrCenter
            // and stays that way for all slots until Init runs again.
            this.edPos = new Vector2( 9999f , 9999f );

            this.listBltMov = new BltMov03_MultiWays[BNum];
            for( int i = 0 ; i < BNum ; i++ )
                this.bltRo[i] = 0f;
        }

        public void Draw( Vector2 _enyPos , bool _isHp0 )
        {
            #region <--- 参数，赋值 ---->
            // Time only advances while _isHp0 is false. Slots already started still receive turn
            // and draw calls either way.
            if (!_isHp0)
                this.fTimes += Cfg.ItvPlus / Res.W;
            #endregion

            #region<--- 创建运动路线 ---->
            for (int i = 0; i < this.listBltMov.Length; i++)
            {
                // The first slot whose threshold is not yet passed ends the method, because every
                // later slot has a larger one. For example, slot 12 starts once the clock passes
                // 0.3.
                if (fTimes > i * BltItv)
                {
                    #region<--- 判定：创建运动路线 ---->
                    if (listBltMov[i] == null)
                    {
                        if ( edPos.X == 9999f )
                            edPos = Res.ScrCenter ;

                        this.listBltMov[i] = new BltMov03_MultiWays( _enyPos + ranPosAmend[i] ,
                                                                      edPos ,
                                                                      this.spd ,
                                                                      Angel, BltCount);
                    }
                    #endregion
                    #region <--- 转角参数++ ---->
                    this.bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt
                    ( Game1.Braver.Bomb.IsBegin, Cfg.eBombType ) * bltRoPrm[i];
                    #endregion
                    #region <--- 绘制运动路线 ---->
                    this.listBltMov[i].Draw(bltRo[i]);
                    #endregion
                }
                else
                {
                    return;
                }
            }
            #endregion
        }

    }
}
