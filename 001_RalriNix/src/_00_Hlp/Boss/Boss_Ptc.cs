/*
 * Holds a boss's 2D position, sways it back and forth inside bands fixed when Init runs, and draws
 * the effects anchored to it: a particle struct, six meteor particle groups, rings of red and blue
 * line sprites, and two counter-rotating magic textures. Init must run before any other method,
 * because it allocates every array, sets the swing limits from the position at that moment, and
 * resets the ring and magic animation state. Each swing method keeps its own direction flag and
 * limit pair, but all of them write the same pBoss, which the draw methods read.
 */
using System;

using AldeRen;
using ContentSys;
using FA = ContentSys.FA;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using RalriNix._00_Hlp.Effect2D.Ptc;

namespace RalriNix._00_Hlp.Boss
{
    public class Boss_Ptc
    {

        private Vector2 pBoss;
        /// <summary>
        /// Replacing the whole position does not move the swing limits or the attachment points in
        /// v2APos; both were computed from the position Init set.
        /// </summary>
        public Vector2 PBoss
        {
            get { return pBoss; }
            set { pBoss = value; }
        }

        /// <summary>
        /// Because pBoss is a field and not a property, pBoss.X = value changes the stored vector
        /// in place. Every swing method moves the boss through this property and FBossPosY.
        /// </summary>
        public float FBossPosX
        {
            get { return pBoss.X; }
            set { pBoss.X = value; }
        }

        public float FBossPosY
        {
            get { return pBoss.Y; }
            set { pBoss.Y = value; }
        }



        private Boss_PtcStct stctBossPtc;

        private Color[] cBossPtc;

        private int bossCollHorSize = Convert.ToInt32(8f * Res.W);
        private int bossCollVerSize = Convert.ToInt32(20f * Res.H);



        /// <summary>
        /// These are offsets from the boss position, scaled by Res.W and Res.H. Adding them to
        /// pBoss gives the four points in v2APos.
        /// </summary>
        private Vector2[] v2APosAmend;
        private Vector2[] v2APos;
        public Vector2[] V2APos
        {
            get { return v2APos; }
            set { v2APos = value; }
        }


        /// <summary>
        /// Four public slots allocated by Init. Nothing in this class reads or writes them after
        /// that.
        /// </summary>
        public float[] fARo;



        private int[] PosX, PosY;

        private FA.StctFrmAnime2[] stctFAGhost01b_xp;


        private Color[] cAPtc;


        private Vector2 v2RedLineOrigin = new Vector2(16f, 16f) * Res.V2;


        private Vector2 v2RanRedLineSize;


        /// <summary>
        /// Direction of the red ring's pulse once its opening sweep has ended: true grows the
        /// radius, false shrinks it.
        /// </summary>
        private bool isRedBigOrSmall;

        /// <summary>
        /// Stays false while the red ring sweeps outward from radius 0. DrawRedBlueLineStart sets
        /// it once the radius passes 300. Callers can clear it through the setter to replay the
        /// sweep.
        /// </summary>
        private bool isRedLineInit_Start;

        /// <summary>
        /// The same flag for the blue ring, set once its radius passes 350. No setter exists for
        /// it, so only Init clears it.
        /// </summary>
        private bool isBlueLineInit_Start;

        private float fRedRoundSize_Start;

        private float fBlueRoundSize_Start;

        private const int intSpSpdPrm = 500;

        private FA.StctFrmAnime2[] stctFARedLine, stctFABlueLine;


        private Vector2 pEd = new Vector2();


        private const byte byteB = 255, byteS = 000;

        /// <summary>
        /// Init sets X to 9999 as a marker meaning "no move started". MoveBossTo240_90 replaces it
        /// with the real start point on its first call.
        /// </summary>
        private Vector2 v2BossStart;

        private Vector2 v2BossEnd;

        private float fBossMovTempX, fBossMovTempY, fBossRo_Temp;

        private Ptc2D_Laser ptc2D_Boss;



        /// <summary>
        /// Rotation angle shared by both magic textures. Init resets it to 0, so the initializer
        /// value 10 only holds before Init runs.
        /// </summary>
        private float fMagic1 = 10f;
        private float fMagicOrigin = 0f; private bool isMagicOriginFinish = false;



        /// <summary>
        /// Write-only hooks that let a caller restart the red ring. Clearing the flag and setting
        /// the size to 0 replays the outward sweep on the next draw.
        /// </summary>
        public bool IsRedLineInit_Start
        {
            set { isRedLineInit_Start = value; }
        }

        public float FRedRoundSize_Start
        {
            set { fRedRoundSize_Start = value; }
        }



