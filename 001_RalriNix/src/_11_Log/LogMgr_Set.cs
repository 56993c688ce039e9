namespace RalriNix._11_Log
{
    public class LogMgr_Set
    {
        private LogMgr mgr;

        public string str_3_01 = "混关小能手";
        public string str3_02 = "躲避王";
        public string str3_03 = "时间管理者";
        public string str3_04 = "时间管理大师";

        public string str_4_01 = "弹幕初学者";
        public string str_4_02 = "弹幕爱好者";
        public string str_4_03 = "弹幕专家";
        public string str_4_04 = "弹幕达人";

        public string str_5_01 = "暴走大穿越";
        public string str_5_02 = "暴打魔女";
        public string str_5_03 = "神器也给你打爆";
        public string str_5_04 = "无意义的胜利";
        public string str_5_05 = "Chrono Cross";
        
        public LogMgr_Set(LogMgr _mgr) { mgr = _mgr; }

        public void Set_0_解锁Practice_N_G1() { mgr.line0 = LogMgr_Data.status0_01; mgr.ReWrite(); }
        public void Set_0_解锁Practice_N_G2() { mgr.line0 = LogMgr_Data.status0_02; mgr.ReWrite(); }
        public void Set_0_解锁Practice_N_G3() { mgr.line0 = LogMgr_Data.status0_03; mgr.ReWrite(); }
        public void Set_0_解锁Practice_N_G4() { mgr.line0 = LogMgr_Data.status0_04; mgr.ReWrite(); }

        public void Set_0_解锁Practice_H_G1() { mgr.line0 = LogMgr_Data.status0_05; mgr.ReWrite(); }
        public void Set_0_解锁Practice_H_G2() { mgr.line0 = LogMgr_Data.status0_06; mgr.ReWrite(); }
        public void Set_0_解锁Practice_H_G3() { mgr.line0 = LogMgr_Data.status0_07; mgr.ReWrite(); }
        public void Set_0_解锁Practice_H_G4() { mgr.line0 = LogMgr_Data.status0_08; mgr.ReWrite(); }

        public void Set_0_解锁Practice_L_G1() { mgr.line0 = LogMgr_Data.status0_09; mgr.ReWrite(); }
        public void Set_0_解锁Practice_L_G2() { mgr.line0 = LogMgr_Data.status0_10; mgr.ReWrite(); }
        public void Set_0_解锁Practice_L_G3() { mgr.line0 = LogMgr_Data.status0_11; mgr.ReWrite(); }
        public void Set_0_解锁Practice_L_G4() { mgr.line0 = LogMgr_Data.status0_12; mgr.ReWrite(); }

        /// <summary>
        /// Each step enables one more difficulty from the left, so Arc_Hard also leaves normal
        /// enabled.
        /// </summary>
        public void Set_1_01_可以进入Arc_Normal() { mgr.line1 = LogMgr_Data.status1_01; mgr.ReWrite(); }
        public void Set_1_02_可以进入Arc_Hard() { mgr.line1 = LogMgr_Data.status1_02; mgr.ReWrite(); }
        public void Set_1_03_可以进入Arc_Lunatic() { mgr.line1 = LogMgr_Data.status1_03; mgr.ReWrite(); }

        public void Set_2_00_不可以进入BossRush() { mgr.line2 = LogMgr_Data.status2_00; mgr.ReWrite(); }
        public void Set_2_01_可以进入BossRush() { mgr.line2 = LogMgr_Data.status2_01; mgr.ReWrite(); }

        public void Set_3_00_没有任何通关() { mgr.line3 = LogMgr_Data.status3_00; mgr.ReWrite(); }
        public void Set_3_01_已通关Normal() { mgr.line3 = LogMgr_Data.status3_ACHV_0_0; mgr.ReWrite(); }
        public void Set_3_02_已通关Hard() { mgr.line3 = LogMgr_Data.status3_ACHV_0_1; mgr.ReWrite(); }
        public void Set_3_03_已通关Lunatic() { mgr.line3 = LogMgr_Data.status3_ACHV_0_2; mgr.ReWrite(); }
        public void Set_3_04_已通关BossRush() { mgr.line3 = LogMgr_Data.status3_ACHV_0_3; mgr.ReWrite(); }

        public void Set_4_00_没有成就() { mgr.line4 = LogMgr_Data.status4_00; mgr.ReWrite(); }       
        public void Set_4_01_初学者() { mgr.line4 = LogMgr_Data.status4_ACHV_1_0; mgr.ReWrite(); }
        public void Set_4_02_爱好者() { mgr.line4 = LogMgr_Data.status4_ACHV_1_1; mgr.ReWrite(); }
        public void Set_4_03_专家() { mgr.line4 = LogMgr_Data.status4_ACHV_1_2; mgr.ReWrite(); }
        public void Set_4_04_达人() { mgr.line4 = LogMgr_Data.status4_ACHV_1_3; mgr.ReWrite(); }

        public void Set_5_00_没有成就() { mgr.line5 = LogMgr_Data.status5_00; mgr.ReWrite(); }
        public void Set_5_01_通过1面() { mgr.line5 = LogMgr_Data.status5_ACHV_2_0; mgr.ReWrite(); }
        public void Set_5_02_通过2面() { mgr.line5 = LogMgr_Data.status5_ACHV_2_1; mgr.ReWrite(); }
        public void Set_5_03_通过3面() { mgr.line5 = LogMgr_Data.status5_ACHV_2_2; mgr.ReWrite(); }
        public void Set_5_04_达成ED1() { mgr.line5 = LogMgr_Data.status5_ACHV_2_3; mgr.ReWrite(); }
        public void Set_5_05_达成ED2() { mgr.line5 = LogMgr_Data.status5_ACHV_2_4; mgr.ReWrite(); }

        public void Set_6_1_SE(string _vol) { mgr.line6 = mgr.line6.Substring(0, 0) + _vol + mgr.line6.Substring(3, 15); mgr.ReWrite(); }
        public void Set_6_2_Sound(string _vol) { mgr.line6 = mgr.line6.Substring(0, 3) + _vol + mgr.line6.Substring(6, 12); mgr.ReWrite(); }
        public void Set_6_3_Language(string _vol) { mgr.line6 = mgr.line6.Substring(0, 6) + _vol + mgr.line6.Substring(9, 9); mgr.ReWrite(); }
        public void Set_6_4_ArcEffect1(string _vol) { mgr.line6 = mgr.line6.Substring(0, 9) + _vol + mgr.line6.Substring(12, 6); mgr.ReWrite(); }
        public void Set_6_5_Resolution (string _vol) { mgr.line6 = mgr.line6.Substring(0, 12) + _vol + mgr.line6.Substring(15, 3); mgr.ReWrite(); }
        /// <summary>
        /// Substring(18, 0) is an empty tail, because this field ends the line.
        /// </summary>
        public void Set_6_6_IsEnMouse(string _vol) { mgr.line6 = mgr.line6.Substring(0, 15) + _vol + mgr.line6.Substring(18, 0); mgr.ReWrite(); }

        /// <summary>
        /// Stored as given without checks; LogMgr_Get treats any value other than ynn or yyn as all
        /// three modes on.
        /// </summary>
        public void Set_7_CoverFire(string _vol) { mgr.line7 = _vol; mgr.ReWrite(); }
        
    }
}
