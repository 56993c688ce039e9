/*
 * A wave that draws six magic circles, alternating between Magic5_1 and Magic5_2 types, and
 * reveals them one by one as an accumulated time counter passes whole numbers. Init resets the
 * counter and every circle. Draw then advances the counter and draws each circle whose threshold
 * has been passed. The hook methods _1_Chk1 and _2_LastChk have empty bodies, so this wave sets no
 * completion flags of its own.
 */
namespace RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1_Magic._3
{
    #region <<< 消遣用 >>>
    public class W00 : WaveBase // W00
    {
        /// <summary>
        /// Accumulated time counter compared against 0 to 5 in _4_MagicDraw. It is reset to 0 in
        /// Init.
        /// </summary>
        float fTime;
        const float itv = 1f;  // 1秒
        /// <summary>
        /// Taken from the first model of m0 in Init.
        /// </summary>
        float ySpd;

        #region <<< MagicSet >>>

        public _043_FA.MagicLineSys.Magic5_1.Magic m0 = new _043_FA.MagicLineSys.Magic5_1.Magic();
        public _043_FA.MagicLineSys.Magic5_2.Magic m1 = new _043_FA.MagicLineSys.Magic5_2.Magic();
        public _043_FA.MagicLineSys.Magic5_1.Magic m2 = new _043_FA.MagicLineSys.Magic5_1.Magic();
        public _043_FA.MagicLineSys.Magic5_2.Magic m3 = new _043_FA.MagicLineSys.Magic5_2.Magic();
        public _043_FA.MagicLineSys.Magic5_1.Magic m4 = new _043_FA.MagicLineSys.Magic5_1.Magic();
        public _043_FA.MagicLineSys.Magic5_2.Magic m5 = new _043_FA.MagicLineSys.Magic5_2.Magic();
        
        #endregion <<< MagicSet >>>

        // 初始化相關
        public W00()
        {
            // Delay1 is created once here. Init only calls its Init, unlike the other waves, which
            // build a new timer on every Init.
            CName = "0.";
            // Ott
            Delay1 = new AldeRen.OTT(1.2f);  
        }
        public void Init()
        {
            BaseInit(); // Ott 的初始化
            Delay1.Init();

            // 相關時間復位
            fTime=0;

            // 生命值復原\位置復原
            m0.Init();
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();

            // Read after all six Init calls, from the first model of m0.
            ySpd = m0.models[0].yUpVal;   // 角上去的速度
        }

        // Draw相關
        public void Draw()
        {
            if (IsOver == true) return;

            // 算時間
            BaseDraw();

            _1_Chk1();  // 提升難度段落
            _2_LastChk(false);  // 最後一波檢查
            _3_Draw();
            _4_MagicDraw();

        }
        private void _0_ChkIsMiss()// 判斷失敗用
        {
   
        }
        private void _1_Chk1()
        {
        }
        private void _2_LastChk(bool _timeChk)
        {
        }
        private void _3_Draw()
        {

        }
        
        private void _4_MagicDraw()
        {
            // fTime grows by the frame step scaled by AldeRen.Res.W; a circle appears each time it
            // passes a whole number, so m0 shows from the first frame and m5 once fTime exceeds 5.
            fTime += Cfg.ItvPlus / AldeRen.Res.W;

            // The comparisons are strict. If Cfg.ItvPlus / AldeRen.Res.W were 0.5 per frame, fTime
            // would be exactly 1 on frame 2, so m1 would first draw on frame 3.
            if (fTime > 0) m0.Draw(Game1.sbNM);
            if (fTime > 1) m1.Draw(Game1.sbNM);
            if (fTime > 2) m2.Draw(Game1.sbNM);
            if (fTime > 3) m3.Draw(Game1.sbNM);
            if (fTime > 4) m4.Draw(Game1.sbNM);
            if (fTime > 5) m5.Draw(Game1.sbNM);
        }
    }
    #endregion <<< //消遣用 >>>
}