        /// <summary>
        /// The random per-sprite scale ranges for the ring lines. The first pair scales X by Res.W
        /// and the second scales Y by Res.H. A new value is drawn for every sprite on every call.
        /// </summary>
        private const float fRanLineSize_Min_1 = 0.54f;
        private const float fRanLineSize_Max_1 = 1.92f;

        private const float fRanLineSize_Min_2 = 0.42f;
        private const float fRanLineSize_Max_2 = 1.44f;

        /// <summary>
        /// Two tints with the same white colour. The red ring uses alpha 255 during its opening
        /// sweep and alpha 50 while it pulses afterwards.
        /// </summary>
        private static Color cAlpha50 = new Color(255, 255, 255, 050);
        private static Color cAlpha255 = new Color(255, 255, 255, 255);


        private static Color cBlueLine = new Color(255, 255, 255, 255);



        /// <summary>
        /// Sets up every array, effect and motion state. It calls the meteor configuration and
        /// reads FBossPosX/FBossPosY for the limits, so the position assignment has to come first.
        /// </summary>
        public void Init()
        {
            pBoss = new Vector2(Res.ScrW / 2f, 76f * Res.W);



            fARo = new Single[4];

            // Twenty-seven colours that cycle red, green, blue nine times. They are handed to
            // Boss_PtcStct together with the numeric settings that follow.
            cBossPtc = new Color[27];
            cBossPtc[0] = new Color(255, 000, 000, 255);
            cBossPtc[1] = new Color(000, 255, 000, 255);
            cBossPtc[2] = new Color(000, 000, 255, 255);
            cBossPtc[3] = new Color(255, 000, 000, 255);
            cBossPtc[4] = new Color(000, 255, 000, 255);
            cBossPtc[5] = new Color(000, 000, 255, 255);
            cBossPtc[6] = new Color(255, 000, 000, 255);
            cBossPtc[7] = new Color(000, 255, 000, 255);
            cBossPtc[8] = new Color(000, 000, 255, 255);
            cBossPtc[9] = new Color(255, 000, 000, 255);
            cBossPtc[10] = new Color(000, 255, 000, 255);
            cBossPtc[11] = new Color(000, 000, 255, 255);
            cBossPtc[12] = new Color(255, 000, 000, 255);
            cBossPtc[13] = new Color(000, 255, 000, 255);
            cBossPtc[14] = new Color(000, 000, 255, 255);
            cBossPtc[15] = new Color(255, 000, 000, 255);
            cBossPtc[16] = new Color(000, 255, 000, 255);
            cBossPtc[17] = new Color(000, 000, 255, 255);
            cBossPtc[18] = new Color(255, 000, 000, 255);
            cBossPtc[19] = new Color(000, 255, 000, 255);
            cBossPtc[20] = new Color(000, 000, 255, 255);
            cBossPtc[21] = new Color(255, 000, 000, 255);
            cBossPtc[22] = new Color(000, 255, 000, 255);
            cBossPtc[23] = new Color(000, 000, 255, 255);
            cBossPtc[24] = new Color(255, 000, 000, 255);
            cBossPtc[25] = new Color(000, 255, 000, 255);
            cBossPtc[26] = new Color(000, 000, 255, 255);
            stctBossPtc = new Boss_PtcStct(cBossPtc, 0.8f, 1.2f, 10f,
                5, 8, 5);


            // The ten coordinate pairs (0,0), (192,0) … (768,192) cover a 5-by-2 grid of 192-pixel
            // cells. The four entries built from them share the same arrays.
            PosX = new int[10]
            {
                000, 192,384,576,768,
                000, 192,384,576,768,
            };
            PosY = new int[10]
            {
                000,000,000,000,000,
                192,192,192,192,192,
            };
            stctFAGhost01b_xp = new FA.StctFrmAnime2[4]
            {
                new FA.StctFrmAnime2(40,PosX,PosY,192,192),
                new FA.StctFrmAnime2(40,PosX,PosY,192,192),
                new FA.StctFrmAnime2(40,PosX,PosY,192,192),
                new FA.StctFrmAnime2(40,PosX,PosY,192,192),
            };
            // Two points sit below the boss at x = ±22 and two sit above it at x = ±40, before
            // scaling by Res.W and Res.H.
            v2APosAmend = new Vector2[4];
            v2APos = new Vector2[4];
                v2APosAmend[0].X = -022f * Res.W; v2APosAmend[0].Y = 017f * Res.H;
                v2APosAmend[1].X = 022f * Res.W; v2APosAmend[1].Y = 017f * Res.H;
                v2APosAmend[2].X = -040f * Res.W; v2APosAmend[2].Y = -015f * Res.H;
                v2APosAmend[3].X = 040f * Res.W; v2APosAmend[3].Y = -015f * Res.H;


            // PosX and PosY are reassigned here, eight cells stepping down by 32 pixels in one
            // column, for the 32×32 line sprites. The arrays assigned earlier are no longer
            // reachable through these fields.
            PosX = new int[8]
            {
                000,000,000,000,000,000,000,000
            };
            PosY = new int[8]
            {
                000,032,064,096,128,160,192,224
            };
            // 180 and 72 must not exceed the entry counts of Cir.c0180 and Cir.c0072, because
            // DrawRedBlueLineStart indexes those tables with the same loop index.
            stctFARedLine = new FA.StctFrmAnime2[180];
            stctFABlueLine = new FA.StctFrmAnime2[072];
            for (int i = 0; i < stctFARedLine.Length; i++) { stctFARedLine[i] = new FA.StctFrmAnime2(40, PosX, PosY, 32, 32); }
            for (int i = 0; i < stctFABlueLine.Length; i++) { stctFABlueLine[i] = new FA.StctFrmAnime2(40, PosX, PosY, 32, 32); }
            // The right-hand groups must be built first. ConfigMeteorL_1 sizes its arrays from
            // ptc_MeterR[intGroup], and the _2 steps fill arrays that the _1 steps allocate.
            for (int i = 0; i < ptc_MeterR.Length; i++) ConfigMeteorR_1(i);
            ConfigMeteorR_2();
            for (int i = 0; i < ptc_MeterL.Length; i++) ConfigMeteorL_1(i);
            ConfigMeteorL_2();


            fMagic1 = 0f;
            fMagicOrigin = 0f; isMagicOriginFinish = false;


            fRedRoundSize_Start = 0f;
            fBlueRoundSize_Start = 0f;


            isRedLineInit_Start = false;
            isBlueLineInit_Start = false;
            isRedBigOrSmall = true;


            // Each limit pair is fixed here from the current position, so the swing is centred on
            // where the boss stood when Init ran. With X = 240 and Res.W = 1, the 15 band spans
            // 225..255, the 25 band 215..265, and the 100 band 140..340.
            isBossMovL15 = true;

            fLMin15 = FBossPosX - 15f * Res.W;
            fRMax15 = FBossPosX + 15f * Res.W;


            isBossMovL25 = true;

            fLMin25 = FBossPosX - 25f * Res.W;
            fRMax25 = FBossPosX + 25f * Res.W;


            isBossMovL100 = true;

            fLMin100 = FBossPosX - 100f * Res.W;
            fRMax100 = FBossPosX + 100f * Res.W;


            isBossMovUp15 = true;

            fUpMin15 = FBossPosY - 15f * Res.H;
            fDownMax15 = FBossPosY + 15f * Res.H;



            // Re-arms MoveBossTo240_90 so that its next call records a fresh start point.
            v2BossStart.X = 9999f;



            cAPtc = new Color[20];
            for (int i = 0; i < cAPtc.Length; i++) cAPtc[i] = new Color(255, 100, 100, 255);



            // The attachment points are computed once from the Init position. Later swings do not
            // update them.
            for (int i = 0; i < v2APosAmend.Length; i++)
            {
                v2APos[i].X = pBoss.X + v2APosAmend[i].X;
                v2APos[i].Y = pBoss.Y + v2APosAmend[i].Y;
            }
        }



