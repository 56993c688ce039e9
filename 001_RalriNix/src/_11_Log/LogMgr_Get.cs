using AldeRen;

namespace RalriNix._11_Log
{
    public class LogMgr_Get
    {
        private LogMgr mgr;

        public LogMgr_Get(LogMgr _mgr) { mgr = _mgr; }

        private const string y = "y";


        //0
        #region    MyAllList
        /// <summary>
        /// 对应LogMgr_Data.status0_01
        /// </summary>
        public bool Get_Practice_N_G1 { get { return GetValue(0, 0) == y; } }
        public bool Get_Practice_N_G2 { get { return GetValue(0, 1) == y; } }
        public bool Get_Practice_N_G3 { get { return GetValue(0, 2) == y; } }
        public bool Get_Practice_N_G4 { get { return GetValue(0, 3) == y; } }

        public bool Get_Practice_H_G1 { get { return GetValue(0, 4) == y; } }
        public bool Get_Practice_H_G2 { get { return GetValue(0, 5) == y; } }
        public bool Get_Practice_H_G3 { get { return GetValue(0, 6) == y; } }
        public bool Get_Practice_H_G4 { get { return GetValue(0, 7) == y; } }

        public bool Get_Practice_L_G1 { get { return GetValue(0, 8) == y; } }
        public bool Get_Practice_L_G2 { get { return GetValue(0, 9) == y; } }
        public bool Get_Practice_L_G3 { get { return GetValue(0, 10) == y; } }
        public bool Get_Practice_L_G4 { get { return GetValue(0, 11) == y; } }
        #endregion

        /// <summary>
        /// These menu entries return fixed values and are not read from the save.
        /// </summary>
        public bool GetIsEnMainMenu_1_Arc { get { return true; } }
        public bool GetIsEnMainMenu_2_BossRush { get { return false; } }
        public bool GetIsEnMainMenu_3_ChapterSel { get { return true; } }
        public bool GetIsEnMainMenu_4_HighScores { get { return false; } }
        public bool GetIsEnMainMenu_5_Options { get { return true; } }
        public bool GetIsEnMainMenu_6_Cridits { get { return true; } }
        public bool GetIsEnMainMenu_7_Exit { get { return true; } }

        //ynn
        //yyn
        //yyy
        public bool GetIsEn_1_Difficulty_N { get { return GetValue(1, 0) == y; } }
        public bool GetIsEn_1_Difficulty_H { get { return GetValue(1, 1) == y; } }
        public bool GetIsEn_1_Difficulty_L { get { return GetValue(1, 2) == y; } }


        public string GetStr_6_1_SE { get { return mgr.line6.Substring(0, 3); } }
        public string GetStr_6_2_Sound { get { return mgr.line6.Substring(3, 3); } }
        public string GetStr_6_3_Language { get { return mgr.line6.Substring(6, 3); } }
        public ELang GetStr_6_3_Language_Enum
        {
            // Unknown codes fall through the default label to ELang._1Ch. With the default option
            // line this field holds 003, which maps to _4Jp.
            get { switch (GetStr_6_3_Language) { default:
                        case "000": return ELang._1Ch;
                        case "001": return ELang._2En;
                        case "002": return ELang._3Fr;
                        case "003": return ELang._4Jp;
                        case "004": return ELang._5Ru;
                        case "005": return ELang._6Es;
                } }
        }
        public string GetStr_6_4_ArcEffect1 { get { return mgr.line6.Substring(9, 3); } }
        public string GetStr_6_5_Resolution { get { return mgr.line6.Substring(12, 3); } }
        public string GetStr_6_6_IsEnMouse { get { return mgr.line6.Substring(15, 3); } }
        /// <summary>
        /// Only the exact code 001 enables the mouse; any other value reads as off.
        /// </summary>
        public bool GetIsEnMouse { get { return GetStr_6_6_IsEnMouse == "001"; } }

        //7
        public bool GetIsEnArcCoverFireMode_1_Radiation { get { return get_7_CoverFire2()[0]; } }
        public bool GetIsEnArcCoverFireMode_2_Concentrate { get { return get_7_CoverFire2()[1]; } }
        public bool GetIsEnArcCoverFireMode_3_Trace { get { return get_7_CoverFire2()[2]; } }

        private bool[] get_7_CoverFire2()
        {
            switch (mgr.line7)
            {
                case "ynn": isTmp3[0] = true; isTmp3[1] = false; isTmp3[2] = false; break;
                case "yyn": isTmp3[0] = true; isTmp3[1] = true; isTmp3[2] = false; break;
                case "yyy": isTmp3[0] = true; isTmp3[1] = true; isTmp3[2] = true; break;
                default: isTmp3[0] = true; isTmp3[1] = true; isTmp3[2] = true; break;
            }
            // The same shared array is returned on every call, so a caller that keeps it will see
            // it change on the next read.
            return isTmp3;
        }
        private bool[] isTmp3 = new bool[3]; 


        private string GetValue(int _col, int _row)
        {
            return mgr.listStr[_col].Substring(_row, 1);
        }
    }
}
