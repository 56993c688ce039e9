/*
 * Runs one wave of eight Bezier1_16 enemy units that enter play in a fixed slot order. The
 * constructor builds the units and a combo object sized to EnyCount. Init resets the base state, a
 * 1.2 s Delay1, the IsNext launch flags, each unit and the combo object, and it must run before
 * the first Draw. Each Draw does nothing once IsOver is set. Otherwise it walks the launch chain,
 * runs the closing check once w08's TimeCheck_Last is true, draws the launched units in slot order
 * and passes every unit to the shared combo object. IsNext and the scratch index tmpI carry state
 * between these steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1
{
    public class W00_Dragon16 : WaveBase   //trio1*int戰機数
    {
        /// <summary>
        /// Must match the eight unit fields: it sizes IsNext and the combo object, and the
        /// hand-written chains use slots 0 to 7.
        /// </summary>
        const int EnyCount = 8;   //場景內飛機總數---我的參與者參考表格-------
        /// <summary>
        /// A unit's slot in IsNext, its draw name and its combo index are all its field number
        /// minus one, so w01 is slot 0 and w08 is slot 7.
        /// </summary>
        RalriNix._07_Wave.G4.Bezier1_16._01 w01;
        RalriNix._07_Wave.G4.Bezier1_16._02 w02;
        RalriNix._07_Wave.G4.Bezier1_16._03 w03;
        RalriNix._07_Wave.G4.Bezier1_16._04 w04;
        RalriNix._07_Wave.G4.Bezier1_16._05 w05;
        RalriNix._07_Wave.G4.Bezier1_16._06 w06;
        RalriNix._07_Wave.G4.Bezier1_16._07 w07;
        RalriNix._07_Wave.G4.Bezier1_16._08 w08;
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;   //連擊組件

        /// <summary>
        /// 解決第一台全新波初始遊戲時中離
        /// </summary>
        public bool IsFirstBegin { get { return w01.IsFirstBegin; } }  //第一機第一次飛行起始值
        /// <summary>
        /// The First flags read only w01, the one slot that is opened without a check. The Last
        /// flags below read only w08, the final slot.
        /// </summary>
        public bool IsFirstEnd { get { return w01.IsFirstEnd; } }      //第一機第一次飛行終了值

        //此值成立等於最後一台在飛
        public bool IsLastBegin { get { return w08.IsLastBegin; } }   //最後一機第一次飛行起始值
        public bool IsLastEnd { get { return w08.IsLastEnd; } }       //最後一機第一次飛行終了值

        public W00_Dragon16(float _hp, Vector2 _spd, float _prm, int _score)
        {
            #region [Clear----防呆][先繼承BASE參數][再自訂字串][再prm*nextPrm][取半atk][取半hp*我的分數越高，更推半(所以要分開寫)]

            //----繼承base----
            CName = "0.";   //WaveName，主流程一進來，先group[歸戶]來源，再name分別_1,_2...

            // All eight units get the same _score and _hp, so any difference between them comes
            // from their classes.
            w01 = new RalriNix._07_Wave.G4.Bezier1_16._01(_score, _hp);
            w02 = new RalriNix._07_Wave.G4.Bezier1_16._02(_score, _hp);
            w03 = new RalriNix._07_Wave.G4.Bezier1_16._03(_score, _hp);
            w04 = new RalriNix._07_Wave.G4.Bezier1_16._04(_score, _hp);
            w05 = new RalriNix._07_Wave.G4.Bezier1_16._05(_score, _hp);
            w06 = new RalriNix._07_Wave.G4.Bezier1_16._06(_score, _hp);
            w07 = new RalriNix._07_Wave.G4.Bezier1_16._07(_score, _hp);
            w08 = new RalriNix._07_Wave.G4.Bezier1_16._08(_score, _hp);

            #region [生成本波追蹤分數組件---後為EnyCount]
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, EnyCount);
            #endregion

            #endregion [END][Clear----防呆]
        }

        /// <summary>
        /// Running Init again restarts the wave: IsNext is replaced with all-false flags and Delay1
        /// is recreated.
        /// </summary>
        public void Init()
        {
            #region [_0_Init()]
            //重整各物件
            BaseInit();

            #region [物件Init](基本都有的起始值)

            //////**********      unit.init.path.Init2()初始化的時候若指定了IsLastE = true, 會進入最後一次的出現光效然後回到起始点，要再做一次其他目標路線
            ///前置延遲
            #region  [_0_前置延遲時間(s)(local:_4_ScoreCombo())]
            Delay1 = new AldeRen.OTT(1.2f);  //(s)
            // Delay1 advances only inside _2_LastChk, after w08's TimeCheck_Last turns true, so
            // its 1.2 s is only used up from then on.
            Delay1.Init();
            #endregion [END][_0_前置延遲時間(s)(local:_4_ScoreCombo())]

            #region [_2_LastChk()]
            IsNext = new bool[EnyCount];

            #endregion [END][_2_LastChk()]

            #region [本波敵機初始容器]
            w01.Init(1);
            w02.Init(1);
            w03.Init(1);
            w04.Init(1);
            w05.Init(1);
            w06.Init(1);
            w07.Init(1);
            w08.Init(1);
            #endregion [END][本波敵機初始容器]

            #region [_4_ScoreCombo()]---連擊---
            cb0.Init();
            #endregion[END][_4_ScoreCombo()]---連擊---
            #endregion [END][物件Init]

            #endregion [END][_0_Init()]
        }
        public void Draw()
        {
            if (IsOver) return;   //不一定有值也無所謂，但有值會比較省資源

            BaseDraw();   //可以忽略，當Wave內部Draw是空的*******

            // _1_Chk1 runs before _3_Draw, so slot 0, which _1_Chk1 opens on the first frame, is
            // drawn in that same frame.
            _1_Chk1();   //續波檢查
            // The _1_Chk1 chain ends with w07's flag, so w08's TimeCheck_Last serves only as the
            // gate for the closing check.
            _2_LastChk(w08.TimeCheck_Last);
            #region [Mono Draw][続Basedraw][_1_Chk1()][全部都要加上}else return][實際飛在這裡???---取決執行順序]

            _3_Draw();   //倒數啓動眾艦

            _4_ScoreCombo();   //連擊Combo

            #endregion [END][Mono Draw][続Basedraw][_1_Chk1()][全部都要加上}else return][實際飛在這裡???---取決執行順序]

        }

        /// <summary>
        /// Passes the IsHp0 flag of each of the eight units to IsMissChk.Chk.
        /// ott2ChkIsMissWhenIsOver goes by reference, so that call can update it.
        /// </summary>
        private void _0_ChkIsMiss()
        {
            #region [Collection on Broken:s]

            RalriNix._00_Hlp.IsMissChk.Chk(
ref ott2ChkIsMissWhenIsOver,
w01.IsHp0,
w02.IsHp0,
w03.IsHp0,
w04.IsHp0,
w05.IsHp0,
w06.IsHp0,
w07.IsHp0,
w08.IsHp0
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
            // Reached only when IsBraverCollToStopWave is false; on such a frame slot 0 is opened
            // with no condition.
            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI += 1;
            // Slots 1 to 7 go to _1_Chk1_Sub in order, each with the TimeCheck_Last of the unit
            // one slot earlier. A false result ends the pass, so later slots are not examined this
            // frame.
            if (!_1_Chk1_Sub(tmpI, w01.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w02.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w03.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w04.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w05.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w06.TimeCheck_Last)) return;

            tmpI += 1;
            if (!_1_Chk1_Sub(tmpI, w07.TimeCheck_Last)) return;
            #endregion[END][序列生(_1_Chk1)]

            #endregion[END][_1_Chk1]
        }
        private void _2_LastChk(bool _timeChk)   //最後檢查
        {
            #region[檢查最後的最後](發生**離線中斷錯誤**表示最後幾隻飛機都已經光了)**往上提到*if(IsOver)* => return;*
            if (!_timeChk) return;   //沒最後檢查的話不會啓動最後檢查

            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // Only w04 to w08 feed isCplt2, which IsCplt.Chk receives by reference so it can
            // update it.
            AldeRen.IsCplt.Chk(
ref isCplt2,
w04.IsLastEnd,
w05.IsLastEnd,
w06.IsLastEnd,
w07.IsLastEnd,
w08.IsLastEnd
);
            #endregion
        }
        private void _3_Draw()
        {
            // Returns at the first slot not yet launched, so only an unbroken run of slots
            // starting at 0 is drawn. Each unit is named CName plus its slot, so w04 in slot 3 is
            // drawn as "0.3".
            tmpI = 0;

            if (IsNext[tmpI])   //這是判斷本飛機是否被啓動過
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
                w04.Draw((CName + tmpI.ToString()));
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w05.Draw((CName + tmpI.ToString()));
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w06.Draw((CName + tmpI.ToString()));
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w07.Draw((CName + tmpI.ToString()));
            else
                return;

            tmpI += 1;
            if (IsNext[tmpI])
                w08.Draw((CName + tmpI.ToString()));
            else
                return;
        }
        private void _4_ScoreCombo()
        {
            /************連擊檢查 || 分數加(通過序列檢查)(_1_Chk1())**************/

            #region[_4_ScoreCombo(分數,連擊)]
            tmpI = 0;

            // Runs for all eight units every frame, launched or not, with index 0 for w01 up to 7
            // for w08. cb0 is passed by reference, so a call may replace the object itself.
            w01.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w02.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w03.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w04.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w05.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w06.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w07.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI += 1;

            w08.eny0.ctrl.init.path.Combo(ref cb0, tmpI);
            #endregion[END][_4_ScoreCombo(分數,連擊)]
        }
    }
}
