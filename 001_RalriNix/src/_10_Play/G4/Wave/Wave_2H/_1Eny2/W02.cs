/*
 * Runs a wave of six identical enemy units that start near the top centre and end near the screen
 * sides, released in a fixed slot order. The constructor sets the name, prm1 and prm2 and builds a
 * combo object for EnyCount units. Init must run before Draw; it resets the base state, a 1 s
 * Delay1, the IsNext flags and the combo object, then gives each unit its start point, end point
 * and settings. Each Draw does nothing once IsOver is set. Otherwise it walks the launch chain,
 * runs the closing check once w05's TimeChk is true, draws the launched units in slot order and
 * passes every unit to the combo object.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny2
{
    public class W02 : WaveBase
    {
        #region [Members]

        /// <summary>
        /// Must equal the six fields w00 to w05: it sizes IsNext and the combo object, and the
        /// chains use slots 0 to 5.
        /// </summary>
        const int EnyCount = 6;   //場景內飛機總數---我的參與者參考表格-------
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;   //連擊組件
        #region  [cfg]

        /// <summary>
        /// Created with the instance and configured in Init; a field's number is also its slot.
        /// </summary>
        RalriNix._06_Eny._3C.G4.向下2串甩.EN //--你的飛機要關注修改---[XXX]----
            w00 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN(),
            w01 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN(),
            w02 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN(),
            w03 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN(),
            w04 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN(),
            w05 = new RalriNix._06_Eny._3C.G4.向下2串甩.EN();

        #endregion [END][cfg]
        #endregion [END][Members]

        public W02(int _score)
        {
            #region [cfg]
            /*<=========================>*/
            #region [Clear----防呆][先繼承BASE參數][再自訂字串][再prm*nextPrm][取半atk][取半hp*我的分數越高，更推半(所以要分開寫)]
            /*<=========================>*/
            CName = "0.";   //WaveName，主流程一進來，先group[歸戶]來源，再name分別_1,_2...
            // Five units get prm1 * nextPrm, and w02 alone gets prm2 * nextPrm. With nextPrm at 2,
            // prm1 would give 0.05.
            prm1 = 0.025f;
            prm2 = prm06F;

            /*<=========================>*/
            #region [生成本波追蹤分數組件---後為EnyCount]
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);

            #endregion
            /*<=========================>*/
            #endregion [END][Clear----防呆]
            #endregion [END][cfg]
        }
        public void Init()
        {
            #region [_0_Init]
            BaseInit();

            #region [物件Init]
            //////**********      unit.init.path.Init2()初始化的時候若指定了IsLastE = true, 會進入最後一次的出現光效然後回到起始点，要再做一次其他目標路線
            ///前置延遲
            #region  [_0_前置延遲時間(s)(local:_4_ScoreCombo())]
            Delay1 = new AldeRen.OTT(1f);  //(s)
            // Advanced only in _2_LastChk after w05's TimeChk turns true, so the 1 s runs from
            // then on.
            Delay1.Init();

            #endregion [END][_0_前置延遲時間(s)(local:_4_ScoreCombo())]
            #region [_2_LastChk()]
            // All slots start false. _1_Chk1 opens slot 0, and _3_Draw stops at the first false
            // slot.
            IsNext = new bool[EnyCount];

            #endregion [END][_2_LastChk()]
            #region [_4_ScoreCombo()]---連擊---

            cb0.Init();
            #endregion[END][_4_ScoreCombo()]---連擊---

            #region [本波敵機初始容器]

            #region  [offset]
            // Start points are the centre X at y 0 plus an offset scaled by V2; only the offset is
            // scaled. End points scale the whole vector, so w00 to w02 end 50 left of WMin.
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(50, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            edPos = new Vector2(AldeRen.Res.WMin - 50, 300) * AldeRen.Res.V2;  //結束目的地
            // The calls differ only in start point, end point and, for w02, the prm value.
            // Hp.G4_050, EBrkType.s1, Spd.E0270, the 2.8f value and Score.S00500 are the same for
            // all.
            w00.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            /*phase 2*/
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(120, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            // Units starting right of centre, at 50, 120 and 190, end on the left at y 300, 220
            // and 140, so they cross the screen.
            edPos = new Vector2(AldeRen.Res.WMin - 50, 220) * AldeRen.Res.V2;  //結束目的地
            w01.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            /*phase 3*/
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(190, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            edPos = new Vector2(AldeRen.Res.WMin - 50, 140) * AldeRen.Res.V2;  //結束目的地
            w02.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm2 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            /*phase 4*/
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-50, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            // WMax + 50 - 100 puts the end 50 inside WMax before scaling. w03 to w05 start left of
            // centre and end on this side at y 260, 180 and 100.
            edPos = new Vector2(AldeRen.Res.WMax + 50 - 100, 260) * AldeRen.Res.V2;  //結束目的地
            w03.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            /*phase 5*/
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-120, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            edPos = new Vector2(AldeRen.Res.WMax + 50-100, 180) * AldeRen.Res.V2;  //結束目的地
            w04.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            /*phase 6*/
            pBg = new Vector2(AldeRen.Res.ScrCenter.X, 0) + new Vector2(-50, -50) * AldeRen.Res.V2;   //******謹慎抉擇(本類別一律在prm上設定)
            // w05 starts at the same offset as w03, (-50, -50). It is the last slot, and its
            // TimeChk gates the closing check.
            edPos = new Vector2(AldeRen.Res.WMax + 50 - 100, 100) * AldeRen.Res.V2;  //結束目的地
            w05.Init(
                AldeRen.Hp.G4_050,   //".05"******謹慎抉擇(本類別一律在prm上設定)
                pBg,
                edPos,  //結束目的地
                prm1 * nextPrm,
                AldeRen.EBrkType.s1,
                AldeRen.Spd.E0270,
                2.8f,
                AldeRen.Score.S00500
            );

            #endregion[END][offset]

            #endregion [END][本波敵機初始容器]
            #endregion[END][物件Init]

            #endregion [END][_0_Init]
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            _1_Chk1();   //續波檢查
            // The chain ends with w04's flag, so w05's TimeChk serves only as this gate.
            _2_LastChk(w05.TimeChk);
            #region [Mono Draw][続Basedraw][_1_Chk1()][全部都要加上}else return][實際飛在這裡???---取決執行順序]

            _3_Draw();   //倒數啓動眾艦

            _4_ScoreCombo();   //連擊Combo

            #endregion [END][Mono Draw][続Basedraw][_1_Chk1()][全部都要加上}else return][實際飛在這裡???---取決執行順序]

        }

        private void _0_ChkIsMiss()
        {
            #region [Collection on Broken:s]

            // Passes each unit's IsHp0 flag to IsMissChk.Chk. ott2ChkIsMissWhenIsOver goes by
            // reference, so that call can update it.
            RalriNix._00_Hlp.IsMissChk.Chk(
ref ott2ChkIsMissWhenIsOver,
w00.IsHp0,
w01.IsHp0,
w02.IsHp0,
w03.IsHp0,
w04.IsHp0,
w05.IsHp0
);
            #endregion [END][Collection on Broken:s]
        }   //中斷本波所有狀態
        private void _1_Chk1()   //續波檢查
        {
            #region [_1_Chk1()]
            //*******自訂結尾後續其他*---這邊並不允許自由度高(大門都會關死)(這邊一台一台送，等至少其中一台的[三階段碰撞終了]檢查通過代表進入最後一台的飛行了)(
            ///自訂說明:不可以自由，本波飛機一定要一台一台飛，原因是得彼此接續判斷(所以也只有第一台需要判斷異常，whenIsOver)
            /// 然後每一台往下一台的檢查即有 連擊檢查，主角碰撞檢查，終点檢查，新波準備就預先開始嗎ca
            /// <---------->
            ///auto:某台衝過半時，下台發車---在進入[三項判定]之前檢查，檢查式*.></.helpful combo
            /// <--->
            ///manual:主角撞上無所謂
            ///其他情況(例如完全沒打到但到了終点)也無所謂，要自動防撞就靠其他波助拳了
            /// <--->
            /// WAVE完成***===> 當…本波所有飛機所有判斷都過完，本次波完全結束! 進入[不可變地的終了]
            /// 最後一個[完成後]===>本波完全結束==> 進入[不可變地的終了]

            #region 呼吸LOCK
            if (IsBraverCollToStopWave()) return;
            #endregion

            #region 序列生(_1_Chk1)
            tmpI = 0;
            // Reached only when IsBraverCollToStopWave is false; slot 0 is then opened with no
            // condition.
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI += 1;
            // Slots 1 to 5 go to _1_Chk1_Sub in order, each with the previous unit's TimeChk,
            // starting with slot 1 and w00's flag. A false result ends the pass for this frame.
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            #endregion[END][序列生(_1_Chk1)]

            #endregion[END][_1_Chk1]
        }

        private void _2_LastChk(bool _timeChk)   //最後檢查
        {
            #region[檢查最後的最後](發生**離線中斷錯誤**表示最後幾隻飛機都已經光了)**往上提到*if(IsOver)* => return;*
            if (!_timeChk) return;   //沒最後檢查的話不會啓動最後檢查

            // The Delay1 result is kept in isCplt1, which advances by one step of Cfg.ItvPlus for
            // each gated Draw.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            // The IsOver flags of all six units feed isCplt2, which IsCplt.Chk receives by
            // reference.
            AldeRen.IsCplt.Chk(
ref isCplt2,
w00.IsOver,
w01.IsOver,
w02.IsOver,
w03.IsOver,
w04.IsOver,
w05.IsOver
);
            #endregion
        }

        private void _3_Draw()
        {
            // Returns at the first unlaunched slot, so only a run of slots starting at 0 is drawn.
            // For example, w03 in slot 3 is drawn as "0.3".
            tmpI = 0;
            if (IsNext[tmpI])
                w00.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w01.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w02.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w03.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w04.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w05.Draw(CName + tmpI.ToString());
            else
                return;

            tmpI += 1;
        }
        private void _4_ScoreCombo()
        {
            /************連擊檢查 || 分數加(通過序列檢查)(_1_Chk1())**************/

            #region[_4_ScoreCombo(分數,連擊)]
            tmpI = 0;

            // Runs for every unit each frame, launched or not, with indexes 0 to 5 within the
            // EnyCount the combo object was built for. cb0 is passed by reference.
            w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w05.ctrl.init.path.Combo(ref cb0, tmpI);
            #endregion[END][_4_ScoreCombo(分數,連擊)]
        }
    }
}
