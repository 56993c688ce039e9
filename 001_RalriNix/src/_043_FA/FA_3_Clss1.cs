/*
 * Holds the shared state for enemy formations and the HP-driven color flash used when drawing
 * them. HPColorCtrl splits HP into four falling bands and, as time accumulates, turns its color
 * red for one update each time the band's time limit passes, with shorter limits for lower bands.
 * HPColorCtrl_Step2 does the same below a single threshold. FA_Base carries HP, this frame's
 * Decrease, bullet hit flags and score fields, plus a routine that copies an enemy position into
 * Game1.Braver's 副3_1 and 副3_2 pEny fields.
 */
using ContentSys.FA;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.Ptc;
using RalriNix._043_FA.Ptc._1;

namespace RalriNix._043_FA
{    
    public class BaseHPColorCtrl
    {
        protected bool p1_IsFirst;
        protected bool p2_IsFirst;
        protected bool p3_IsFirst;
        protected bool p4_IsFirst;

        protected float fTime = 0;
        /// <summary>
        /// Band thresholds and the time between red flashes in each band; with the default values,
        /// HP 25000 flashes every 3 time units and HP 4000 every 0.5.
        /// </summary>
        protected float p1 = 30000, timeLmt1 = 3f;
        protected float p2 = 20000, timeLmt2 = 2f;
        protected float p3 = 10000, timeLmt3 = 1f;
        protected float p4 = 5000, timeLmt4 = 0.5f;

        /// <summary>
        /// Flash interval used only by HPColorCtrl_Step2.
        /// </summary>
        protected float timeLmt5 = 0.1f;
    }

    public class HPColorCtrl : BaseHPColorCtrl
    {
        public Color c{get;private set;}
        public Color cWhite = new Color(255, 255, 255, 255);
        public Color cRed = Color.Red;

        public HPColorCtrl(float _p1, float _p2, float _p3, float _p4)
        {
            this.p1 = _p1;
            this.p2 = _p2;
            this.p3 = _p3;
            this.p4 = _p4;
        }

        /// <summary>
        /// The IsFirst flags start false, so Init must run before Update for the first entry into a
        /// band to restart the shared timer.
        /// </summary>
        public void Init()
        {
            this.p1_IsFirst = true;
            this.p2_IsFirst = true;
            this.p3_IsFirst = true;
            this.p4_IsFirst = true;
        }

        public void Update(float _hp)
        {
            this.fTime += MovTimeHlp.TElps;
            // Bands include their upper bound, so HP equal to p2 falls in band 2, and HP above p1
            // stays white. fTime is one timer shared by all bands, and the flags are set back only
            // in Init, so re-entering a band does not restart it.
            if( this.p1 >= _hp && _hp > this.p2 ) Update_1();
            else if (this.p2 >= _hp && _hp > this.p3) Update_2();
            else if (this.p3 >= _hp && _hp > this.p4) Update_3();
            else if (this.p4 >= _hp) Update_4();
            else c = this.cWhite;
        }
        
        
        private void Update_1()
        {
            if (this.p1_IsFirst) { this.fTime = 0; p1_IsFirst = false; }

            // Red lasts only for the call where the limit is passed; on the next call fTime is
            // near 0 again and the color returns to white.
            if (this.fTime > this.timeLmt1) { this.fTime = 0; this.c = this.cRed; }
            else this.c = this.cWhite;
        }
        private void Update_2()
        {
            if (this.p2_IsFirst) { this.fTime = 0; p2_IsFirst = false; }

            if (this.fTime > this.timeLmt2) { this.fTime = 0; this.c = this.cRed; }
            else this.c = this.cWhite;
        }
        private void Update_3()
        {
            if (this.p3_IsFirst) { this.fTime = 0; p3_IsFirst = false; }

            if (this.fTime > this.timeLmt3) { this.fTime = 0; this.c = this.cRed; }
            else this.c = this.cWhite;
        }
        private void Update_4()
        {
            if (this.p4_IsFirst) { this.fTime = 0; p4_IsFirst = false; }

            if (this.fTime > this.timeLmt4) { this.fTime = 0; this.c = this.cRed; }
            else this.c = this.cWhite;
        }
    }

    public class HPColorCtrl_Step2 : BaseHPColorCtrl
    {
        public Color c {get;set;}
        public Color cWhite = new Color(255,255,255,255);
        public Color cRed = Color.Red;

        public HPColorCtrl_Step2(float _p1)
        {
            this.p1 = _p1;
        }
        
        public void Init()
        {
            this.p1_IsFirst = true;
        }
        
        public void Update(float _hp)
        {
            this.fTime += MovTimeHlp.TElps;
            // The flash starts only strictly below p1; HP equal to p1 stays white.
            if (this.p1 > _hp) Update_1(); else c = this.cWhite;
        }
        
        
        private void Update_1()
        {
            if (this.p1_IsFirst) { this.fTime = 0; p1_IsFirst = false; }

            if (this.fTime > this.timeLmt5) { this.fTime = 0; this.c = this.cRed; }
            else this.c = this.cWhite;
        }
    }

    public class FA_Base
    {
        public float HP;
        public float Decrease;
        public bool IsOver_EnyBreakFlame;

        public bool isDec_Main;
        public bool isDec_Trace;
        public bool isDec_R1;
        public bool isDec_R2;
        public bool isDec_R3;
        public bool isDec_R4;
        public bool isDec_R5;
        public bool isDec_R6;
        public bool isTemp;

        public int ScoreCombo;
        public string ScoreComboText;
        const float fScore_Amend = 70f;


        /// <summary>
        /// Member tints used by FA3: cDark when no bullet hit the member this frame, cLight when
        /// one did.
        /// </summary>
        public static Color cLight = new Color(255, 255, 255, 255);
        public static Color cDark = new Color(210, 210, 210, 255);

        public int ScoreHit;
        public int Hit;


        //计连击
        public int SetCombo(int _val)
        {
            // A zero value leaves ScoreCombo unchanged; the argument is returned either way.
            if (_val != 0) this.ScoreCombo = _val;
            return _val;
        }

        //获取攻击方pos
        public void updateTracePos(float _hp, Vector2 _p, bool _isChk000)
        {
            if( _isChk000 )
            {
                // _p is written to both 副3_1 and 副3_2 only while 副3_1.pEny.X still holds 9999 and
                // the enemy is alive, so the first qualifying caller after that value is set wins.
                // With _isChk000, _p must also pass IsOutScr.Chk000.
                if (Game1.Braver.副3_1.pEny.X == 9999f && _hp > 0 && !IsOutScr.Chk000(_p))
                {
                    Game1.Braver.副3_1.pEny = _p;
                    Game1.Braver.副3_2.pEny = _p;
                }
            }
            else
            {
                if (Game1.Braver.副3_1.pEny.X == 9999f && _hp > 0)
                {
                    Game1.Braver.副3_1.pEny = _p;
                    Game1.Braver.副3_2.pEny = _p;
                }
            }
        }

        public Vector2 Pos9999 = new Vector2(9999, 9999);
    }
}