        private float fLMin15, fRMax15;

        private bool isBossMovL15;

        /// <summary>
        /// A ping-pong pattern. While the flag says left, it steps left until X is no longer above
        /// fLMin15, then snaps X onto the limit and flips the flag. The right side mirrors this. A
        /// step can overshoot the limit; the following call clamps it back.
        /// </summary>
        public void Boss左右略微移动15()
        {
            if (isBossMovL15)
            {
                if (FBossPosX > fLMin15)
                {
                    BossTurnLeft15(Cfg.ItvPlus); //面 向 左 转 向
                }
                else
                {
                    FBossPosX = fLMin15;
                    isBossMovL15 = false;
                }
            }
            else
            {
                if (FBossPosX < fRMax15)
                {
                    BossTurnRight15(Cfg.ItvPlus); //面 向 右 转 向
                }
                else
                {
                    FBossPosX = fRMax15;
                    isBossMovL15 = true;
                }
            }
        }

        private float fBossTurnTempX;
        private float fBossTurnTempY;

        /// <summary>
        /// The step is 15×_movFctPerSec when X lies at least 5·Res.W inside both limits, and 5×
        /// near the edges. With limits 225..255 and Res.W = 1, X = 240 moves 15×factor while X =
        /// 228 moves only 5×factor. The step itself is not scaled by Res.W.
        /// </summary>
        private void BossTurnLeft15(float _movFctPerSec)
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin15 + 5f * Res.W && fBossTurnTempX <= fRMax15 - 5f * Res.W) FBossPosX -= _movFctPerSec * 15f; else FBossPosX -= _movFctPerSec * 5f;
        }

        private void BossTurnRight15(float _movFctPerSec)
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin15 + 5f * Res.W && fBossTurnTempX <= fRMax15 - 5f * Res.W) FBossPosX += _movFctPerSec * 15f; else FBossPosX += _movFctPerSec * 5f;
        }



        private float fLMin25, fRMax25;

        private bool isBossMovL25;

        /// <summary>
        /// This is the same ping-pong as the 15 variant, with a wider band and a 10·Res.W inner
        /// margin. The inner speed is 40×Cfg.ItvPlus and the edge speed is 20×.
        /// </summary>
        public void Boss左右略微移动25()
        {
            if (isBossMovL25)
            {
                if (FBossPosX > fLMin25)
                {
                    BossTurnLeft25();
                }
                else
                {
                    FBossPosX = fLMin25;
                    isBossMovL25 = false;
                }
            }
            else
            {
                if (FBossPosX < fRMax25)
                {
                    BossTurnRight25(Cfg.ItvPlus);
                }
                else
                {
                    FBossPosX = fRMax25;
                    isBossMovL25 = true;
                }
            }
        }

        private void BossTurnLeft25()
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin25 + 10f * Res.W && fBossTurnTempX <= fRMax25 - 10f * Res.W) FBossPosX -= (Cfg.ItvPlus) * 40f; else FBossPosX -= (Cfg.ItvPlus) * 20f;
        }

        private void BossTurnRight25(float _movFctPerSec)
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin25 + 10f * Res.W && fBossTurnTempX <= fRMax25 - 10f * Res.W) FBossPosX += _movFctPerSec * 40f; else FBossPosX += _movFctPerSec * 20f;
        }



        private float fLMin100, fRMax100;


        private bool isBossMovL100;

        /// <summary>
        /// This variant advances by MovTimeHlp.TElps rather than Cfg.ItvPlus. It moves 60× inside a
        /// 10·Res.W margin and 30× near the limits of ±100.
        /// </summary>
        public void Boss左右慢速移动100()
        {
            if (isBossMovL100)
            {
                if (FBossPosX > fLMin100)
                {
                    BossTurnLeft100(MovTimeHlp.TElps);
                }
                else
                {
                    FBossPosX = fLMin100;
                    isBossMovL100 = false;
                }
            }
            else
            {
                if (FBossPosX < fRMax100)
                {
                    BossTurnRight100(MovTimeHlp.TElps);
                }
                else
                {
                    FBossPosX = fRMax100;
                    isBossMovL100 = true;
                }
            }
        }

        private void BossTurnLeft100(float _movFctPerSec)
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin100 + 10f * Res.W && fBossTurnTempX <= fRMax100 - 10f * Res.W) FBossPosX -= _movFctPerSec * 60f; else FBossPosX -= _movFctPerSec * 30f;
        }

        private void BossTurnRight100(float _movFctPerSec)
        {
            fBossTurnTempX = FBossPosX;
            if (fBossTurnTempX >= fLMin100 + 10f * Res.W && fBossTurnTempX <= fRMax100 - 10f * Res.W) FBossPosX += _movFctPerSec * 60f; else FBossPosX += _movFctPerSec * 30f;
        }



        private float fUpMin15, fDownMax15;

        private bool isBossMovUp15;

        /// <summary>
        /// Vertical ping-pong between fUpMin15 and fDownMax15. It shares isBossMovUp15 and those
        /// limits with Boss上下略微移动15_2, so calling both in one frame advances the same swing twice.
        /// </summary>
        public void Boss上下略微移动15()
        {
            if (isBossMovUp15)
            {
                if (FBossPosY > fUpMin15)
                {
                    BossTurnUp15();
                }
                else
                {
                    FBossPosY = fUpMin15;
                    isBossMovUp15 = false;
                }
            }
            else
            {
                if (FBossPosY < fDownMax15)
                {
                    BossTurnDown15(Cfg.ItvPlus);
                }
                else
                {
                    FBossPosY = fDownMax15;
                    isBossMovUp15 = true;
                }
            }
        }

        /// <summary>
        /// The inner-band test on Y uses Res.W for its 5-unit margin. The step is 40×Cfg.ItvPlus
        /// inside the band and 20× near the limits.
        /// </summary>
        private void BossTurnUp15()
        {
            fBossTurnTempY = FBossPosY;
            if (fBossTurnTempY >= fUpMin15 + 5f * Res.W && fBossTurnTempY <= fDownMax15 - 5f * Res.W) FBossPosY -= Cfg.ItvPlus * 40f; else FBossPosY -= Cfg.ItvPlus * 20f;
        }
        private void BossTurnDown15(float _movFctPerSec)
        {
            fBossTurnTempY = FBossPosY;
            if (fBossTurnTempY >= fUpMin15 + 5f * Res.W && fBossTurnTempY <= fDownMax15 - 5f * Res.W) FBossPosY += _movFctPerSec * 40f; else FBossPosY += _movFctPerSec * 20f;
        }


        /// <summary>
        /// This variant takes the movement factor from the caller and moves twice as far per call:
        /// 80× inside the margin and 40× near the limits.
        /// </summary>
        public void Boss上下略微移动15_2(float _movFctPerSec)
        {
            if (isBossMovUp15)
            {
                if (FBossPosY > fUpMin15)
                {
                    BossTurnUp15_2(_movFctPerSec);
                }
                else
                {
                    FBossPosY = fUpMin15;
                    isBossMovUp15 = false;
                }
            }
            else
            {
                if (FBossPosY < fDownMax15)
                {
                    BossTurnDown15_2(_movFctPerSec);
                }
                else
                {
                    FBossPosY = fDownMax15;
                    isBossMovUp15 = true;
                }
            }
        }

        private void BossTurnUp15_2(float _movFctPerSec)
        {
            fBossTurnTempY = FBossPosY;
            if (fBossTurnTempY >= fUpMin15 + 5f * Res.W && fBossTurnTempY <= fDownMax15 - 5f * Res.W) FBossPosY -= _movFctPerSec * 80f; else FBossPosY -= _movFctPerSec * 40f;
        }
        private void BossTurnDown15_2(float _movFctPerSec)
        {
            fBossTurnTempY = FBossPosY;
            if (fBossTurnTempY >= fUpMin15 + 5f * Res.W && fBossTurnTempY <= fDownMax15 - 5f * Res.W) FBossPosY += _movFctPerSec * 80f; else FBossPosY += _movFctPerSec * 40f;
        }



        /// <summary>
        /// Three groups aimed to the right and three to the left, all drawn by DrawPtc2. Init fills
        /// them in through the four Config methods.
        /// </summary>
        private Ptc2D_Meteor[] ptc_MeterR = new Ptc2D_Meteor[3];
        private Ptc2D_Meteor[] ptc_MeterL = new Ptc2D_Meteor[3];

        /// <summary>
        /// Fills one group's constants and per-small-particle random values. Direction and rotation
        /// ranges are left for ConfigMeteorR_2.
        /// </summary>
        private void ConfigMeteorR_1(int intGroup)
        {
            ptc_MeterR[intGroup] = new Ptc2D_Meteor();
            ptc_MeterR[intGroup].FSPOgPrm = 0.04f;
            ptc_MeterR[intGroup].FSPGPrm = 0.0002f;
            ptc_MeterR[intGroup].BPCount = 5;//大 会*65
            // 5 × 65 gives 325 entries in every per-small-particle array below.
            ptc_MeterR[intGroup].SPCount = ptc_MeterR[intGroup].BPCount * 65;
            ptc_MeterR[intGroup].CSP = new Color(255, 255, 255, 255);
            ptc_MeterR[intGroup].CBP = new Color(255, 255, 255, 200);
            ptc_MeterR[intGroup].FSPScale = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].SPRanRo = new Int32[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].FSPRanSpd = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].PSPRan = new Vector2[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].FSPRanInertiaX = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].PSPStart = new Vector2[ptc_MeterR[intGroup].SPCount];
            ptc_MeterR[intGroup].PBPStart = new Vector2[ptc_MeterR[intGroup].BPCount];
            ptc_MeterR[intGroup].FSPG = new Single[ptc_MeterR[intGroup].SPCount];


            for (int j = 0; j < ptc_MeterR[intGroup].SPCount; j++)
            {
                ptc_MeterR[intGroup].FSPScale[j] = RanHlp.Flt(0.08f, 0.12f);
                ptc_MeterR[intGroup].FSPRanSpd[j] = RanHlp.Flt(5f, 15f);
                ptc_MeterR[intGroup].PSPRan[j] = new Vector2(RanHlp.Flt(-3.5f, 3.5f), RanHlp.Flt(-3.5f, 3.5f));
                ptc_MeterR[intGroup].FSPRanInertiaX[j] = RanHlp.Flt(-0.4f, 0.4f);
            }


            // All five start points are the same unscaled (240, 140).
            for (int i = 0; i < ptc_MeterR[intGroup].BPCount; i++)
            {
                ptc_MeterR[intGroup].PBPStart[i].X = 240f;
                ptc_MeterR[intGroup].PBPStart[i].Y = 140f;
            }
        }

        /// <summary>
        /// Each group gets a move vector from table index 85, 90 or 95, multiplied by 500. Its
        /// SPRanRo values are drawn within ±25 of that index, for example 60..110 around 85.
        /// </summary>
        private void ConfigMeteorR_2()
        {
            ptc_MeterR[00].FBPMovePrmX = Cir.c0360.x[085] *500f;
            ptc_MeterR[00].FBPMovePrmY = Cir.c0360.y[085] *500f;
            for (int j = 0; j < ptc_MeterR[00].SPCount; j++) ptc_MeterR[00].SPRanRo[j] = RanHlp.Int(060, 110);
            ptc_MeterR[01].FBPMovePrmX = Cir.c0360.x[090] * 500f;
            ptc_MeterR[01].FBPMovePrmY = Cir.c0360.y[090] * 500f;
            for (int j = 0; j < ptc_MeterR[01].SPCount; j++) ptc_MeterR[01].SPRanRo[j] = RanHlp.Int(065, 115);
            ptc_MeterR[02].FBPMovePrmX = Cir.c0360.x[095] * 500f;
            ptc_MeterR[02].FBPMovePrmY = Cir.c0360.y[095] * 500f;
            for (int j = 0; j < ptc_MeterR[02].SPCount; j++) ptc_MeterR[02].SPRanRo[j] = RanHlp.Int(070, 120);
        }



        private void ConfigMeteorL_1(int intGroup)
        {
            ptc_MeterL[intGroup] = new Ptc2D_Meteor();
            ptc_MeterL[intGroup].FSPOgPrm = 0.04f;
            ptc_MeterL[intGroup].FSPGPrm = 0.0002f;
            ptc_MeterL[intGroup].BPCount = 5;//大 会*65
            // The counts and array sizes are read from the right-hand group with the same index.
            // That group must already exist, which is why Init runs the R configuration first.
            ptc_MeterL[intGroup].SPCount = ptc_MeterR[intGroup].BPCount * 65;
            ptc_MeterL[intGroup].CSP = new Color(255, 255, 255, 255);
            ptc_MeterL[intGroup].CBP = new Color(255, 255, 255, 200);
            ptc_MeterL[intGroup].FSPScale = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].SPRanRo = new Int32[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].FSPRanSpd = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].PSPRan = new Vector2[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].FSPRanInertiaX = new Single[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].PSPStart = new Vector2[ptc_MeterR[intGroup].SPCount];
            ptc_MeterL[intGroup].PBPStart = new Vector2[ptc_MeterR[intGroup].BPCount];
            ptc_MeterL[intGroup].FSPG = new Single[ptc_MeterR[intGroup].SPCount];


            for (int j = 0; j < ptc_MeterL[intGroup].SPCount; j++)
            {
                ptc_MeterL[intGroup].FSPScale[j] = RanHlp.Flt(0.08f, 0.12f);
                ptc_MeterL[intGroup].FSPRanSpd[j] = RanHlp.Flt(5f, 15f);
                ptc_MeterL[intGroup].PSPRan[j] = new Vector2(RanHlp.Flt(-3.5f, 3.5f), RanHlp.Flt(-3.5f, 3.5f));
                ptc_MeterL[intGroup].FSPRanInertiaX[j] = RanHlp.Flt(-0.4f, 0.4f);
            }


            for (int i = 0; i < ptc_MeterL[intGroup].BPCount; i++)
            {
                ptc_MeterL[intGroup].PBPStart[i].X = 240f;
                ptc_MeterL[intGroup].PBPStart[i].Y = 140f;
            }
        }

        /// <summary>
        /// The left groups use indices 260, 270 and 280, again multiplied by 500, with rotation
        /// ranges ±25 around each index, for example 235..285 around 260.
        /// </summary>
        private void ConfigMeteorL_2()
        {
            ptc_MeterL[00].FBPMovePrmX = Cir.c0360.x[260] * 500f;
            ptc_MeterL[00].FBPMovePrmY = Cir.c0360.y[260] * 500f;
            for (int j = 0; j < ptc_MeterL[00].SPCount; j++) ptc_MeterL[00].SPRanRo[j] = RanHlp.Int(235, 285);
            ptc_MeterL[01].FBPMovePrmX = Cir.c0360.x[270] * 500f;
            ptc_MeterL[01].FBPMovePrmY = Cir.c0360.y[270] * 500f;
            for (int j = 0; j < ptc_MeterL[01].SPCount; j++) ptc_MeterL[01].SPRanRo[j] = RanHlp.Int(245, 295);
            ptc_MeterL[02].FBPMovePrmX = Cir.c0360.x[280] * 500f;
            ptc_MeterL[02].FBPMovePrmY = Cir.c0360.y[280] * 500f;
            for (int j = 0; j < ptc_MeterL[02].SPCount; j++) ptc_MeterL[02].SPRanRo[j] = RanHlp.Int(255, 305);
        }



        /// <summary>
        /// Moves the boss along a straight path toward (240·Res.W, 90·Res.H). It returns false
        /// while still moving and true once the truncated X equals the target X.
        /// </summary>
        private bool MoveBossTo240_90()
        {
            // Only on the first call after the marker is set: it records the start point, the X
            // and Y distances, and an angle from Atan(dx/dy). It then builds a one-point
            // Ptc2D_Laser at the start with that angle.
            if (v2BossStart.X == 9999f)
            {
                v2BossStart.X = FBossPosX;
                v2BossStart.Y = FBossPosY;
                v2BossEnd.X = 240f * Res.W;
                v2BossEnd.Y = 0090f * Res.H;
                fBossMovTempX = v2BossEnd.X - v2BossStart.X;
                fBossMovTempY = v2BossEnd.Y - v2BossStart.Y;
                fBossRo_Temp = Convert.ToSingle(Math.Atan(fBossMovTempX / fBossMovTempY));
                ptc2D_Boss = new Ptc2D_Laser(v2BossStart.X, v2BossStart.Y, fBossRo_Temp, 1);
            }
            if ((int)FBossPosX != 240f * Res.W)
            {
                // The sign of the Y distance picks Move (target above the start) or Move2 (target
                // at or below it). The boss is then placed at the laser's first point.
                if (fBossMovTempY < 0) ptc2D_Boss.Move(Cfg.ItvPlus * 4f); else ptc2D_Boss.Move2(Cfg.ItvPlus * 4f);
                FBossPosX = ptc2D_Boss.Pos[0].X;
                FBossPosY = ptc2D_Boss.Pos[0].Y;
                return false;
            }
            return true;
        }



        /// <summary>
        /// Draws the particle struct at the current boss position with Game1.sbNM.
        /// </summary>
        public void DrawPtc()
        {
            stctBossPtc.Draw(pBoss, Game1.sbNM);
        }

        /// <summary>
        /// Draws a ring of 180 red line sprites and a ring of 72 blue ones around _p. It also
        /// advances their radii, so each call is one animation step.
        /// </summary>
        public void DrawRedBlueLineStart(Vector2 _p)
        {
            if (!isRedLineInit_Start)
            {
                // The opening sweep grows the radius at 2000×TElps. Once it passes 300, the radius
                // drops to 140 and the ring switches to pulsing.
                fRedRoundSize_Start = fRedRoundSize_Start + MovTimeHlp.TElps * (1200f + 800f);
                if (fRedRoundSize_Start > 300) { fRedRoundSize_Start = 0140; isRedLineInit_Start = true; }
            }
            else
            {
                // The pulse changes the radius at 12×TElps. Starting at 140 with growth on, it
                // rises past 145, flips, falls to 110, and flips again, so it stays roughly within
                // 110..145.
                if (isRedBigOrSmall) fRedRoundSize_Start = fRedRoundSize_Start + MovTimeHlp.TElps * 12f; else fRedRoundSize_Start = fRedRoundSize_Start - MovTimeHlp.TElps * 12f;
                if (fRedRoundSize_Start <= 110f) isRedBigOrSmall = true; else if (fRedRoundSize_Start >= 145f) isRedBigOrSmall = false;
            }

            // The blue ring sweeps out at the same rate. After it passes 350 its radius is held at
            // 90 on every later call.
            if (!isBlueLineInit_Start)
            {
                fBlueRoundSize_Start = fBlueRoundSize_Start + MovTimeHlp.TElps * (1200f + 800f);
                if (fBlueRoundSize_Start > 350) { isBlueLineInit_Start = true; }
            }
            else
            {
                fBlueRoundSize_Start = 90f;
            }

            // Each sprite sits at _p plus the table entry times the radius, scaled by Res.W on
            // both axes. Its rotation is the table angle at entry 45 minus the angle at entry i.
            for (int i = 0; i < stctFARedLine.Length; i++)
            {
                pEd.X = _p.X + Cir.c0180.x[i] * fRedRoundSize_Start * Res.W;
                pEd.Y = _p.Y + Cir.c0180.y[i] * fRedRoundSize_Start * Res.W;
                v2RanRedLineSize.X = RanHlp.Flt(fRanLineSize_Min_1, fRanLineSize_Max_1) * Res.W;
                v2RanRedLineSize.Y = RanHlp.Flt(fRanLineSize_Min_2, fRanLineSize_Max_2) * Res.H;
                // The full-alpha tint applies only while the opening sweep runs. After that the
                // ring is drawn at alpha 50.
                if (!isRedLineInit_Start) Game1.sbBltA.Draw(Game1.Ctt.c.RedLine, pEd, stctFARedLine[i].CrtRec, cAlpha255, Cir.c0180.ro[045] - Cir.c0180.ro[i], v2RedLineOrigin, v2RanRedLineSize, SpriteEffects.None, 0);
                else Game1.sbBltA.Draw(Game1.Ctt.c.RedLine, pEd, stctFARedLine[i].CrtRec, cAlpha50, Cir.c0180.ro[045] - Cir.c0180.ro[i], v2RedLineOrigin, v2RanRedLineSize, SpriteEffects.None, 0);
            }

            // The blue ring scales Y by Res.H and takes its rotation from entry 18 of its own
            // table. Its source rectangle comes from the red-line entry with the same index.
            for (int i = 0; i < stctFABlueLine.Length; i++)
            {
                pEd.X = _p.X + Cir.c0072.x[i] * fBlueRoundSize_Start * Res.W;
                pEd.Y = _p.Y + Cir.c0072.y[i] * fBlueRoundSize_Start * Res.H;
                v2RanRedLineSize.X = RanHlp.Flt(fRanLineSize_Min_1, fRanLineSize_Max_1) * Res.W;
                v2RanRedLineSize.Y = RanHlp.Flt(fRanLineSize_Min_2, fRanLineSize_Max_2) * Res.H;
                Game1.sbBltA.Draw(Game1.Ctt.c.BlueLine, pEd, stctFARedLine[i].CrtRec, cAlpha255, Cir.c0072.ro[018] - Cir.c0072.ro[i], v2RedLineOrigin, v2RanRedLineSize, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Draws all six meteor groups with Game1.sbNM, right-hand groups first.
        /// </summary>
        public void DrawPtc2()
        {
            for (int i = 0; i < ptc_MeterR.Length; i++)
            {
                ptc_MeterR[i].DrawPixel(Game1.sbNM);
            }
            for (int i = 0; i < ptc_MeterL.Length; i++)
            {
                ptc_MeterL[i].DrawPixel(Game1.sbNM);
            }
        }

        /// <summary>
        /// Draws two textures centred on the boss, turning in opposite directions, while their
        /// scale grows in from zero.
        /// </summary>
        public void DrawMagic()
        {
            // The angle grows at 2×TElps and drops back to 0 once it passes 1000.
            fMagic1 += MovTimeHlp.TElps * 2f;
            if (fMagic1 > 1000f) fMagic1 = 0f;

            if (!isMagicOriginFinish)
            {
                // The scale factor grows at 5×TElps and is capped at 1, so it reaches full size
                // after about 0.2 units of TElps. Only Init resets it.
                fMagicOrigin += MovTimeHlp.TElps * (4f + 1f);
                if (fMagicOrigin > 1f) { fMagicOrigin = 1f; isMagicOriginFinish = true; }
            }

            // Magic1 turns by +fMagic1 and Magic2 by -fMagic1, each scaled by fMagicOrigin·Res.V2.
            Game1.sbNM.Draw(Game1.Ctt.c.Magic1, pBoss, Game1.Ctt.c.recMagic1, cBlueLine, fMagic1, Game1.Ctt.c.v2CenterMagic1, fMagicOrigin * Res.V2, SpriteEffects.None, 0f);

            Game1.sbNM.Draw(Game1.Ctt.c.Magic2._01Texture, pBoss, Game1.Ctt.c.Magic2._02Rec, Color.White, -fMagic1, Game1.Ctt.c.Magic2._03Center, fMagicOrigin * Res.V2, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Thin wrappers around SpriteBatch.Draw with no effects flag and depth 0. The first three
        /// draw through Game1.sbNM and the last takes the batch as a parameter. The overloads
        /// differ only in whether they take a rotation (otherwise 0), a colour (otherwise white),
        /// or both.
        /// </summary>
        public void DrawEny(Vector2 _v2Pos, Rectangle _recCrt, Texture2D _t, Vector2 _scale, Vector2 _center, Single _ro)
        {
            Game1.sbNM.Draw(_t, _v2Pos, _recCrt, Color.White, _ro, _center, _scale, SpriteEffects.None, 0);
        }

        public void DrawEny(Vector2 _v2Pos, Rectangle _recCrt, Texture2D _t, Vector2 _scale, Vector2 _center, Color _c)
        {
            Game1.sbNM.Draw(_t, _v2Pos, _recCrt, _c, 0, _center, _scale, SpriteEffects.None, 0f);
        }
        public void DrawEny(Vector2 _v2Pos, Rectangle _recCrt, Texture2D _t, Vector2 _scale, Vector2 _center, Single _ro, Color _c)
        {
            Game1.sbNM.Draw(_t, _v2Pos, _recCrt, _c, _ro, _center, _scale, SpriteEffects.None, 0f);
        }
        public void DrawEny(SpriteBatch _sb, Vector2 _v2Pos, Rectangle _recCrt, Texture2D _t, Vector2 _scale, Vector2 _center, Single _ro, Color _c)
        {
            _sb.Draw(_t, _v2Pos, _recCrt, _c, _ro, _center, _scale, SpriteEffects.None, 0f);
        }
    }
}
