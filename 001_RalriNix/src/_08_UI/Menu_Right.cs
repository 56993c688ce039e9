/*
 * Draws the right-hand side panel during play: the panel image, bomb icons, the difficulty title,
 * mode and stage, score, combo, graze, gems, lives as feathers, continues, and readouts for FPS,
 * elapsed time, seconds per frame and pointer position. Init must run before Draw, because Init
 * creates the bomb particle array and every effect slot that Draw reads. Gameplay calls the
 * Effect_* methods, which claim a free slot in small fixed pools. The row methods that Draw calls
 * each frame render the active slots and then advance them with Update. Most text is drawn twice,
 * black one scaled pixel off and then in colour, which gives a drop shadow.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using RalriNix._00_Hlp;
using RalriNix._043_FA.Ptc._3;

namespace RalriNix._08_UI
{
    /// <summary>
    /// Builds on Menu_Left_Base for BaseInit, pBaseR and pBaseR_For_Txt; all of its drawing goes to
    /// Game1.sbMenuR.
    /// </summary>
    public class Menu_Right : Menu_Left_Base
    {
        // 关于 strType 的常量
        const string strDiff = "Difficulty:";
        /// <summary>
        /// Warning line that Draw_月之泪发生_Down draws in black and red at a fixed spot, not in a row.
        /// </summary>
        const string strWarn1 = "Alert:【月之泪】发生";

        const string strN = "Normal";
        const string strH = "Hard";
        const string strL = "Lunatic";

        const string strMode1 = "Mode:Arcade-";
        const string strMode2 = "Mode:Practice-";
        const string strMode3 = "Mode:BossRush-";
        const string strMode4 = "Mode:???-";

        const string strStage1 = "Stage1";
        const string strStage2 = "Stage2";
        const string strStage3 = "Stage3";
        const string strStage4 = "Stage4";
        const string strStage5 = "Stage5";
        const string strStage6 = "???";

        /// <summary>
        /// 按难度时使用
        /// </summary>
        const string _00_diff = "Diff : ";
        /// <summary>
        /// 按击破时使用
        /// </summary>
        const string _01_hit = "Hit : ";
        /// <summary>
        /// 按得点时使用
        /// </summary>
        const string _02_score = "Score : ";
        /// <summary>
        /// 按得点时使用
        /// </summary>
        const string _03_scoreCombo = "Score_Combo : ";
        /// <summary>
        /// 按获得剩余计点时使用
        /// </summary>
        const string _03_maxCombo = "MaxCombo : ";
        /// <summary>
        /// 按擦弹时使用
        /// </summary>
        const string _04_dodge = "Graze : ";
        /// <summary>
        /// 按拾取宝石时使用
        /// </summary>
        const string _05_gem = "Gem : ";
        /// <summary>
        /// 按残机时使用
        /// </summary>
        const string _06_life = "Life : ";
        /// <summary>
        /// 按炸弹时使用
        /// </summary>
        const string _07_bomb = "Bomb : ";
        /// <summary>
        /// 按 绝对次数 残机获得，即残机获得
        /// </summary>
        const string _08_continue = "Continue     :     ";

        /// <summary>
        /// Row indices into pBlack/pWhite. A row's Y is yItv * row + 5 * Res.W, so with Res.W = 1
        /// row 4 (Hit) sits at 25*4+5 = 105.
        /// </summary>
        const int row_00 = 1; //Diff
        const int row_01 = 4; //Hit
        const int row_02 = 5; //Score
        const int row_03 = 6; //Combo
        const int row_04 = 7; //Dodge
        const int row_05 = 8; //Gem
        const int row_06 = 9;
        /// <summary>
        /// Public, unlike the other row constants, so code outside the class can pass this row to
        /// P羽毛 and find the feather positions.
        /// </summary>
        public const int row_07 = 10; //Life
        const int row_08 = 11; //Continue

        const int row_11 = 13;
        const int row_12 = 14; //FPS
        const int row_13 = 15; //Time
        const int row_14 = 16; //TimeS
        const int row_15 = 17; //MouseP

        /// <summary>
        /// Top-left of the panel, set in the constructor to x = 592 scaled by Res.W; the text
        /// column starts 5 scaled units to its right.
        /// </summary>
        Vector2 pTexture;

        /// <summary>
        /// Reads fixed index 5, not a row parameter; it lines up with the score row only because
        /// row_02 is also 5, so changing row_02 alone won't move the score text.
        /// </summary>
        public Vector2 pScoreWhite
        {
            get
            {
                return pWhite[5];
            }
        }
        /// <summary>
        /// Shadow copy of pScoreWhite, one scaled unit right and down, as set up in the
        /// constructor.
        /// </summary>
        Vector2 pScoreBlack
        {
            get
            {
                return pBlack[5];
            }
        }

        /// <summary>
        /// Fixed index 6, which matches row_03; the combo label, number and effects all anchor
        /// here, whatever row _4_Draw_Combo receives.
        /// </summary>
        public Vector2 pComboWhite
        {
            get
            {
                return pWhite[6];
            }
        }

        /// <summary>
        /// Shadow position for the combo row, index 6 of pBlack.
        /// </summary>
        Vector2 pComboBlack
        {
            get
            {
                return pBlack[6];
            }
        }

        // private
        float pWordX;

        /// <summary>
        /// Size of both position arrays; any row passed to a draw method must be below 24.
        /// </summary>
        const int txtLength = 24;
        /// <summary>
        /// Public flags that Init sets to false and true; nothing else in this class reads or
        /// writes them.
        /// </summary>
        public bool isBombStt;
        public bool isBombEd;
        /// <summary>
        /// ro_BombOut grows by TElps * 10 each frame and drops back to 0 once it passes this limit.
        /// If TElps were 0.016 it would gain 0.16 a frame and wrap on the 7th frame, at 1.12.
        /// </summary>
        const float ro_BombOutLmt = 1;

        /// <summary>
        /// Source rectangle for the panel image: twice the scaled WMin wide and twice 480*Res.H
        /// tall, fixed at construction.
        /// </summary>
        Rectangle recRightPic = new Rectangle(0, 0, (int)(AldeRen.Res.WMin * AldeRen.Res.W) * 2, (int)(480 * AldeRen.Res.H) * 2);
        Vector2 rightCenter = new Vector2(0, 0);
        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Sized to Cfg.BombCount_Max in Init; Draw_Bomb_Up indexes it by both the held bomb count
        /// and the max, so the held count must never exceed BombCount_Max.
        /// </summary>
        FACtrlPtcType3[] bombPtc; //3
        const int effCount = 3;

        double totalSec = 0;
        /// <summary>
        /// Vertical gap between rows, 25 units scaled by Res.W. The constructor and P羽毛 both build
        /// Y from it.
        /// </summary>
        float yItv = 25 * AldeRen.Res.W;

        /// <summary>
        /// Small is the scale for every row label; both scales are multiplied by Res.V2 when drawn.
        /// </summary>
        Vector2 scaleSmall = new Vector2(0.55f, 0.7f);
        Vector2 scaleBig = new Vector2(0.9f, 0.8f);

        Vector2 pDiff_Normal = new Vector2(50, 0);
        Vector2 pDiff_Hard = new Vector2(68, 0);
        Vector2 pDiff_Lunatic = new Vector2(55, 0);

        Vector2 pDiff_Normal2 = new Vector2(95, 20); // 这样子算还是会左偏些的，所以修正
        Vector2 pDiff_Hard2 = new Vector2(123, 20);
        Vector2 pDiff_Lunatic2 = new Vector2(100, 20);

        string strTmp1;

        /// <summary>
        /// Shadow (black) and face (white) positions for each row, filled once by the constructor.
        /// </summary>
        Vector2[] pBlack = new Vector2[txtLength];
        Vector2[] pWhite = new Vector2[txtLength];

        float ro_BombOut = 0;
        /// <summary>
        /// Each effect is a pool of effCount slots, and a slot counts as active while IsBg is true.
        /// The "1" pools redraw the current total behind six spaces at the slot's offset and scale.
        /// The "2" pools draw "+value" at 1.4× the slot's scale. Once all three slots are active, a
        /// new event shows nothing until one frees up.
        /// </summary>
        ScoreEffectModel[] eff_ScoreHit1 = new ScoreEffectModel[effCount];
        ScoreEffectModel[] eff_ScoreHit2 = new ScoreEffectModel[effCount];
        ScoreEffectModel[] eff_ScoreCombo1 = new ScoreEffectModel[effCount];
        ScoreEffectModel[] eff_ScoreCombo2 = new ScoreEffectModel[effCount];
        ScoreEffectModel[] eff_Dodge1 = new ScoreEffectModel[effCount]; // 擦弹
        ScoreEffectModel[] eff_Dodge2 = new ScoreEffectModel[effCount]; // 擦弹
        ScoreEffectModel[] eff_Gem1 = new ScoreEffectModel[effCount]; // 宝石
        ScoreEffectModel[] eff_Gem2 = new ScoreEffectModel[effCount]; // 宝石

        /// <summary>
        /// Cached mode prefix; an empty string means "work it out again". Init clears it so a new
        /// play type shows after the next Init.
        /// </summary>
        string strStageType1 = "";
        string strStageType2 = "";

        Vector2 pBomb = Vector2.Zero;

        /// <summary>
        /// Where the next bomb icon would go; Draw_Bomb_Up recomputes it every frame. Public so
        /// other code can read it.
        /// </summary>
        public Vector2 pBombLast = new Vector2(9999, 9999); // 9999, 9999
        /// <summary>
        /// Moves the combo number 100 scaled units to the right of the "MaxCombo : " label.
        /// </summary>
        Vector2 pComboPrm1 = new Vector2(100, 0) * AldeRen.Res.W;

        /// <summary>
        /// Combo number scales, one step per 100 combo, chosen in _4_Draw_Combo.
        /// </summary>
        float comboScale1 = 0.95f;
        float comboScale2 = 1f;
        float comboScale3 = 1.05f;
        float comboScale4 = 1.1f;
        float comboScale5 = 1.15f;

        /// <summary>
        /// Scale last chosen by _4_Draw_Combo; it is written on every call before it is used.
        /// </summary>
        float comboScaleCur = 1;

        const float bossTimeScale = 1.5f;

        /// <summary>
        /// Flipped on every type-3 call to Draw_BossCountDown, so the countdown face alternates
        /// white and yellow from one call to the next.
        /// </summary>
        bool flashFlag = false;

        //显示月之泪发生的Down
        Vector2 月之泪DownPos_Black = new Vector2(AldeRen.Res.WMin + 191 + 40, 2);
        /// <summary>
        /// Red face drawn 2 units right and down of the black copy. These positions are used as
        /// they are, without Res.V2, unlike the 处理落 pair below.
        /// </summary>
        Vector2 月之泪DownPos_White = new Vector2(AldeRen.Res.WMin + 191 + 40 + 2, 4);
        Vector2 月之泪DownPos_Scale = new Vector2(1f, 1.5f);

        //显示处理落发生的Down
        Vector2 处理落DownPos_Black = new Vector2(439, 2);
        /// <summary>
        /// Same 2-unit shadow offset, but Draw_处理落发生_Down multiplies both positions by Res.V2.
        /// </summary>
        Vector2 处理落DownPos_White = new Vector2(441, 4);
        Vector2 处理落DownPos_Scale = new Vector2(1f, 1.5f);

        Vector2 bossTimePrm1 = new Vector2(1, 1);
        Vector2 bossTimePrm2 = new Vector2(52, -52);
        Vector2 bossTimePrm3_Length1 = new Vector2(32, 0);
        Vector2 bossTimePrm3_Length2 = new Vector2(22, 0);
        Vector2 bossTimePrm3_Length3 = new Vector2(12, 0);

        /// <summary>
        /// Anchor of the boss countdown: black text is drawn at pTmp1 and the coloured face at
        /// pTmp2, 2 units further right and down. pTmp1 also centres the countdown dots.
        /// </summary>
        Vector2 pTmp1 = new Vector2(670, 71.25f);
        Vector2 pTmp1_Adj = new Vector2(-5, -15); // 由于字符串长度不同，所以对字符串做个简单位置修正
        Vector2 pTmp2 = new Vector2(670, 71.25f) + new Vector2(2, 2);

        /// <summary>
        /// Static, so every Menu_Right shares one instance; Draw issues it first in each frame.
        /// </summary>
        public static RalriNix._00_Hlp.Effect2D.ArcEffect01 eff街机 = new RalriNix._00_Hlp.Effect2D.ArcEffect01();

        /// <summary>
        /// Offset added to every countdown dot and to the moving particle, scaled by Res.V2 along
        /// with the anchor.
        /// </summary>
        Vector2 BossCountDownPtc_Pos = new Vector2(22, 2);
        /// <summary>
        /// Multiplier on each cir entry that places a countdown dot; scaled again by Res.V2.
        /// </summary>
        const float BossCountDownPtc_RPrm = 53f;
        /// <summary>
        /// Particle drawn at the newest dot position by Draw_BossCountDown_Ptc; reset by Init.
        /// </summary>
        Menu_Right_BossTimePtc ptcBossTime = new Menu_Right_BossTimePtc();

        /// <summary>
        /// Every row's text position is worked out once here from the resolution scale. Changing
        /// AldeRen.Res after construction leaves these positions stale.
        /// </summary>
        public Menu_Right()
        {
            System.Random r = new System.Random();

            // Every position below comes from Res.W, so with Res.W = 1 the text column starts at
            // 597.
            pTexture = new Vector2(592 * AldeRen.Res.W, 0);
            pWordX = pTexture.X + 5 * AldeRen.Res.W;

            // 计算相应的字符串位置
            for (int i = 0; i < txtLength; i++)
            {
                // The shadow copy sits one scaled unit right and down of the face. With Res.W = 1,
                // row 5 has its white text at (597, 130) and its black text at (598, 131).
                pBlack[i].X = pWordX + 1 * AldeRen.Res.W;
                pBlack[i].Y = yItv * i + 5 * AldeRen.Res.W + 1 * AldeRen.Res.W;

                pWhite[i].X = pWordX;
                pWhite[i].Y = yItv * i + 5 * AldeRen.Res.W;
            }
        }

        /// <summary>
        /// Resets per-run display state. It must run before the first Draw, because Draw indexes
        /// bombPtc and the effect pools that are only created here.
        /// </summary>
        public void Init()
        {
            // Base-class setup runs first; the rest of Init only touches this class's fields and
            // Cfg.
            BaseInit();

            strStageType1 = "";
            strStageType2 = "";

            // 初始化炸弹
            bombPtc = new FACtrlPtcType3[Cfg.BombCount_Max];
            // One particle per possible bomb slot, so both loops in Draw_Bomb_Up can index it up
            // to BombCount_Max - 1.
            for (int i = 0; i < bombPtc.Length; i++)
            {
                bombPtc[i] = new FACtrlPtcType3();
                bombPtc[i].Init();
            }

            // 归零残机与炸弹数量 // 不是个人能量
            if (Cfg.eLv == default(AldeRen.ELv))
            {
                // Lives and continues are refilled only when eLv holds the enum's default (zero)
                // value; on any other stage they carry over from before.
                Cfg.LifeCount = Cfg.LifeCount_Max;
                Cfg.ContinueCount = Cfg.ContinueCount_Max;
            }
            // Bombs, unlike lives, are refilled to the max on every Init.
            Cfg.BombCount = Cfg.BombCount_Max;

            // Restarts the Time readout, which Draw_TotalGameTime adds to each frame.
            totalSec = 0;

            isBombStt = false;
            isBombEd = true;

            // 重置效果
            for (int i = 0; i < effCount; i++)
            {
                // Fresh objects each Init, so any popup still showing from before is thrown away
                // rather than finished.
                eff_ScoreHit1[i] = new ScoreEffectModel();
                eff_ScoreHit1[i].Init();

                eff_ScoreHit2[i] = new ScoreEffectModel();
                eff_ScoreHit2[i].Init();

                eff_ScoreCombo1[i] = new ScoreEffectModel();
                eff_ScoreCombo1[i].Init();

                eff_ScoreCombo2[i] = new ScoreEffectModel();
                eff_ScoreCombo2[i].Init();

                eff_Dodge1[i] = new ScoreEffectModel();
                eff_Dodge1[i].Init();

                eff_Dodge2[i] = new ScoreEffectModel();
                eff_Dodge2[i].Init();

                eff_Gem1[i] = new ScoreEffectModel();
                eff_Gem1[i].Init();

                eff_Gem2[i] = new ScoreEffectModel();
                eff_Gem2[i].Init();
            }

            // Boss Time
            ptcBossTime.Init();
        }

        /// <summary>
        /// The four floats are used only by the pointer readout. Each row method gets its row
        /// constant; score and combo ignore theirs and use fixed indices.
        /// </summary>
        public void Draw(float _x1, float _y1, float _x2, float _y2)
        {
            // Returning here also skips every Update call on the effect pools, so active popups
            // freeze, and Time stops adding, while the panel is hidden.
            if (!Cfg.IsShowPlay_MenuR) return;

            // Issued before the panel image and rows, ahead of everything else this method draws.
            eff街机.Draw();

            // The panel image goes in before the bombs and text that sit on it.
            Game1.Ctt.c.DrawMenuR(Game1.sbMenuR, pBaseR, recRightPic, rightCenter);

            // The bombs come before the text rows, so the rows are issued after the icons.
            Draw_Bomb_Up();

            _0_Draw_Diff(row_00);

            _1_Draw_PlayMode(row_01);

            _3_Draw_Score(row_02);

            _4_Draw_Combo(row_03);

            _5_Draw_Dodge(row_04);

            _6_Draw_Gem(row_05);

            _7_Draw_Life(row_07);

            _8_Draw_Continue(row_08);

            Draw_FPS(row_12);

            Draw_TotalGameTime(row_13);

            Draw_SecPerFrm(row_14);

            Draw_MousePosXY(row_15, _x1, _y1, _x2, _y2);
        }
        /// <summary>
        /// First draws a filled icon and particle for each held bomb, then an outline and particle
        /// for every slot up to the max. Held slots therefore get both layers.
        /// </summary>
        private void Draw_Bomb_Up()
        {
            // 在底部绘制刚刚剩下的炸弹数量
            for (int i = 0; i < Game1.hit槽.GetBombCount; i++)
            {
                // Slot i sits at x = (350 + 25i) * Res.W, y = 22 * Res.H; with both scales 1, the
                // third bomb (i = 2) is at (400, 22).
                pBomb.X = (350 + i * 25) * AldeRen.Res.W;
                pBomb.Y = 22 * AldeRen.Res.H;
                Game1.Ctt.bombIn.Draw(pBomb, Game1.sbMenuR);
                bombPtc[i].Draw(pBomb, Game1.sbMenuR, true);
            }

            // With 2 bombs held and scales of 1, this comes to (400, 22), the first empty slot.
            pBombLast.X = (350 + Game1.hit槽.GetBombCount * 25) * AldeRen.Res.W;
            pBombLast.Y = 22 * AldeRen.Res.H;

            // Outline rotation or pulse value passed to DrawBig; it advances with elapsed time,
            // not per frame.
            ro_BombOut += AldeRen.MovTimeHlp.TElps * 10;
            if (ro_BombOut > ro_BombOutLmt) ro_BombOut = 0;
            // Loops over the max, not the held count, so empty slots still show their outline.
            for (int i = 0; i < Cfg.BombCount_Max; i++)
            {
                v2Temp.X = (350 + i * 25) * AldeRen.Res.W;
                v2Temp.Y = 22 * AldeRen.Res.H;
                Game1.Ctt.bombOut.DrawBig(v2Temp, Game1.sbMenuR, ro_BombOut);
                bombPtc[i].Draw(v2Temp, Game1.sbMenuR, false);
            }
        }

        /// <summary>
        /// Draws the difficulty as a title graphic, offset per difficulty because the words differ
        /// in width. Any difficulty outside the three cases draws nothing. No pTxtPrm1 is added
        /// here, so this line does not follow the panel offset.
        /// </summary>
        private void _0_Draw_Diff(int _row)
        {
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    Game1.Ctt.c.title.Draw_标题字_Normal_白(Game1.sbMenuR,
                        pBlack[_row] + pDiff_Normal2 * AldeRen.Res.V2, Color.Black);
                    Game1.Ctt.c.title.Draw_标题字_Normal_白(Game1.sbMenuR,
                        pWhite[_row] + pDiff_Normal2 * AldeRen.Res.V2, Color.White);
                    break;
                case AldeRen.EDifficulty._2H:
                    Game1.Ctt.c.title.Draw_标题字_Hard_白(Game1.sbMenuR,
                        pBlack[_row] + pDiff_Hard2 * AldeRen.Res.V2, Color.Black);
                    Game1.Ctt.c.title.Draw_标题字_Hard_白(Game1.sbMenuR,
                        pWhite[_row] + pDiff_Hard2 * AldeRen.Res.V2, Color.White);
                    break;
                case AldeRen.EDifficulty._3L:
                    Game1.Ctt.c.title.Draw_标题字_Lunatic_白(Game1.sbMenuR,
                        pBlack[_row] + pDiff_Lunatic2 * AldeRen.Res.V2, Color.Black);
                    Game1.Ctt.c.title.Draw_标题字_Lunatic_白(Game1.sbMenuR,
                        pWhite[_row] + pDiff_Lunatic2 * AldeRen.Res.V2, Color.White);
                    break;
            }
        }

        /// <summary>
        /// Offset of the panel from its text base, both from the base class. Adding it to a text
        /// position makes the text follow the panel when pBaseR moves.
        /// </summary>
        Vector2 pTxtPrm1
        {
            get
            {
                return pBaseR - pBaseR_For_Txt;
            }
        }

        /// <summary>
        /// Builds a line such as "Mode:Arcade-Stage1". The mode part is cached until Init clears
        /// it; the stage part is worked out again every frame.
        /// </summary>
        private void _1_Draw_PlayMode(int _row)
        {
            // Only reached on the first frame after Init; any play type not listed gets the "???"
            // mode prefix.
            if (strStageType1 == "")
            {
                switch (Cfg.ePlayType)
                {
                    // 街机
                    case AldeRen.EPlayType._1Arc:
                        strStageType1 = strMode1;
                        break;
                    // 练习
                    case AldeRen.EPlayType._2ChapterSel:
                        strStageType1 = strMode2;
                        break;
                    // Boss Rush
                    case AldeRen.EPlayType._3BossRush:
                        strStageType1 = strMode3;
                        break;
                    default:
                        strStageType1 = strMode4;
                        break;
                }
            }

            // G4L is shown as Stage5; any stage value not listed shows "???".
            switch (Cfg.eLv)
            {
                // 1面，从进入本关算，而不是开始游戏算
                case AldeRen.ELv.G1:
                    strStageType2 = strStage1;
                    break;
                // 2面
                case AldeRen.ELv.G2:
                    strStageType2 = strStage2;
                    break;
                // 3面
                case AldeRen.ELv.G3:
                    strStageType2 = strStage3;
                    break;
                case AldeRen.ELv.G4:
                    strStageType2 = strStage4;
                    break;
                // 5面
                case AldeRen.ELv.G4L:
                    strStageType2 = strStage5;
                    break;
                default:
                    strStageType2 = strStage6;
                    break;
            }

            // The same concatenated string is built twice, once for the shadow and once for the
            // face.
            DrawTxtBlack_Small(strStageType1 + strStageType2, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(strStageType1 + strStageType2, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// Draws "Bomb : n" using the held count from hit槽, at the given row plus the panel offset.
        /// </summary>
        private void _2_Draw_BombCount(int _row)
        {
            // 炸弹数
            DrawTxtBlack_Small(_07_bomb + Game1.hit槽.GetBombCount, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(_07_bomb + Game1.hit槽.GetBombCount, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// The _row parameter is not read; positions come from pScoreBlack/pScoreWhite, which are
        /// fixed at index 5.
        /// </summary>
        private void _3_Draw_Score(int _row)
        {
            // 大数字
            DrawTxtBlack_Small(_02_score + Game1.score.GetStr, pScoreBlack + pTxtPrm1);
            DrawTxtWhite_Small(_02_score + Game1.score.GetStr, pScoreWhite + pTxtPrm1);

            // 击破1
            for (int i = 0; i < eff_ScoreHit1.Length; i++)
            {
                // An active slot is drawn, then advanced. The slot becomes free for
                // Effect_ScoreHit again only once IsBg is false.
                if (eff_ScoreHit1[i].IsBg)
                {
                    DrawTxtBlack_Effect("      " + Game1.score.GetStr, eff_ScoreHit1[i].PAdj + pScoreBlack, eff_ScoreHit1[i].scale);
                    DrawTxtYellow_Effect("      " + Game1.score.GetStr, eff_ScoreHit1[i].PAdj + pScoreWhite, eff_ScoreHit1[i].scale);
                    eff_ScoreHit1[i].Update();
                }
            }

            // 击破2
            if (Cfg.IsShowPlay_ScoreHit)
            {
                // The "+n" popups are drawn and advanced only while IsShowPlay_ScoreHit is on. If
                // it is off, active slots stay claimed and new hits can't start a popup in them.
                for (int i = 0; i < eff_ScoreHit2.Length; i++)
                {
                    if (eff_ScoreHit2[i].IsBg)
                    {
                        DrawTxtBlack_Effect("+" + eff_ScoreHit2[i].Score, eff_ScoreHit2[i].PAdj + pScoreBlack, eff_ScoreHit2[i].scale * 1.4f);
                        DrawTxtYellow_Effect("+" + eff_ScoreHit2[i].Score, eff_ScoreHit2[i].PAdj + pScoreWhite, eff_ScoreHit2[i].scale * 1.4f);
                        eff_ScoreHit2[i].Update();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the label at index 6, then the live combo number scaled by its size band, then the
        /// combo popups.
        /// </summary>
        private void _4_Draw_Combo(int _row)
        {
            // 计点
            DrawTxtBlack_Small(_03_maxCombo, pComboBlack + pTxtPrm1);
            DrawTxtWhite_Small(_03_maxCombo, pComboWhite + pTxtPrm1);

            // Combo 250 gives 1.05, and 400 or more gives 1.15. A negative combo fails every band
            // and also falls to 1.15.
            if (0 <= Game1.score.GetComboInt && Game1.score.GetComboInt < 100) comboScaleCur = comboScale1;
            else if (100 <= Game1.score.GetComboInt && Game1.score.GetComboInt < 200) comboScaleCur = comboScale2;
            else if (200 <= Game1.score.GetComboInt && Game1.score.GetComboInt < 300) comboScaleCur = comboScale3;
            else if (300 <= Game1.score.GetComboInt && Game1.score.GetComboInt < 400) comboScaleCur = comboScale4;
            else if (400 <= Game1.score.GetComboInt && Game1.score.GetComboInt < 500) comboScaleCur = comboScale5;
            else comboScaleCur = comboScale5;

            // The number's yellow copy sits at the shadow position and the white copy at the face
            // position, so it reads as white with a yellow edge.
            DrawTxtYellow_Effect(Game1.score.GetComboStr, pComboBlack + pTxtPrm1 + pComboPrm1, comboScaleCur);
            DrawTxtWhite_Effect(Game1.score.GetComboStr, pComboWhite + pTxtPrm1 + pComboPrm1, comboScaleCur);

            // 特效1
            if (Cfg.IsShowPlay_Combo)
            {
                for (int i = 0; i < eff_ScoreCombo1.Length; i++)
                {
                    if (eff_ScoreCombo1[i].IsBg)
                    {
                        eff_ScoreCombo1[i].Update();
                    }
                }
            }

            // 特效2
            if (Cfg.IsShowPlay_Combo)
            {
                for (int i = 0; i < eff_ScoreCombo2.Length; i++)
                {
                    if (eff_ScoreCombo2[i].IsBg)
                    {
                        // Combo "+n" popups sit at the combo row plus the panel offset plus the
                        // slot's own offset, at 1.4× the slot scale.
                        DrawTxtBlack_Effect("+" + eff_ScoreCombo2[i].Score, eff_ScoreCombo2[i].PAdj +  pComboBlack + pTxtPrm1, eff_ScoreCombo2[i].scale * 1.4f);
                        DrawTxtYellow_Effect("+" + eff_ScoreCombo2[i].Score, eff_ScoreCombo2[i].PAdj + pComboWhite + pTxtPrm1, eff_ScoreCombo2[i].scale * 1.4f);
                        eff_ScoreCombo2[i].Update();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the score and combo rows, graze uses its _row parameter, and its popups are drawn
        /// whatever the config flags say.
        /// </summary>
        private void _5_Draw_Dodge(int _row)
        {
            // 擦弹
            DrawTxtBlack_Small(_04_dodge + Game1.score.GetGrazeStr, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(_04_dodge + Game1.score.GetGrazeStr, pWhite[_row] + pTxtPrm1);

            // 特效1
            for (int i = 0; i < eff_Dodge1.Length; i++)
            {
                if (eff_Dodge1[i].IsBg)
                {
                    // The slot's PAdj is added on top of the row position, so each popup moves
                    // relative to the graze line.
                    DrawTxtBlack_Effect("      " + Game1.score.GetGrazeStr, pBlack[_row] + eff_Dodge1[i].PAdj + pTxtPrm1, eff_Dodge1[i].scale);
                    DrawTxtYellow_Effect("      " + Game1.score.GetGrazeStr, pWhite[_row] + eff_Dodge1[i].PAdj + pTxtPrm1, eff_Dodge1[i].scale);
                    eff_Dodge1[i].Update();
                }
            }

            // 特效2
            for (int i = 0; i < eff_Dodge2.Length; i++)
            {
                if (eff_Dodge2[i].IsBg)
                {
                    DrawTxtBlack_Effect("+" + eff_Dodge2[i].Score, pBlack[_row] + eff_Dodge2[i].PAdj + pTxtPrm1, eff_Dodge2[i].scale * 1.4f);
                    DrawTxtYellow_Effect("+" + eff_Dodge2[i].Score, pWhite[_row] + eff_Dodge2[i].PAdj + pTxtPrm1, eff_Dodge2[i].scale * 1.4f);
                    eff_Dodge2[i].Update();
                }
            }
        }

        /// <summary>
        /// Same layout as graze: the "Gem : n" line, then the total and "+n" popups from the two
        /// pools.
        /// </summary>
        private void _6_Draw_Gem(int _row)
        {
            // 宝石
            DrawTxtBlack_Small(_05_gem + Game1.score.GetGemStr, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(_05_gem + Game1.score.GetGemStr, pWhite[_row] + pTxtPrm1);

            // 特效1
            for (int i = 0; i < eff_Gem1.Length; i++)
            {
                if (eff_Gem1[i].IsBg)
                {
                    DrawTxtBlack_Effect("      " + Game1.score.GetGemStr, pBlack[_row] + eff_Gem1[i].PAdj + pTxtPrm1, eff_Gem1[i].scale);
                    DrawTxtYellow_Effect("      " + Game1.score.GetGemStr, pWhite[_row] + eff_Gem1[i].PAdj + pTxtPrm1, eff_Gem1[i].scale);
                    eff_Gem1[i].Update();
                }
            }

            // 特效2
            for (int i = 0; i < eff_Gem2.Length; i++)
            {
                if (eff_Gem2[i].IsBg)
                {
                    DrawTxtBlack_Effect("+" + eff_Gem2[i].Score, pBlack[_row] + eff_Gem2[i].PAdj + pTxtPrm1, eff_Gem2[i].scale * 1.4f);
                    DrawTxtYellow_Effect("+" + eff_Gem2[i].Score, pWhite[_row] + eff_Gem2[i].PAdj + pTxtPrm1, eff_Gem2[i].scale * 1.4f);
                    eff_Gem2[i].Update();
                }
            }
        }

        /// <summary>
        /// Draws the "Life : " label and then one feather per life, from P羽毛; a LifeCount of 0 or
        /// less leaves only the label.
        /// </summary>
        private void _7_Draw_Life(int _row)
        {
            // 残机数
            DrawTxtBlack_Small(_06_life, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(_06_life, pWhite[_row] + pTxtPrm1);

            // Feathers are numbered from 1, so the first one already sits 18 scaled units past the
            // 30-unit label gap.
            for (int i = 1; i <= Cfg.LifeCount; i++)
                Game1.Ctt.c.Draw羽毛2(P羽毛(_row, i), Game1.sbMenuR, 0.065f,
                    0, Color.White);
        }

        /// <summary>
        /// Gives the screen position of feather _i on row _row. The result is built in the shared
        /// v2Temp field, and since Vector2 is a struct the caller gets a copy.
        /// </summary>
        public Vector2 P羽毛(int _row, int _i)
        {
            // With Res.W = 1, feather 1 has x = 597 + 30 + 18 = 645, and each further feather adds
            // 18.
            v2Temp.X = pWordX + 30 * AldeRen.Res.W + _i * 18 * AldeRen.Res.W;
            v2Temp.Y = yItv * _row + 21 * AldeRen.Res.W + 1 * AldeRen.Res.W;
            // With Res.W = 1 on row 10, y = 250 + 21 + 1 = 272 before the panel offset is added.
            return v2Temp + pTxtPrm1;
        }

        /// <summary>
        /// Draws "Continue : n" straight from Cfg.ContinueCount, with no popup effects.
        /// </summary>
        private void _8_Draw_Continue(int _row)
        {
            // 已经残机获得了N次
            DrawTxtBlack_Small(_08_continue + Cfg.ContinueCount, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(_08_continue + Cfg.ContinueCount, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// Draws the difficulty as plain text such as "Difficulty:Hard". It adds no panel offset,
        /// and any other difficulty value draws nothing.
        /// </summary>
        private void Draw_Diff(int _row)
        {
            // 难度
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    DrawTxtBlack_Small(strDiff + strN, pBlack[_row]);
                    DrawTxtWhite_Small(strDiff + strN, pWhite[_row]);
                    break;
                case AldeRen.EDifficulty._2H:
                    DrawTxtBlack_Small(strDiff + strH, pBlack[_row]);
                    DrawTxtWhite_Small(strDiff + strH, pWhite[_row]);
                    break;
                case AldeRen.EDifficulty._3L:
                    DrawTxtBlack_Small(strDiff + strL, pBlack[_row]);
                    DrawTxtWhite_Small(strDiff + strL, pWhite[_row]);
                    break;
            }
        }

        /// <summary>
        /// FpsStr is shown as it is, with no formatting here.
        /// </summary>
        private void Draw_FPS(int _row)
        {
            // 当前是FPS是多少？60或者120或者无限
            DrawTxtBlack_Small("FPS:" + AldeRen.FPS.FPS_Static.FpsStr, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small("FPS:" + AldeRen.FPS.FPS_Static.FpsStr, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// Adds the frame's seconds once per Draw call, so the total counts only frames in which
        /// the panel was drawn since the last Init.
        /// </summary>
        private void Draw_TotalGameTime(int _row)
        {
            // 游玩时间
            totalSec += Game1.TimeSpan_Sec;
            // Rounded to one decimal for display only; totalSec keeps full precision, so 12.345
            // shows as 12.3.
            DrawTxtBlack_Small("Time:" + Math.Round(totalSec, 1), pBlack[_row] + pTxtPrm1); // 取小数点Round几位
            DrawTxtWhite_Small("Time:" + Math.Round(totalSec, 1), pWhite[_row] + pTxtPrm1);
        }
        /// <summary>
        /// Prints Game1.TimeSpan_Sec unrounded, the same value Draw_TotalGameTime adds up.
        /// </summary>
        private void Draw_SecPerFrm(int _row)
        {
            DrawTxtBlack_Small("FPS/PreSec:" + Game1.TimeSpan_Sec, pBlack[_row] + pTxtPrm1); // 60fps的理论秒差
            DrawTxtWhite_Small("FPS/PreSec:" + Game1.TimeSpan_Sec, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// For the first pair, the text is cut at the first '.', so 123.7 shows as 123 and -0.5 as
        /// -0 (cut, not rounded). The second pair is printed in full.
        /// </summary>
        private void Draw_MousePosXY(int _row, float _x1, float _y1, float _x2, float _y2)
        {
            // 鼠标按键XY
            strTmp1 = "P/Mouse:" + _x1.ToString().Split('.')[0] + "," + _y1.ToString().Split('.')[0]
                     + "/" + _x2 + "," + _y2;
            // strTmp1 is a field, rebuilt on every call before these two draws.
            DrawTxtBlack_Small(strTmp1, pBlack[_row] + pTxtPrm1);
            DrawTxtWhite_Small(strTmp1, pWhite[_row] + pTxtPrm1);
        }

        /// <summary>
        /// Black copy, then red on top, at fixed unscaled positions and scale (1, 1.5).
        /// </summary>
        public void Draw_月之泪发生_Down()
        {
            DrawTxtBlack_Effect(strWarn1, 月之泪DownPos_Black, 月之泪DownPos_Scale);
            DrawTxtRed_Effect(strWarn1, 月之泪DownPos_White, 月之泪DownPos_Scale);
        }

        /// <summary>
        /// Same two-layer warning, but positioned through Res.V2.
        /// </summary>
        public void Draw_处理落发生_Down()
        {
            DrawTxtBlack_Effect("Alert:【处理落】发生", 处理落DownPos_Black * AldeRen.Res.V2, 处理落DownPos_Scale);
            DrawTxtRed_Effect("Alert:【处理落】发生", 处理落DownPos_White * AldeRen.Res.V2, 处理落DownPos_Scale);
        }

        /// <summary>
        /// All text drawing goes through DrawT on sbMenuR. Each helper fixes one colour and
        /// multiplies its scale by Res.V2, so callers pass scales in unscaled units.
        /// </summary>
        private void DrawTxtBlack_Small(string _str, Vector2 _p)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Black, scaleSmall * AldeRen.Res.V2);
        }

        private void DrawTxtWhite_Small(string _str, Vector2 _p)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.White, scaleSmall * AldeRen.Res.V2);
        }

        private void DrawTxtBlack_Big(string _str, Vector2 _p, Color _c)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Black, scaleBig * AldeRen.Res.V2);
        }

        private void DrawTxtWhite_Big(string _str, Vector2 _p, Color _c)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.White, scaleBig * AldeRen.Res.V2);
        }

        /// <summary>
        /// The only static helper, so it can be called without a Menu_Right instance; the output is
        /// the same as the instance overload that takes a Vector2 scale.
        /// </summary>
        public static void DrawTxtBlack_Effect(string _str, Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Black, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtBlack_Effect(string _str, Vector2 _p, Vector2 _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Black, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtWhite_Effect(string _str, Vector2 _p, Vector2 _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.White, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtWhite_Effect(string _str, Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.White, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtYellow_Effect(string _str, Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Yellow, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtYellow_Effect(string _str, Vector2 _p, Vector2 _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Yellow, _scale * AldeRen.Res.V2);
        }

        private void DrawTxtRed_Effect(string _str, Vector2 _p, Vector2 _scale)
        {
            Game1.Ctt.c.DrawT(Game1.sbMenuR, _str, _p, Color.Red, _scale * AldeRen.Res.V2);
        }

        /// <summary>
        /// Draws the boss timer text at the pTmp anchors. _cType 1 draws nothing, 2 draws a steady
        /// white face, and 3 alternates the face colour; any other type also draws nothing.
        /// </summary>
        public void Draw_BossCountDown(int _cType, string _str)
        {
            // Strings of 1 to 3 characters keep the current anchors. Any other length, including
            // empty, sets both anchors to (9999, 9999) before drawing.
            switch (_str.Length)
            {
                case 3:
                    break;
                case 2:
                    break;
                case 1:
                    break;
                default:
                    pTmp1 = new Vector2(9999, 9999);
                    pTmp2 = new Vector2(9999, 9999);
                    break;
            }

            // Both layers add pTmp1_Adj before the Res.V2 scale.
            switch (_cType) // 除非为WP Boss，否则留白
            {
                // 什么都不显示
                case 1:
                    break;
                // 默认颜色 显示 和 发光 的两个字不动的
                case 2:
                    // With Res.V2 = (1, 1) the black text sits at (665, 56.25) and the face at
                    // (667, 58.25).
                    DrawTxtBlack_Effect(_str, (pTmp1 + pTmp1_Adj) * AldeRen.Res.V2, bossTimeScale);
                    DrawTxtWhite_Effect(_str, (pTmp2 + pTmp1_Adj) * AldeRen.Res.V2, bossTimeScale);
                    break;
                // 闪烁，红字闪烁
                case 3:
                    DrawTxtBlack_Effect(_str, (pTmp1 + pTmp1_Adj) * AldeRen.Res.V2, bossTimeScale);
                    // Only one branch runs per call and each flips the flag, so consecutive calls
                    // alternate white, yellow, white.
                    if (flashFlag)
                    {
                        DrawTxtWhite_Effect(_str, (pTmp2 + pTmp1_Adj) * AldeRen.Res.V2, bossTimeScale);
                        flashFlag = !flashFlag;
                    }
                    else
                    {
                        DrawTxtYellow_Effect(_str, (pTmp2 + pTmp1_Adj) * AldeRen.Res.V2, bossTimeScale);
                        flashFlag = !flashFlag;
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws _总时间 small dark dots. Dot i goes at pTmp1 + cir[i] * 53 + (22, 2), all scaled by
        /// Res.V2. _总时间 must be non-negative and no larger than cir's length.
        /// </summary>
        public void Draw_BossCountDown_Ptc(int _总时间)
        {
            // The dot count equals _总时间, so when it drops by one, the dot at the highest index
            // goes on the next draw.
            for (int i = 0; i < _总时间; i++)
            {
                Game1.Ctt.c.DrawDarkPtc(Game1.sbMenuR,
                    pTmp1 * AldeRen.Res.V2 +
                    AldeRen.Cir.c3600.cir[i] * BossCountDownPtc_RPrm * AldeRen.Res.V2 + BossCountDownPtc_Pos * AldeRen.Res.V2, 0.1f);
            }

            // The moving particle sits on the newest dot, cir[_总时间 - 1], and is skipped when there
            // are 0 or 1 dots.
            if (_总时间 != 0 && _总时间 != 1)
                ptcBossTime.Draw(pTmp1 * AldeRen.Res.V2 +
                    AldeRen.Cir.c3600.cir[_总时间 - 1] * BossCountDownPtc_RPrm * AldeRen.Res.V2 + BossCountDownPtc_Pos * AldeRen.Res.V2);
        }

        /// <summary>
        /// 刷新击破效果
        /// </summary>
        /// <param name="_val"></param>
        public void Effect_ScoreHit(int _val)
        {
            // The hit value is added to the score before any popup slot is claimed, so it is
            // counted even when all popup slots are busy.
            Game1.score.AddHit(_val);

            // Part 1
            for (int i = 0; i < eff_ScoreHit1.Length; i++)
            {
                // Claims only the first free slot; if all three are active, no total popup starts
                // for this hit.
                if (!eff_ScoreHit1[i].IsBg)
                {
                    eff_ScoreHit1[i].IsBg = true;
                    break;
                }
            }
            // Part 2
            for (int i = 0; i < eff_ScoreHit2.Length; i++)
            {
                // The claimed slot gets the hit value that _3_Draw_Score shows as "+n".
                if (!eff_ScoreHit2[i].IsBg)
                {
                    eff_ScoreHit2[i].IsBg = true;
                    eff_ScoreHit2[i].Score = _val;
                    break;
                }
            }
            for (int i = 0; i < eff_ScoreHit2.Length; i++)
            {
                eff_ScoreHit2[i].Score = _val;
            }
        }

        public void ScoreCombo_Effect(int _val)
        {
        }

        /// <summary>
        /// 刷新计点效果 1
        /// </summary>
        /// <param name="_val"></param>
        private void ScoreCombo_Effect_1(int _val)
        {
            // A zero value claims no slot, and with IsShowPlay_Combo off nothing is claimed
            // either.
            if (_val == 0) return;
            // Returns as soon as one slot is claimed, so each call starts at most one popup.
            if (Cfg.IsShowPlay_Combo)
            {
                for (int i = 0; i < eff_ScoreCombo1.Length; i++)
                {
                    if (!eff_ScoreCombo1[i].IsBg)
                    {
                        eff_ScoreCombo1[i].IsBg = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新计点效果 2
        /// </summary>
        /// <param name="_val"></param>
        private void ScoreCombo_Effect_2(int _val)
        {
            // Same guards as ScoreCombo_Effect_1: zero values and a disabled combo display leave
            // the pool as it is.
            if (_val == 0) return;
            if (Cfg.IsShowPlay_Combo)
            {
                // Claims the first free slot and stores the value that _4_Draw_Combo draws as
                // "+n".
                for (int i = 0; i < eff_ScoreCombo2.Length; i++)
                {
                    if (!eff_ScoreCombo2[i].IsBg)
                    {
                        eff_ScoreCombo2[i].IsBg = true;
                        eff_ScoreCombo2[i].Score = _val;
                        break;
                    }
                }
                for (int i = 0; i < eff_ScoreCombo2.Length; i++)
                {
                    eff_ScoreCombo2[i].Score = _val;
                }
            }
        }

        /// <summary>
        /// 刷新擦弹效果
        /// </summary>
        /// <param name="_val"></param>
        public void Effect_Graze(int _val)
        {
            // Unlike Effect_ScoreHit, this only starts popups; the graze total shown comes from
            // Game1.score and is not changed here.
            for (int i = 0; i < eff_Dodge1.Length; i++)
            {
                if (!eff_Dodge1[i].IsBg)
                {
                    eff_Dodge1[i].IsBg = true;
                    break;
                }
            }
            // Claims the first free "+n" slot for graze; if all three are active the new value
            // starts no popup.
            for (int i = 0; i < eff_Dodge2.Length; i++)
            {
                if (!eff_Dodge2[i].IsBg)
                {
                    eff_Dodge2[i].IsBg = true;
                    eff_Dodge2[i].Score = _val;
                    break;
                }
            }
            for (int i = 0; i < eff_Dodge2.Length; i++)
            {
                eff_Dodge2[i].Score = _val;
            }
        }

        /// <summary>
        /// 刷新拾取宝石效果
        /// </summary>
        /// <param name="_val"></param>
        public void Effect_Gem(int _val)
        {
            // Only starts popups; the gem total shown comes from Game1.score and is not changed
            // here.
            for (int i = 0; i < eff_Gem1.Length; i++)
            {
                if (!eff_Gem1[i].IsBg)
                {
                    eff_Gem1[i].IsBg = true;
                    break;
                }
            }
            // Claims the first free "+n" gem slot and stores the value that _6_Draw_Gem shows.
            for (int i = 0; i < eff_Gem2.Length; i++)
            {
                if (!eff_Gem2[i].IsBg)
                {
                    eff_Gem2[i].IsBg = true;
                    eff_Gem2[i].Score = _val;
                    break;
                }
            }
            for (int i = 0; i < eff_Gem2.Length; i++)
            {
                eff_Gem2[i].Score = _val;
            }
        }
    }
}
