/*
 * Holds the game's shared static settings and live state in one place: option code strings with
 * their display text, resolution sizes, draw and debug switches, status flags, score multipliers,
 * counters and tuning numbers. Other classes read and write these fields directly; for example,
 * Game1_ELvChk sets IsStatus_MouseVisible and Game1_ElvJump sets eLv and eBombType. The computed
 * properties scale fixed numbers by Res.W and Res.H on every read to give menu-box positions, turn
 * eLv into gameplay checks and turn eBombType into a bomb time limit. Init resets the run status
 * flags and Hit and captures PTxtAdj from Res.W, so it must run after Res is set.
 */
global using GameConfig = RalriNix.Cfg; // some files name Cfg GameConfig
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix
{
    /// <summary>
    /// 选择层-选项
    /// </summary>
    public static class Cfg
    {
        public const string WinTitle = "Tears Of Luna";                                //大
        public const string WinTitle_Demo = "Tears Of Luna - Demo";                     //小
        public const string Title_PlayDemo = "Play Demo";

        public const string vshostName = ".vshost";

        //选项类型-效果音

        public const string OptionCode_SE_00 = "000";
        /// <summary>
        /// Every sound-effect code is its percentage padded to three digits, and its partner holds
        /// the text shown; for example, code 035 pairs with 35%. The 21 pairs run from 0% to 100%
        /// in steps of 5, and GetOptionStr_SE turns a code into its text.
        /// </summary>
        public const string OptionShow_SE_00 = "0%";

        public const string OptionCode_SE_01 = "005";
        public const string OptionShow_SE_01 = "5%";

        public const string OptionCode_SE_02 = "010";
        public const string OptionShow_SE_02 = "10%";

        public const string OptionCode_SE_03 = "015";
        public const string OptionShow_SE_03 = "15%";

        public const string OptionCode_SE_04 = "020";
        public const string OptionShow_SE_04 = "20%";

        public const string OptionCode_SE_05 = "025";
        public const string OptionShow_SE_05 = "25%";

        public const string OptionCode_SE_06 = "030";
        public const string OptionShow_SE_06 = "30%";

        public const string OptionCode_SE_07 = "035";
        public const string OptionShow_SE_07 = "35%";

        public const string OptionCode_SE_08 = "040";
        public const string OptionShow_SE_08 = "40%";

        public const string OptionCode_SE_09 = "045";
        public const string OptionShow_SE_09 = "45%";

        public const string OptionCode_SE_10 = "050";
        public const string OptionShow_SE_10 = "50%";

        public const string OptionCode_SE_11 = "055";
        public const string OptionShow_SE_11 = "55%";

        public const string OptionCode_SE_12 = "060";
        public const string OptionShow_SE_12 = "60%";

        public const string OptionCode_SE_13 = "065";
        public const string OptionShow_SE_13 = "65%";

        public const string OptionCode_SE_14 = "070";
        public const string OptionShow_SE_14 = "70%";

        public const string OptionCode_SE_15 = "075";
        public const string OptionShow_SE_15 = "75%";

        public const string OptionCode_SE_16 = "080";
        public const string OptionShow_SE_16 = "80%";

        public const string OptionCode_SE_17 = "085";
        public const string OptionShow_SE_17 = "85%";

        public const string OptionCode_SE_18 = "090";
        public const string OptionShow_SE_18 = "90%";

        public const string OptionCode_SE_19 = "095";
        public const string OptionShow_SE_19 = "95%";

        public const string OptionCode_SE_20 = "100";
        public const string OptionShow_SE_20 = "100%";

        //选项类型-语言

        public const string OptionCode_Language_0 = "000";
        /// <summary>
        /// Language codes count from 000 to 005 and reuse the same strings as the sound codes, so
        /// 005 means Spanish here but 5% there; a code only has meaning together with the getter
        /// for its option type.
        /// </summary>
        public const string OptionShow_Language_0 = "Chinese";

        public const string OptionCode_Language_1 = "001";
        public const string OptionShow_Language_1 = "English";

        public const string OptionCode_Language_2 = "002";
        public const string OptionShow_Language_2 = "French";

        public const string OptionCode_Language_3 = "003";
        public const string OptionShow_Language_3 = "Japanese";

        public const string OptionCode_Language_4 = "004";
        public const string OptionShow_Language_4 = "Russian";

        public const string OptionCode_Language_5 = "005";
        public const string OptionShow_Language_5 = "Spanish";

        //选项类型-弧光效果

        public const string OptionCode_ArcEffect_0 = "000";
        /// <summary>
        /// Arc effect has just two codes: 000 shows Off and 001 shows On.
        /// </summary>
        public const string OptionShow_ArcEffect_0 = "Off";

        public const string OptionCode_ArcEffect_1 = "001";
        public const string OptionShow_ArcEffect_1 = "On";

        //选项类型-分辨率

        public const string OptionCode_Res_0 = "000";
        /// <summary>
        /// Resolution codes 000 to 005 name the same sizes as the ResW_n and ResH_n pairs below;
        /// for example, code 002 shows 800x480.
        /// </summary>
        public const string OptionShow_Res_0 = "480x288";

        public const string OptionCode_Res_1 = "001";
        public const string OptionShow_Res_1 = "600x360";

        public const string OptionCode_Res_2 = "002";
        public const string OptionShow_Res_2 = "800x480";

        public const string OptionCode_Res_3 = "003";
        public const string OptionShow_Res_3 = "1000x600";

        public const string OptionCode_Res_4 = "004";
        public const string OptionShow_Res_4 = "1200x720";

        public const string OptionCode_Res_5 = "005";
        public const string OptionShow_Res_5 = "1600x960";



        //♀♀♀↓             Res            ↓
        public static int ResW_0 = 480; //起始--分辨率     480x288
        /// <summary>
        /// Each ResW_n and ResH_n pair keeps a 5:3 ratio, so 1000/600 and 1600/960 both equal
        /// 1.667. These are static fields rather than constants, so they can be changed at run time
        /// but cannot serve as switch labels.
        /// </summary>
        public static int ResH_0 = 288; //起始--分辨率     480x288

        public static int ResW_1 = 600; //            600x360
        public static int ResH_1 = 360; //            600x360

        public static int ResW_2 = 800; //            800x480
        public static int ResH_2 = 480; //            800x480

        public static int ResW_3 = 1000;//            1000x600
        public static int ResH_3 = 600; //            1000x600

        public static int ResW_4 = 1200;//            1200x720
        public static int ResH_4 = 720; //            1200x720

        public static int ResW_5 = 1600;//            1600x960
        public static int ResH_5 = 960; //            1600x960


        //♀♀♀↓           Mark Draw        ↓
        public static bool IsShowPlay_Bg = true;                    //♀☆
        /// <summary>
        /// Boolean switches for single visual layers and HUD parts; because they are mutable
        /// statics, the values here are only starting values.
        /// </summary>
        public static bool IsShowMenu_2_Bg = true;
        public static bool IsShowMenu_3_Ptc = false;
        public static bool IsShowPlay_Bg_G2_Vegetation = true;
        public static bool IsShowPlay_Bg_G2_漩涡云 = false;
        public static bool IsShowPlay_Bg_G2_Stone = true;
        public static bool IsShowPlay_Bg_G2_CloudLess = true;
        public static bool IsShowMenu_ChapterSel_G5 = false;        //右侧--章节选择,末章未解锁
        public static bool IsShowPlay_MenuR = true;
        public static bool IsShowPlay_MenuL = true;                 //♀☆
        public static bool IsShowPlay_TalkFrame = false;            //♀♀♀--对话框
        public static bool IsShowPlay_击破后下落的燃烧 = false;
        public static bool IsShowPlay_ScoreHit = false;             //右下
        public static bool IsShowPlay_Combo = false;                //左下
        public static bool IsShowMenu_Right_Hit = false;            //右--Menu

        //♀♀♀↓            Debug           ↓
        public static bool IsEn_Braver无敌 = false;                 //♀无敌
        /// <summary>
        /// Debug and demo switches in this group all start as false.
        /// </summary>
        public static bool IsEn_DemoBossLowHp = false;
        public static bool IsEn_DemoFastStagePass = false;
        public static bool IsEn_Trace = false;
        public static bool IsEn_Demo = false;
        public static bool IsEn_Demo_G2ToMainMenu = false;
        # region Debug

        public static bool IsEn_Debug = false;

        #region IsEn_BraverDebug
        public static bool IsEn_BraverDebug = false;
        #endregion

        #region 美挖-播放BGM

        /// <summary>
        /// The only switch in the debug group that starts as true.
        /// </summary>
        public static bool IsEn_PlayMusic = true;

        # endregion

        #region 美挖-Braver使用鼠标进行操作

        public static bool IsEn_MouseBraver = false;

        #region 美挖-Braver与怪物碰撞--Bullet停止和爆开

        public static bool IsEn_BraverCollToStopWave = false;

        #endregion

        #endregion

        #endregion

        #region ♂  修改变量

        #region 美挖--FPS到达25以下，程序不再进行逻辑更新

        public static float FPS_LowLmt = 25;

        #endregion

        #region Steam成就

        /// <summary>
        /// Achievement switches: unlocking and status requests start enabled, while the reset
        /// switch starts disabled.
        /// </summary>
        public static bool IsEn_SteamAchv = true;
        public static bool IsEn_SteamRequestCurrentStatus = true;
        public static bool IsEn_SteamAchvReset = false;


        #endregion


        #region UI菜单--菜单开始y坐标

        /// <summary>
        /// MenuBox_YStart, MenuBox_YPrm and MenuBox_YEndPrm are unscaled numbers; the Box and pN
        /// properties multiply them by Res.H on each read, so with Res.H = 2, BoxY1 is 150 × 2 =
        /// 300.
        /// </summary>
        public static float MenuBox_YStart = 150.0f;

        #endregion

        #region UI菜单--菜单box间距

        /// <summary>
        /// Height of one menu row: BoxH is this value times Res.H, and each pN row steps down by
        /// BoxH.
        /// </summary>
        public static float MenuBox_YPrm = 35f;

        #endregion

        #region UI菜单--菜单最小值

        /// <summary>
        /// Base added before the row steps in BoxY2_8 and BoxY2_3: 130 + 35 × 8 = 410 and 130 + 35
        /// × 3 = 235, each then multiplied by Res.H.
        /// </summary>
        public static float MenuBox_YEndPrm = 130f;

        #endregion

        #region 等待时间-波出现到bosshp条消失所需的时间

        public static float Delay_WaveAllOver = 8f;

        #endregion

        #endregion

        #region \/\/延迟时间-炸弹

        #region       ☆☆☆★                  Delay                  

        /// <summary>
        /// BombTimeLmt returns one of these two according to eBombType: 1.0 for DefenseField and
        /// 1.7 for BulletTime.
        /// </summary>
        public static float Delay_Bomb_DefenseField = 1.0f;
        public static float Delay_Bomb_BulletTime = 1.7f;
        public static float Delay_Talk = 0.3f;
        public static float Delay_Continue = 0.4f;

        //♀♀♀↑  Delay  ↑            

        #endregion

        #region       ☆☆☆★                  Miss                  

        public static float IsMissLmt = 3.0f;


        //♀♀♀↑  Miss  ↑         
        #endregion
        #endregion

        //◎◎◎↓            Status           ↓
        #region \/\/\/\/\/====Status

        #region ◎   Draw状态

        public static bool IsStatus_MouseVisible = false;           //True--启动

        #endregion

        #region ◎   key判断状态

        //◎Status
        public static bool IsStatus_Exit = false;

        /// <summary>
        /// Init sets Pause, Continue, GameOver and MissionAllComplete back to false; IsStatus_Exit
        /// and the remaining flags are not reset there.
        /// </summary>
        public static bool IsStatus_Pause = false;
        public static bool IsStatus_Continue = false;
        public static bool IsStatus_GameOver = false;
        public static bool IsStatus_MissionAllComplete = false;
        public static bool IsStatus_BraverBltTakeEffect = true;     //♂
        public static bool IsStatus_BraverCollEny = true;           //♂

        //---------------------------------------------------------  
        public static bool IsStatus_BraverCollided=false;           //Braver与怪物碰撞箱碰撞--万箭等

        public static Vector2 Lv4Braver2_PosAmend = new Vector2(10, 7);

        public static float Lv4Braver2_Ro = -0.2f;
        /// <summary>
        /// Color takes red, green, blue and alpha from 0 to 255, so this light grey at alpha 200 is
        /// partly transparent.
        /// </summary>
        public static Color Lv4Braver2_Color = new Color(220, 220, 220, 200);

        
        public static bool IsStatus_擦弹 = false;
        public static bool IsStatus_LmtBraverZone = true;           //♂

        #endregion

        #endregion
        //◎◎◎↑            Status           ↑
        
        //游戏等级(menu play)
        public static  AldeRen.ELv eLv;

        #region 射击模式

        /// <summary>
        /// Not initialized here, so it holds the enum's default value until something assigns it.
        /// </summary>
        public static AldeRen.ECoverFireType eCoverFireType;


        #endregion

        #region 怪物--可调节区

        #region ------------------★'Int，一锅清两次


        /// <summary>
        /// Declared const, so these integers can be used in switch labels and other constant
        /// expressions.
        /// </summary>
        public const int RecColl2 = 2;
        public const int RecColl10 = 10;
        public const int RecColl5 = 5;






        #endregion

        #endregion

        #region -----------------☆☆唯一一处关卡难度在这里☆☆
        //唯一一处关卡难度在这里
        public static AldeRen.EDifficulty eDifficulty;

        #endregion
        //◎◎◎↓           Score倍率         ↓
        #region \/\/\/\/\/====Score倍率

        public static int Score倍率_Combo = 100;
        /// <summary>
        /// The string is built once, when the class is initialized, from the value Score倍率_Combo
        /// has at that moment, giving " x 100". Assigning a new multiplier later leaves the string
        /// unchanged. The number must stay declared above its string so the initializer reads 100
        /// rather than 0.
        /// </summary>
        public static string Score倍率_Combo_str = " x " + Score倍率_Combo;

        public static int Score倍率_Gem = 100;
        public static string Score倍率_Gem_str = " x " + Score倍率_Gem;

        public static int Score倍率_Graze = 100;
        public static string Score倍率_Graze_str = " x " + Score倍率_Graze;

        public static int Score倍率_BossDown = 100;
        public static string Score倍率_BossDown_str = " x " + Score倍率_BossDown;

        public static int Score倍率_BossTimeLeft = 10000;
        /// <summary>
        /// The boss-time multiplier is 100 times the others, so its text is " x 10000".
        /// </summary>
        public static string Score倍率_BossTimeLeft_str = " x " + Score倍率_BossTimeLeft;

        #endregion

        #region 击破值

        #region       ☆☆☆★                  击破值                  

        public static int BossScoreHit = 5000;

        //圆球移动速度,near & mid
        public static float EnyHitSpd1 = 245;

        public static float EnyHitSpd2 = 100;

        //凸显效果
        public static float EnyHitScale = 0.5f;

        /// <summary>
        /// Gold tint at alpha 100, fainter than cScore's alpha 200.
        /// </summary>
        public static Color cScoreHit = new Color(255, 215, 0, 100);

        #endregion

        #region       ☆☆☆★                   Score               
        //圆球移动速度,near & mid
        public static float EnyComboSpd1 = 245;
        /// <summary>
        /// Uses the same 245 and 100 speeds and the same 0.5 scale as the hit effect above.
        /// </summary>
        public static float EnyComboSpd2 = 100;

        public static float EnyComboScale = 0.5f;
        public static Color cScore = new Color(255, 255, 0, 200);
        #endregion

        #endregion


        #region 破碎效果参数




        /// <summary>
        /// Small and big variants of the break effect: the big scale is 1.5 times the small one,
        /// and the big position amend is 1.7 times the small one.
        /// </summary>
        public static float BrkScaleSmall = 1f;
        public static float BrkScaleBig = 1.5f;

        public static float BrkPosAmendSmall = 1f;
        public static float BrkPosAmendBig = 1.7f;

        public static Color BrkColor = new Color(255, 255, 255, 255);
        /// <summary>
        /// BrkColor is opaque white, which leaves texture colors unchanged when used as an XNA draw
        /// tint.
        /// </summary>
        public static float BrkFrmUpdateSpd = 5.0f;

        #endregion



        //一次性变量(初始化用)
        #region       ☆☆☆★                  初始化Init                  

        public static AldeRen.EBombType eBombType = AldeRen.EBombType.BulletTime;
        /// <summary>
        /// Starting values only: ToG1 switches eBombType to DefenseField and ToG2 through ToG4L
        /// switch it to BulletTime, while Game1_ElvJump checks ePlayType to decide whether a
        /// cleared stage advances.
        /// </summary>
        public static AldeRen.EPlayType ePlayType = EPlayType._1Arc;

        #endregion



        //static getter(隐形)
        #region       ☆☆☆★                  隐形getter                  

        #region ◎ GameOver者

        public static float GameOverDelayLmt_GameOver = 3.1f;           //lmt之内,还能按下Continue或GameOver
        /// <summary>
        /// GameComplete allows twice the GameOver wait: 3.1 × 2 = 6.2.
        /// </summary>
        public static float GameOverDelayLmt_GameComplete = 3.1f * 2;   //lmt之内,Crow语可显示需要延长



        #endregion

        #endregion


        #region 美挖-hit槽区

        /// <summary>
        /// Hit starts at 0 out of Hit_Max 100, and Init puts it back to 0.
        /// </summary>
        public static float Hit = 0;
        public static float Hit_Max = 100.0f;
        public static bool IsHit_IncreaseStop = false;
        public static float Hit_IncreaseSpdPrm_0 = 5.5f;//怪物击破后，hit槽的增长速度
        /// <summary>
        /// The second rate is 1.5 times the first (5.5 × 1.5 = 8.25). Hit_IncreaseSpdPrm below
        /// copies the first rate at class initialization and Init restores it, which works only
        /// because this field is declared above it.
        /// </summary>
        public static float Hit_IncreaseSpdPrm_1 = 8.25f;


        //Hit增长速度
        public static float Hit_IncreaseSpdPrm = Hit_IncreaseSpdPrm_0;

        #endregion

        #region 奖命区

        public static int 奖命_rate = 10000000;
        public static int 奖命_count = 12;

        #endregion

        #region 残机计数

        /// <summary>
        /// IsNoContinued compares ContinueCount with ContinueCount_Max (2) by exact equality, so it
        /// is true only when the count is 2, and false at 0, 1 or anything above 2.
        /// </summary>
        public static int ContinueCount = 0;
        public static int ContinueCount_Max = 2;
        public static int LifeCount = 0;
        public static int LifeCount_Max = 3;
        /// <summary>
        /// All three live counters, ContinueCount, LifeCount and BombCount, start at 0 here; Init
        /// does not reset them.
        /// </summary>
        public static int BombCount = 0;
        public static int BombCount_Begin = 0;
        public static int BombCount_Max = 2;

        #endregion

        #region 宝石效果

        public static int GemSoundMax = 5;

        #endregion

        #region 上下左右箭头ptc的scale参数

        public static float ArrowPtcScalePrm = 0.3f;

        #endregion

        #region 爆神-消弹,碰撞距离
        #region     ☆  碰撞距离
        public static int 暴风消弹_与Braver碰撞距离_small = 55;
        public static int 暴风消弹_与Braver碰撞距离_big = 700;
        #endregion
        #endregion

        #region GamePad-连续读取间隔时间
        #region   ☆   读取GamePad出现的异常报错
        public static int GamePad_ErrCountMax = 2;//连续出现这么多次异常错误，则连接消失
        #endregion
        #endregion

        #region G4半径

        /// <summary>
        /// The G4 radius runs from 400 to 185, a drop of 215.
        /// </summary>
        public static float R_Begin_G4 = 400;
        public static float R_End_G4 = 185;

        #endregion



        #region static method


        # region --------get效果音

        /// <summary>
        /// A switch on string constants compares ordinally, so only the exact three-digit codes
        /// match: 015 returns 15%, while 15 or 15% fall to the default. Any unknown or null code
        /// yields the empty string.
        /// </summary>
        public static string GetOptionStr_SE(string _getStr)
        {
            switch (_getStr)
            {
                case OptionCode_SE_00:
                    return OptionShow_SE_00;

                case OptionCode_SE_01:
                    return OptionShow_SE_01;

                case OptionCode_SE_02:
                    return OptionShow_SE_02;

                case OptionCode_SE_03:
                    return OptionShow_SE_03;

                case OptionCode_SE_04:
                    return OptionShow_SE_04;

                case OptionCode_SE_05:
                    return OptionShow_SE_05;

                case OptionCode_SE_06:
                    return OptionShow_SE_06;

                case OptionCode_SE_07:
                    return OptionShow_SE_07;

                case OptionCode_SE_08:
                    return OptionShow_SE_08;

                case OptionCode_SE_09:
                    return OptionShow_SE_09;

                case OptionCode_SE_10:
                    return OptionShow_SE_10;

                case OptionCode_SE_11:
                    return OptionShow_SE_11;

                case OptionCode_SE_12:
                    return OptionShow_SE_12;

                case OptionCode_SE_13:
                    return OptionShow_SE_13;

                case OptionCode_SE_14:
                    return OptionShow_SE_14;

                case OptionCode_SE_15:
                    return OptionShow_SE_15;

                case OptionCode_SE_16:
                    return OptionShow_SE_16;

                case OptionCode_SE_17:
                    return OptionShow_SE_17;

                case OptionCode_SE_18:
                    return OptionShow_SE_18;

                case OptionCode_SE_19:
                    return OptionShow_SE_19;

                case OptionCode_SE_20:
                    return OptionShow_SE_20;

                default:
                    return "";
            }
        }

        #endregion

        #region --------get语言

        /// <summary>
        /// Works like GetOptionStr_SE; for example, 003 returns Japanese, and any code outside 000
        /// to 005 returns the empty string.
        /// </summary>
        public static string GetOptionStr_Language(string _getStr)
        {
            switch (_getStr)
            {
                case OptionCode_Language_0:
                    return OptionShow_Language_0;

                case OptionCode_Language_1:
                    return OptionShow_Language_1;

                case OptionCode_Language_2:
                    return OptionShow_Language_2;

                case OptionCode_Language_3:
                    return OptionShow_Language_3;

                case OptionCode_Language_4:
                    return OptionShow_Language_4;

                case OptionCode_Language_5:
                    return OptionShow_Language_5;

                default:
                    return "";
            }
        }

        #endregion

        #region --------get弧光效果

        /// <summary>
        /// Only 000 and 001 map, to Off and On; anything else gives the empty string.
        /// </summary>
        public static string GetOptionStr_ArcEffect(string _getStr)
        {
            switch (_getStr)
            {
                case OptionCode_ArcEffect_0:
                    return OptionShow_ArcEffect_0;

                case OptionCode_ArcEffect_1:
                    return OptionShow_ArcEffect_1;

                default:
                    return "";
            }
        }

        #endregion

        #region --------get分辨率

        /// <summary>
        /// Returns the size text for codes 000 to 005, so 004 gives 1200x720; the numeric sizes are
        /// kept separately in ResW_n and ResH_n.
        /// </summary>
        public static string GetOptionStr_Res(string _getStr)
        {
            switch (_getStr)
            {
                case OptionCode_Res_0:
                    return OptionShow_Res_0;

                case OptionCode_Res_1:
                    return OptionShow_Res_1;

                case OptionCode_Res_2:
                    return OptionShow_Res_2;

                case OptionCode_Res_3:
                    return OptionShow_Res_3;

                case OptionCode_Res_4:
                    return OptionShow_Res_4;

                case OptionCode_Res_5:
                    return OptionShow_Res_5;

                default:
                    return "";
            }
        }

        #endregion

        #region       ☆☆☆★        static getter menu                

        #region 菜单方框的4个坐标

        //菜单方框--1
        public static float BoxX1
        {
            // Left X of the menu rows, 550 scaled by Res.W; it is recomputed on every read, so it
            // follows any change to Res.
            get { return 550 * Res.W; }
        }

        //菜单方框--1
        public static float BoxX1副
        {
            // A second X, 45 units right of BoxX1 before scaling (595 − 550), used for each row's
            // second point.
            get { return 595 * Res.W; }
        }

        public static float BoxY1
        {
            get
            {
                return MenuBox_YStart * Res.H;
            }
        }
        //【竖边】,菜单方框--2
        public static float BoxX2
        {
            // X of every row's end point, 750 before scaling.
            get { return 750 * Res.W; }
        }

        //【横边】,菜单方框的上方--3 * 8
        public static float BoxY2_8
        {
            get
            {
                return (MenuBox_YEndPrm + MenuBox_YPrm * 8) * Res.H;
            }
        }

        //【横边】,菜单方框的上方--3 * 3
        public static float BoxY2_3
        {
            get
            {
                return (MenuBox_YEndPrm + MenuBox_YPrm * 3) * Res.H;
            }
        }

        //方框高度
        public static float BoxH
        {
            get
            {
                return MenuBox_YPrm * Res.H;
            }
        }


        //菜单方框--1
        public static Vector2 p0_1
        {
            get
            {
                // Row points follow one pattern, with row n at BoxY1 + BoxH × (n − 1), so p0 sits
                // one box height above BoxY1. With Res.W = Res.H = 1, p3_1 is (550, 150 + 35 × 2)
                // = (550, 220).
                return new Vector2(BoxX1, BoxY1 + BoxH * -1);
            }
        }

        //菜单方框--1
        public static Vector2 p0_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * -1);
            }
        }

        //菜单方框--1
        public static Vector2 p0_2_End
        {
            get
            {
                // Unlike the other _End points, p0_2_End is the origin and does not depend on
                // BoxX2 or Res.
                return new Vector2(0, 0);
            }
        }


        //菜单方框--1
        public static Vector2 p1_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 0);
            }
        }

        //菜单方框--1
        public static Vector2 p1_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 0);
            }
        }

        //菜单方框--1
        public static Vector2 p1_2_End
        {
            get
            {
                // Each _End point pairs BoxX2 with its row's Y plus 40 × Res.H; with Res at 1,
                // p1_2_End is (750, 150 + 40) = (750, 190).
                return new Vector2(BoxX2, BoxY1 + BoxH * 0 + 40 * Res.H);
            }
        }


        //菜单方框--2
        public static Vector2 p2_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 1);
            }
        }

        //菜单方框--2
        public static Vector2 p2_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 1);
            }
        }

        //菜单方框--2
        public static Vector2 p2_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 1 + 40 * Res.H);
            }
        }


        //菜单方框--3
        public static Vector2 p3_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 2);
            }
        }

        //菜单方框--3
        public static Vector2 p3_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 2);
            }
        }

        //菜单方框--3
        public static Vector2 p3_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 2 + 40 * Res.H);
            }
        }


        //菜单方框--4
        public static Vector2 p4_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 3);
            }
        }

        //菜单方框--4
        public static Vector2 p4_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 3);
            }
        }

        //菜单方框--4
        public static Vector2 p4_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 3 + 40 * Res.H);
            }
        }

        //菜单方框--5
        public static Vector2 p5_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 4);
            }
        }

        //菜单方框--5
        public static Vector2 p5_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 4);
            }
        }
        //菜单方框--5
        public static Vector2 p5_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 4 + 40 * Res.H);
            }
        }

        //菜单方框--6
        public static Vector2 p6_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 5);
            }
        }

        //菜单方框--6
        public static Vector2 p6_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 5);
            }
        }

        //菜单方框--6
        public static Vector2 p6_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 5 + 40 * Res.H);
            }
        }

        //菜单方框--7
        public static Vector2 p7_1
        {
            get
            {
                return new Vector2(BoxX1, BoxY1 + BoxH * 6);
            }
        }

        //菜单方框--7
        public static Vector2 p7_2
        {
            get
            {
                return new Vector2(BoxX1副, BoxY1 + BoxH * 6);
            }
        }

        //菜单方框--7
        public static Vector2 p7_2_End
        {
            get
            {
                return new Vector2(BoxX2, BoxY1 + BoxH * 6 + 40 * Res.H);
            }
        }
        #endregion

        #endregion

        #region               ☆☆☆>static getter playG1,2,3,4,4L                

        #region   ☆   BombTimeLmt

        /// <summary>
        /// Picks the bomb time from the current eBombType: DefenseField gives 1.0, BulletTime gives
        /// 1.7, and any other value gives 1.
        /// </summary>
        public static float BombTimeLmt
        {
            get
            {
                switch (eBombType)
                {
                    case AldeRen.EBombType.DefenseField:
                        return Delay_Bomb_DefenseField;

                    case AldeRen.EBombType.BulletTime:
                        return Delay_Bomb_BulletTime;

                    default:
                        return 1;
                }
            }
        }
        #endregion
        #region   ☆   scoreHit槽         分数×hit

        /// <summary>
        /// Formats a score and a hit count, so (500, 3) gives Hit:500x3; GetScoreComboStr formats
        /// the same way without the prefix, giving 500x3.
        /// </summary>
        public static string GetScoreHitStr(int _baseScore, int _hit)
        {
            return "Hit:" + _baseScore.ToString() + "x" + _hit.ToString();
        }
        public static string GetScoreComboStr(int _baseScore, int _combo)
        {
            return _baseScore.ToString() + "x" + _combo.ToString();
        }

        #endregion


        #endregion

        #region                 ☆☆☆★    static getterPlay got bool值             

        #region     ☆Cfg.IsOnPlay,IsOnPlay_G1,IsOnPlay_G2...

        //★bool值的getter
        public static bool IsOnPlay
        {
            get
            {
                // True only for the six gameplay levels G1, G2, G3, G4, G4L and G5, so every menu,
                // options or closing state yields false.
                return eLv == ELv.G1 ||
                        eLv == ELv.G2 ||
                        eLv == ELv.G3 ||
                        eLv == ELv.G4 ||
                        eLv == ELv.G4L ||
                        eLv == ELv.G5;
            }
        }
        //★bool值的getter
        public static bool IsOnPlay_G1
        {
            get
            {
                return eLv == ELv.G1;
            }
        }
        public static bool IsOnPlay_G2
        {
            get
            {
                return eLv == ELv.G2;
            }
        }
        public static bool IsOnPlay_G3
        {
            get
            {
                return eLv == ELv.G3;
            }
        }
        public static bool IsOnPlay_G4
        {
            get
            {
                return eLv == ELv.G4;
            }
        }

        public static bool IsOnPlay_G4L
        {
            get
            {
                return eLv == ELv.G4L;
            }
        }
        public static bool IsOnPlay_G5
        {
            get
            {
                return eLv == ELv.G5;
            }
        }
        #endregion

        #region       ☆☆☆★        IsNoContinued

        public static bool IsNoContinued
        {
            get
            {
                return ContinueCount == ContinueCount_Max;
            }
        }
        #endregion

        #endregion

        #region               ☆☆☆>static getter Warp                

        #region   ☆   ItvPlus



        public static float ItvPlus
        {
            get
            {
                // The product of MovTimeHlp.TElps, a factor from MovTimeHlp.TPlus chosen by
                // whether the bomb has begun and by eBombType, and Res.W. It reads
                // Game1.Braver.Bomb, so Braver and its Bomb must exist before this property is
                // read.
                return MovTimeHlp.TElps
                        * MovTimeHlp.TPlus(Game1.Braver.Bomb.IsBegin, eBombType)
                        * Res.W;
            }
        }
        #endregion

        #endregion

        #region       ☆☆☆★        初始化Init

        /// <summary>
        /// Resets the run state before play: four status flags, the Hit gauge and its rate go back
        /// to their starting values, while counters such as LifeCount, BombCount and ContinueCount
        /// are left unchanged.
        /// </summary>
        public static void Init()
        {
            IsStatus_Pause = false;
            IsStatus_Continue = false;
            IsStatus_GameOver = false;
            IsStatus_MissionAllComplete = false;
            Hit = 0;
            Hit_IncreaseSpdPrm = Hit_IncreaseSpdPrm_0;


            // Both components take Res.W, so Res.W = 1.5 gives (1.5, 1.5). The value is fixed at
            // the time of the call, so Init has to run again after Res changes.
            PTxtAdj = new Vector2(1, 1) * Res.W;//Text的位置
        }

        #endregion

        #endregion

        /// <summary>
        /// Stays (0, 0) until Init first runs.
        /// </summary>
        public static Vector2 PTxtAdj;
    }
}
