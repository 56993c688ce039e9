/*
 * Holds the per-object state for one of three effect kinds chosen by afterBrkType. The constructor
 * builds the FA燃烧 frame animation and its origin, then seeds only the matching _1_, _2_ or _3_
 * group with a start scale and a random shrink rate. _1_ScaleDown and _3_Bezier read and change
 * these fields each frame through an object's afterBrkM. They fill positions in lazily, with 9999,
 * -1 and null marking values not yet set, shrink the scale and set the group's IsOver flag once
 * the scale reaches zero.
 */
using Microsoft.Xna.Framework;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Effect2D.Bezier.StaticPath;
using ContentSys;
using ContentCtrl = ContentSys.ContentCtrl;
using ContentSys.FA;
using AldeRen;
using AldeRen.Ptp;


namespace RalriNix._043_FA.AfterBrk
{
    public class AfterBrkModel
    {
        public StctFrameAnime3 FA燃烧;
        public Vector2 燃烧Og;
        public EAfterBrkType afterBrkType;

        private const int cPrm = 170;
        /// <summary>
        /// Each of these is multiplied by a random value from RanHlp.Flt(2, 6) to give a type's
        /// shrink rate; if that call returns 5, type 1 gets 3.0, type 2 gets 0.6 and type 3 gets
        /// 1.25.
        /// </summary>
        private const float _1_scaleDecPrm = 0.6f;
        private const float _2_scaleDecPrm = 0.12f;
        private const float _3_scaleDecPrm = 0.25f;
        public Color cEny = new Color(170, 170, 170, 255);
        public Color cFire = new Color(170, 170, 170, 60);
		
        public AfterBrkModel(EAfterBrkType _afterBrkType)
        {
            afterBrkType = _afterBrkType;

            // The 192×192 frame size here must match the 192 used for 燃烧Og below, which puts the
            // origin at the frame centre, (96, 96).
            FA燃烧 = new StctFrameAnime3(9, ContentCtrl.Ctt2DPrmDefine.X_BossDestory, ContentCtrl.Ctt2DPrmDefine.Y_BossDestory, 192, 192);
            燃烧Og = new Vector2(192, 192) / 2;
			
            // Only the chosen group is seeded. The other two groups keep their defaults (zero,
            // null, or the initializers on _3_IsOver and _3_BezierRanNum), and a value outside
            // these three cases seeds none.
            switch (afterBrkType)
            {
                case EAfterBrkType._1旋转:
                    FACtrl1_AfterBrkModel_Type1();
                    break;
                case EAfterBrkType._2漂移:
                    FACtrl1_AfterBrkModel_Type2();
                    break;
                case EAfterBrkType._3贝塞尔:
                    FACtrl1_AfterBrkModel_Type3();
                    break;
            }
        }

        //Type1_____________________________________________________________________________________
        //Type1_____________________________________________________________________________________
        //Type1_____________________________________________________________________________________
        public bool _1_IsOver;
        public float _1_Scale;
        public float _1_Scale_Prm;
        public float _1_Ro;
        public float _1_Ro_Prm;
        public Vector2 _1_BgPos;
        public Vector2 _1_EdPos;

        public AldeRen.Ptp.PtpOneTime _1_Ptp;
		
        /// <summary>
        /// The 9999 positions mark start and end as unset. _1_ScaleDown replaces them from the
        /// object's position on its first call and only then builds _1_Ptp, so _1_Ptp stays null
        /// until that call.
        /// </summary>
        private void FACtrl1_AfterBrkModel_Type1()
        {
            _1_IsOver = false;
            _1_Scale = 0.7f;
            _1_Scale_Prm = RanHlp.Flt(2, 6) * _1_scaleDecPrm;

            _1_Ro = 0;
            // Rotation added per frame after scaling by Cfg.ItvPlus / Res.W in _1_ScaleDown; its
            // sign picks the turning direction.
            _1_Ro_Prm = RanHlp.Flt(-5, 5);

            _1_BgPos = new Vector2(9999, 9999);
            _1_EdPos = new Vector2(9999, 9999);
        }
        //Type1_____________________________________________________________________________________
        //Type1_____________________________________________________________________________________
        //Type1_____________________________________________________________________________________

        //Type2_____________________________________________________________________________________
        //Type2_____________________________________________________________________________________
        //Type2_____________________________________________________________________________________
        public bool _2_IsOver;
        public float _2_Scale;
        public float _2_Scale_Prm;

        public Vector2 _2_RealPos;

        public AldeRen.Ptp.PtpOneTime _2_Ptp;
        private void FACtrl1_AfterBrkModel_Type2()
        {
            _2_IsOver = false;
            _2_Scale = 0.7f;
            _2_Scale_Prm = (RanHlp.Flt(2, 6)) * _2_scaleDecPrm;
        }
        //Type2_____________________________________________________________________________________
        //Type2_____________________________________________________________________________________
        //Type2_____________________________________________________________________________________

        //Type3_____________________________________________________________________________________
        //Type3_____________________________________________________________________________________
        //Type3_____________________________________________________________________________________
        public bool _3_IsOver = false;
        public float _3_Scale;
        public float _3_Scale_Prm;
        /// <summary>
        /// -1 means no path has been chosen yet. _3_Bezier sets it once from RanHlp.Int(1, 12), and
        /// values 1 to 11 pick which _3_bezierCtrl field below is created and followed.
        /// </summary>
        public int _3_BezierRanNum = -1;
        public Vector2 _3_RealPos;
        /// <summary>
        /// There is one field per path number. Only the one matching _3_BezierRanNum is ever
        /// created, on the first frame that path runs, and the rest stay null.
        /// </summary>
        public Bezier_Static001 _3_bezierCtrl001;
        public Bezier_Static002 _3_bezierCtrl002;
        public Bezier_Static003 _3_bezierCtrl003;
        public Bezier_Static004 _3_bezierCtrl004;
        public Bezier_Static005 _3_bezierCtrl005;
        public Bezier_Static006 _3_bezierCtrl006;
        public Bezier_Static007 _3_bezierCtrl007;
        public Bezier_Static008 _3_bezierCtrl008;
        public Bezier_Static009 _3_bezierCtrl009;
        public Bezier_Static010 _3_bezierCtrl010;
        public Bezier_Static011 _3_bezierCtrl011;

        private void FACtrl1_AfterBrkModel_Type3()
        {
            _3_IsOver = false;
            // Type 3 starts from full scale 1, unlike the 0.7 used by types 1 and 2.
            _3_Scale = 1;
            _3_Scale_Prm = (RanHlp.Flt(2, 6)) * _3_scaleDecPrm;

            _3_BezierRanNum = -1;
        }
        //Type3_____________________________________________________________________________________
        //Type3_____________________________________________________________________________________
        //Type3_____________________________________________________________________________________
    }
}
