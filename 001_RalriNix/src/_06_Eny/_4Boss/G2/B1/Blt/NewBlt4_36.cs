/*
 * Runs a timed ring-shot bullet pattern around an enemy position. Init builds 72 Module objects,
 * 36 in the p1 set and 36 in the p2 set, and each holds c1 slots. Draw is then called once per
 * frame: it advances a shared clock, starts one wave every itv clock units, and sends odd wave
 * indices to Draw_偶数 (p1 set) and even ones to Draw_奇数 (p2 set). Each wave captures the enemy
 * position once and fires 36 bullets outward along Cir.c0360 indices 0, 10, ..., 350 or 5, 15,
 * ..., 355. When that wave's own clock passes fTimess_Lmt, every bullet gains PL and PR copies
 * that move backward along the neighbouring indices. The helpers that move a bullet also draw it
 * and pass its position to Game1.coll._04x04_ForBraver, and Init must run before Draw because
 * every array and Module is created there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using AldeRen;
using ContentSys;


namespace RalriNix._06_Eny._4Boss.G2.B1.Blt
{
    public class NewBlt4_36
    {
        //************************************
        #region >數據

        public bool IsOver;

        /// <summary>
        /// Shared wave clock. It grows by Cfg.ItvPlus / Res.W * 10 on each Draw call while _isHp0
        /// is false, decides how many waves have started, and is reset to 0 by Init.
        /// </summary>
        float fTimes;
        /// <summary>
        /// Clock spacing between wave starts. Wave i starts once fTimes exceeds i * 0.8, so wave 0
        /// starts on the first tick above 0 and, with c1 = 10, wave 9 starts after fTimes passes
        /// 7.2.
        /// </summary>
        private const float itv = 0.8f;
        /// <summary>
        /// Per-wave threshold. When a wave's own clock (read from p1_0 or p2_5) exceeds 6.9, that
        /// wave enters its second step, in which each of its bullets gets a PL and a PR copy.
        /// </summary>
        private const float fTimess_Lmt = 6.9f;
        /// <summary>
        /// Movement scale for every bullet. Each move adds or subtracts a direction-table entry
        /// times Cfg.ItvPlus times 300, so a table entry of 1 with Cfg.ItvPlus of 0.02 moves a
        /// bullet 6 units per call.
        /// </summary>
        private float spd = 300;

        /// <summary>
        /// Number of waves and the length of every per-wave array. Init sizes all arrays from it
        /// and Draw loops up to it, so it must be set before Init and left unchanged afterward, or
        /// Draw would index past the arrays.
        /// </summary>
        public int c1 = 10;

        /// <summary>
        /// Turns a step number into a direction-table index: step k reads Cir.c0360 entry k * 5, so
        /// steps 0 to 71 cover indices 0 to 355 in steps of 5.
        /// </summary>
        private const int LRPrm = 5;

        /// <summary>
        /// Fixed value passed with each wave index to Game1.SE.ChkSE.
        /// </summary>
        private const int isPlaySEPrm = 5;
        /// <summary>
        /// One flag per wave, sized c1 by Init and passed by reference to Game1.SE.ChkSE on every
        /// Draw call in which that wave is active.
        /// </summary>
        private bool[] isPlaySE;

        #region ><

        /// <summary>
        /// Second-step flags for the waves handled by Draw_偶数, indexed by wave number. A flag turns
        /// true once, and in this class only Init clears it, by reallocating the array.
        /// </summary>
        private bool[] IsSttStep2_P1;

        /// <summary>
        /// p1 set: 36 modules whose outward bullets read table indices 0, 10, ..., 350 (step
        /// numbers 0, 2, ..., 70 times LRPrm). Under Draw's dispatch only the odd wave slots of
        /// these modules are ever used.
        /// </summary>
        public Module p1_0;
        public Module p1_10;
        public Module p1_20;
        public Module p1_30;
        public Module p1_40;
        public Module p1_50;
        public Module p1_60;
        public Module p1_70;
        public Module p1_80;
        public Module p1_90;
        public Module p1_100;
        public Module p1_110;
        public Module p1_120;
        public Module p1_130;
        public Module p1_140;
        public Module p1_150;
        public Module p1_160;
        public Module p1_170;
        public Module p1_180;
        public Module p1_190;
        public Module p1_200;
        public Module p1_210;
        public Module p1_220;
        public Module p1_230;
        public Module p1_240;
        public Module p1_250;
        public Module p1_260;
        public Module p1_270;
        public Module p1_280;
        public Module p1_290;
        public Module p1_300;
        public Module p1_310;
        public Module p1_320;
        public Module p1_330;
        public Module p1_340;
        public Module p1_350;

        #endregion
        #region <>

        /// <summary>
        /// Second-step flags for the waves handled by Draw_奇数. The same rules apply as for
        /// IsSttStep2_P1.
        /// </summary>
        public bool[] IsSttStep2_P2;
        
        /// <summary>
        /// p2 set: 36 modules whose outward bullets read table indices 5, 15, ..., 355 (odd step
        /// numbers 1 to 71 times LRPrm), which fall between the p1 directions. Under Draw's
        /// dispatch only the even wave slots are used.
        /// </summary>
        public Module p2_5;
        public Module p2_15;
        public Module p2_25;
        public Module p2_35;
        public Module p2_45;
        public Module p2_55;
        public Module p2_65;
        public Module p2_75;
        public Module p2_85;
        public Module p2_95;
        public Module p2_105;
        public Module p2_115;
        public Module p2_125;
        public Module p2_135;
        public Module p2_145;
        public Module p2_155;
        public Module p2_165;
        public Module p2_175;
        public Module p2_185;
        public Module p2_195;
        public Module p2_205;
        public Module p2_215;
        public Module p2_225;
        public Module p2_235;
        public Module p2_245;
        public Module p2_255;
        public Module p2_265;
        public Module p2_275;
        public Module p2_285;
        public Module p2_295;
        public Module p2_305;
        public Module p2_315;
        public Module p2_325;
        public Module p2_335;
        public Module p2_345;
        public Module p2_355;
        #endregion

        #endregion
        //************************************

        public class Module
        {
            /// <summary>
            /// A Module holds one bullet per wave slot for one firing direction: the outward
            /// position P, a per-slot clock, and the PL and PR copies made at the second step. ct
            /// is the slot count, which equals c1 when Init builds the module.
            /// </summary>
            int ct;

            /// <summary>
            /// Outward bullet position for each wave slot. X == 9999 marks a slot whose wave has
            /// not yet captured the enemy position.
            /// </summary>
            public Vector2[] P;
            /// <summary>
            /// When a flag is true, the matching bullet is not moved, not drawn and not passed to
            /// Game1.coll._04x04_ForBraver. This class only reads these flags, and they all start
            /// false.
            /// </summary>
            public bool[] IsStorm_P;
            /// <summary>
            /// Per-slot wave clock, advanced by Draw_偶数 or Draw_奇数. Only the one in p1_0 or p2_5 is
            /// compared with fTimess_Lmt.
            /// </summary>
            public float[] fTimes;
            /// <summary>
            /// Second-step copies. PL and PR start at 9999 as a not-yet-split marker and take P's
            /// position on the first call after the wave's second-step flag is set.
            /// </summary>
            public Vector2[] PL;
            public bool[] IsStorm_PL;
            public Vector2[] PR;
            public bool[] IsStorm_PR;
            
            /// <summary>
            /// Stores the slot count and builds the arrays at once, so a new Module can be indexed
            /// from 0 to ct - 1 straight away.
            /// </summary>
            public Module(int _ct)
            {
                ct = _ct;
                Init();
            }
            /// <summary>
            /// Allocates every array with length ct. Bool and float arrays start false and 0, and
            /// positions are set to the 9999 marker so that Draw_偶数 and Draw_奇数 can tell a slot not
            /// yet reached from one already seeded.
            /// </summary>
            void Init()
            {
                P = new Vector2[ct];
                IsStorm_P = new bool[ct];
                IsStorm_PL = new bool[ct];
                IsStorm_PR = new bool[ct];

                fTimes = new float[ct];
                PL = new Vector2[ct];
                PR = new Vector2[ct];
                // The loop runs over all ct slots, because either draw method may seed any slot
                // index it is given.
                for (int i = 0; i < ct; i++)
                {
                    // The draw methods test only X against 9999 to decide whether a slot still
                    // needs seeding or splitting.
                    P[i] = new Vector2(9999, 9999);

                    PL[i] = new Vector2(9999, 9999);
                    PR[i] = new Vector2(9999, 9999);
                }
                
            }
        }
        
        //************************************
        #region >Lv.3

        public void Init()
        {
            // Resets the pattern. It clears IsOver and the clock, then replaces every flag array
            // and all 72 modules, so a second call restarts every wave from scratch with positions
            // back at the 9999 marker. All arrays are sized from c1 as it stands at this moment.
            IsOver = false;
            fTimes = 0;
            isPlaySE = new bool[c1];
            IsSttStep2_P1 = new bool[c1];

            // Each module gets one slot per wave, c1 in all, although a set only touches every
            // other slot under Draw's dispatch.
            p1_0 = new Module(c1);
            p1_10 = new Module(c1);
            p1_20 = new Module(c1);
            p1_30 = new Module(c1);
            p1_40 = new Module(c1);
            p1_50 = new Module(c1);
            p1_60 = new Module(c1);
            p1_70 = new Module(c1);
            p1_80 = new Module(c1);
            p1_90 = new Module(c1);
            p1_100 = new Module(c1);
            p1_110 = new Module(c1);
            p1_120 = new Module(c1);
            p1_130 = new Module(c1);
            p1_140 = new Module(c1);
            p1_150 = new Module(c1);
            p1_160 = new Module(c1);
            p1_170 = new Module(c1);
            p1_180 = new Module(c1);
            p1_190 = new Module(c1);
            p1_200 = new Module(c1);
            p1_210 = new Module(c1);
            p1_220 = new Module(c1);
            p1_230 = new Module(c1);
            p1_240 = new Module(c1);
            p1_250 = new Module(c1);
            p1_260 = new Module(c1);
            p1_270 = new Module(c1);
            p1_280 = new Module(c1);
            p1_290 = new Module(c1);
            p1_300 = new Module(c1);
            p1_310 = new Module(c1);
            p1_320 = new Module(c1);
            p1_330 = new Module(c1);
            p1_340 = new Module(c1);
            p1_350 = new Module(c1);

            // Sized like IsSttStep2_P1, one flag per wave index.
            IsSttStep2_P2 = new bool[c1];

            p2_5 = new Module(c1);
            p2_15 = new Module(c1);
            p2_25 = new Module(c1);
            p2_35 = new Module(c1);
            p2_45 = new Module(c1);
            p2_55 = new Module(c1);
            p2_65 = new Module(c1);
            p2_75 = new Module(c1);
            p2_85 = new Module(c1);
            p2_95 = new Module(c1);
            p2_105 = new Module(c1);
            p2_115 = new Module(c1);
            p2_125 = new Module(c1);
            p2_135 = new Module(c1);
            p2_145 = new Module(c1);
            p2_155 = new Module(c1);
            p2_165 = new Module(c1);
            p2_175 = new Module(c1);
            p2_185 = new Module(c1);
            p2_195 = new Module(c1);
            p2_205 = new Module(c1);
            p2_215 = new Module(c1);
            p2_225 = new Module(c1);
            p2_235 = new Module(c1);
            p2_245 = new Module(c1);
            p2_255 = new Module(c1);
            p2_265 = new Module(c1);
            p2_275 = new Module(c1);
            p2_285 = new Module(c1);
            p2_295 = new Module(c1);
            p2_305 = new Module(c1);
            p2_315 = new Module(c1);
            p2_325 = new Module(c1);
            p2_335 = new Module(c1);
            p2_345 = new Module(c1);
            p2_355 = new Module(c1);
        }
        #region >畫
        /// <summary>
        /// Per-frame entry point. It advances the shared clock unless _isHp0 is true, then
        /// processes every started wave in index order. _enyPos is used only when a wave first
        /// seeds its bullets, so later enemy movement does not move bullets already fired.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // A true IsOver stops all movement and drawing. Within this class only Init assigns
            // IsOver, and it sets it to false.
            if (IsOver) return;

            // While _isHp0 is true the clock is frozen, so no new wave starts. Waves already
            // running still move and draw their outward bullets in the called methods.
            if(!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10;

            // Waves start in index order, each one itv after the previous, so the first wave whose
            // start time has not come ends the whole loop.
            for (int i = 0; i < c1; i++)
            {
                // Example: with fTimes = 1.7, waves 0 (needs > 0), 1 (needs > 0.8) and 2 (needs >
                // 1.6) are processed, and wave 3 (needs > 2.4) hits the return below. Because the
                // test is strict, no wave is active while fTimes is exactly 0.
                if (fTimes > i * itv)
                {
                    // Called on every frame in which a wave is active, not only on its first
                    // frame. It passes the wave index and the per-wave flag array by reference, so
                    // ChkSE can change that wave's flag.
                    Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                    // Odd wave indices use the p1 set (indices 0, 10, ..., 350) and even ones use
                    // the p2 set (indices 5, 15, ..., 355), so consecutive waves alternate between
                    // the two interleaved rings.
                    if (i % 2 == 1)
                    {
                        Draw_偶数(i, _enyPos, _isHp0);
                    }
                    else
                    {
                        Draw_奇数(i, _enyPos, _isHp0);
                    }
                }
                else
                {
                    // Every later wave starts even later, so none of them can be active yet, and
                    // returning here skips checking them.
                    return;
                }
            }
        }

        /// <summary>
        /// Drives wave i in the p1 set. It seeds all 36 bullets at the enemy position on first use,
        /// advances their clocks, runs the second step once p1_0's clock passes fTimess_Lmt, and
        /// then moves and draws the outward bullets. It relies on Init having built the modules and
        /// on i being below c1.
        /// </summary>
        public void Draw_偶数(int i, Vector2 _enyPos, bool _isHp0)
        {
            #region Init
            // p1_0 alone decides whether slot i gets seeded, because all 36 modules are seeded
            // together. The enemy position captured here stays the fixed origin of this wave.
            if (p1_0.P[i].X == 9999)
            {
                p1_0.P[i] = _enyPos;
                p1_10.P[i] = _enyPos;
                p1_20.P[i] = _enyPos;
                p1_30.P[i] = _enyPos;
                p1_40.P[i] = _enyPos;
                p1_50.P[i] = _enyPos;
                p1_60.P[i] = _enyPos;
                p1_70.P[i] = _enyPos;
                p1_80.P[i] = _enyPos;
                p1_90.P[i] = _enyPos;
                p1_100.P[i] = _enyPos;
                p1_110.P[i] = _enyPos;
                p1_120.P[i] = _enyPos;
                p1_130.P[i] = _enyPos;
                p1_140.P[i] = _enyPos;
                p1_150.P[i] = _enyPos;
                p1_160.P[i] = _enyPos;
                p1_170.P[i] = _enyPos;
                p1_180.P[i] = _enyPos;
                p1_190.P[i] = _enyPos;
                p1_200.P[i] = _enyPos;
                p1_210.P[i] = _enyPos;
                p1_220.P[i] = _enyPos;
                p1_230.P[i] = _enyPos;
                p1_240.P[i] = _enyPos;
                p1_250.P[i] = _enyPos;
                p1_260.P[i] = _enyPos;
                p1_270.P[i] = _enyPos;
                p1_280.P[i] = _enyPos;
                p1_290.P[i] = _enyPos;
                p1_300.P[i] = _enyPos;
                p1_310.P[i] = _enyPos;
                p1_320.P[i] = _enyPos;
                p1_330.P[i] = _enyPos;
                p1_340.P[i] = _enyPos;
                p1_350.P[i] = _enyPos;
            }
            #endregion

            #region >是P, PL, PR之都
            // Each module keeps its own clock for slot i, so a wave's timer counts from when that
            // wave started, not from the shared fTimes. These clocks pause while _isHp0 is true.
            if (!_isHp0)
            {
                p1_0.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_10.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_20.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_30.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_40.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_50.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_60.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_70.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_80.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_90.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_100.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_110.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_120.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_130.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_140.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_150.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_160.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_170.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_180.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_190.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_200.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_210.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_220.fTimes[i] += Cfg.ItvPlus / Res.W *10;

                p1_230.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_240.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_250.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_260.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_270.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_280.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_290.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_300.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_310.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_320.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_330.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_340.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p1_350.fTimes[i] += Cfg.ItvPlus / Res.W *10;

            }
            #endregion

            // The second step is entered only once. The call that sets the flag does nothing else
            // in this block, so the split happens on the following call.
            if (!IsSttStep2_P1[i])
            {
                // Example: if each call adds 0.1, the clock reaches about 7.0 on roughly the 70th
                // active call, so the wave flies outward for about that many calls before it
                // splits.
                if (p1_0.fTimes[i] > fTimess_Lmt)
                {
                    IsSttStep2_P1[i] = true;
                }
            }
            else
            {
                // PL still at the 9999 marker means the split has not happened. Every PL and PR
                // copy is placed at its bullet's current P, and neither copy moves or draws until
                // the next call.
                if (p1_0.PL[i].X == 9999)
                {
                    p1_0.PL[i] = p1_0.P[i];
                    p1_0.PR[i] = p1_0.P[i];

                    p1_10.PL[i] = p1_10.P[i];
                    p1_10.PR[i] = p1_10.P[i];
                    p1_20.PL[i] = p1_20.P[i];
                    p1_20.PR[i] = p1_20.P[i];

                    p1_30.PL[i] = p1_30.P[i];
                    p1_30.PR[i] = p1_30.P[i];
                    p1_40.PL[i] = p1_40.P[i];
                    p1_40.PR[i] = p1_40.P[i];

                    p1_50.PL[i] = p1_50.P[i];
                    p1_50.PR[i] = p1_50.P[i];
                    p1_60.PL[i] = p1_60.P[i];
                    p1_60.PR[i] = p1_60.P[i];

                    p1_70.PL[i] = p1_70.P[i];
                    p1_70.PR[i] = p1_70.P[i];
                    p1_80.PL[i] = p1_80.P[i];
                    p1_80.PR[i] = p1_80.P[i];

                    p1_90.PL[i] = p1_90.P[i];
                    p1_90.PR[i] = p1_90.P[i];
                    p1_100.PL[i] = p1_100.P[i];
                    p1_100.PR[i] = p1_100.P[i];

                    p1_110.PL[i] = p1_110.P[i];
                    p1_110.PR[i] = p1_110.P[i];
                    p1_120.PL[i] = p1_120.P[i];
                    p1_120.PR[i] = p1_120.P[i];

                    p1_130.PL[i] = p1_130.P[i];
                    p1_130.PR[i] = p1_130.P[i];
                    p1_140.PL[i] = p1_140.P[i];
                    p1_140.PR[i] = p1_140.P[i];

                    p1_150.PL[i] = p1_150.P[i];
                    p1_150.PR[i] = p1_150.P[i];
                    p1_160.PL[i] = p1_160.P[i];
                    p1_160.PR[i] = p1_160.P[i];

                    p1_170.PL[i] = p1_170.P[i];
                    p1_170.PR[i] = p1_170.P[i];
                    p1_180.PL[i] = p1_180.P[i];
                    p1_180.PR[i] = p1_180.P[i];

                    p1_190.PL[i] = p1_190.P[i];
                    p1_190.PR[i] = p1_190.P[i];
                    p1_200.PL[i] = p1_200.P[i];
                    p1_200.PR[i] = p1_200.P[i];

                    p1_210.PL[i] = p1_210.P[i];
                    p1_210.PR[i] = p1_210.P[i];
                    p1_220.PL[i] = p1_220.P[i];
                    p1_220.PR[i] = p1_220.P[i];

                    p1_230.PL[i] = p1_230.P[i];
                    p1_230.PR[i] = p1_230.P[i];
                    p1_240.PL[i] = p1_240.P[i];
                    p1_240.PR[i] = p1_240.P[i];

                    p1_250.PL[i] = p1_250.P[i];
                    p1_250.PR[i] = p1_250.P[i];
                    p1_260.PL[i] = p1_260.P[i];
                    p1_260.PR[i] = p1_260.P[i];

                    p1_270.PL[i] = p1_270.P[i];
                    p1_270.PR[i] = p1_270.P[i];
                    p1_280.PL[i] = p1_280.P[i];
                    p1_280.PR[i] = p1_280.P[i];

                    p1_290.PL[i] = p1_290.P[i];
                    p1_290.PR[i] = p1_290.P[i];
                    p1_300.PL[i] = p1_300.P[i];
                    p1_300.PR[i] = p1_300.P[i];

                    p1_310.PL[i] = p1_310.P[i];
                    p1_310.PR[i] = p1_310.P[i];
                    p1_320.PL[i] = p1_320.P[i];
                    p1_320.PR[i] = p1_320.P[i];

                    p1_330.PL[i] = p1_330.P[i];
                    p1_330.PR[i] = p1_330.P[i];
                    p1_340.PL[i] = p1_340.P[i];
                    p1_340.PR[i] = p1_340.P[i];

                    p1_350.PL[i] = p1_350.P[i];
                    p1_350.PR[i] = p1_350.P[i];
                }
                else
                {
                    // After the split, each copy moves by subtracting a direction entry, so it
                    // travels the opposite way. The copies use the indices beside their bullet's
                    // own: p1_10 (index 10) sends PL back along index 5 and PR along index 15, and
                    // p1_0's PL uses 71 * LRPrm = 355 to wrap below 0. Both copies draw purple.
                    Draw_Sub_Reduce_Type2(ref p1_0.PL[i], p1_0.IsStorm_PL[i], 71 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_0.PR[i], p1_0.IsStorm_PR[i], 1 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_10.PL[i], p1_10.IsStorm_PL[i], 1 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_10.PR[i], p1_10.IsStorm_PR[i], 3 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_20.PL[i], p1_20.IsStorm_PL[i], 3 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_20.PR[i], p1_20.IsStorm_PR[i], 5 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_30.PL[i], p1_30.IsStorm_PL[i], 5 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_30.PR[i], p1_30.IsStorm_PR[i], 7 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_40.PL[i], p1_40.IsStorm_PL[i], 7 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_40.PR[i], p1_40.IsStorm_PR[i], 9 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_50.PL[i], p1_50.IsStorm_PL[i], 9 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_50.PR[i], p1_50.IsStorm_PR[i], 11 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_60.PL[i], p1_60.IsStorm_PL[i], 11 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_60.PR[i], p1_60.IsStorm_PR[i], 13 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_70.PL[i], p1_70.IsStorm_PL[i], 13 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_70.PR[i], p1_70.IsStorm_PR[i], 15 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_80.PL[i], p1_80.IsStorm_PL[i], 15 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_80.PR[i], p1_80.IsStorm_PR[i], 17 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_90.PL[i], p1_90.IsStorm_PL[i], 17 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_90.PR[i], p1_90.IsStorm_PR[i], 19 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_100.PL[i], p1_100.IsStorm_PL[i], 19 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_100.PR[i], p1_100.IsStorm_PR[i], 21 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_110.PL[i], p1_110.IsStorm_PL[i], 21 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_110.PR[i], p1_110.IsStorm_PR[i], 23 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_120.PL[i], p1_120.IsStorm_PL[i], 23 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_120.PR[i], p1_120.IsStorm_PR[i], 25 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_130.PL[i], p1_130.IsStorm_PL[i], 25 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_130.PR[i], p1_130.IsStorm_PR[i], 27 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_140.PL[i], p1_140.IsStorm_PL[i], 27 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_140.PR[i], p1_140.IsStorm_PR[i], 29 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_150.PL[i], p1_150.IsStorm_PL[i], 29 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_150.PR[i], p1_150.IsStorm_PR[i], 31 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_160.PL[i], p1_160.IsStorm_PL[i], 31 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_160.PR[i], p1_160.IsStorm_PR[i], 33 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_170.PL[i], p1_170.IsStorm_PL[i], 33 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_170.PR[i], p1_170.IsStorm_PR[i], 35 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_180.PL[i], p1_180.IsStorm_PL[i], 35 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_180.PR[i], p1_180.IsStorm_PR[i], 37 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_190.PL[i], p1_190.IsStorm_PL[i], 37 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_190.PR[i], p1_190.IsStorm_PR[i], 39 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_200.PL[i], p1_200.IsStorm_PL[i], 39 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_200.PR[i], p1_200.IsStorm_PR[i], 41 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_210.PL[i], p1_210.IsStorm_PL[i], 41 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_210.PR[i], p1_210.IsStorm_PR[i], 43 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_220.PL[i], p1_220.IsStorm_PL[i], 43 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_220.PR[i], p1_220.IsStorm_PR[i], 45 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_230.PL[i], p1_230.IsStorm_PL[i], 45 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_230.PR[i], p1_230.IsStorm_PR[i], 47 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_240.PL[i], p1_240.IsStorm_PL[i], 47 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_240.PR[i], p1_240.IsStorm_PR[i], 49 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_250.PL[i], p1_250.IsStorm_PL[i], 49 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_250.PR[i], p1_250.IsStorm_PR[i], 51 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_260.PL[i], p1_260.IsStorm_PL[i], 51 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_260.PR[i], p1_260.IsStorm_PR[i], 53 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_270.PL[i], p1_270.IsStorm_PL[i], 53 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_270.PR[i], p1_270.IsStorm_PR[i], 55 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_280.PL[i], p1_280.IsStorm_PL[i], 55 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_280.PR[i], p1_280.IsStorm_PR[i], 57 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_290.PL[i], p1_290.IsStorm_PL[i], 57 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_290.PR[i], p1_290.IsStorm_PR[i], 59 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_300.PL[i], p1_300.IsStorm_PL[i], 59 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_300.PR[i], p1_300.IsStorm_PR[i], 61 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_310.PL[i], p1_310.IsStorm_PL[i], 61 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_310.PR[i], p1_310.IsStorm_PR[i], 63 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_320.PL[i], p1_320.IsStorm_PL[i], 63 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_320.PR[i], p1_320.IsStorm_PR[i], 65 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_330.PL[i], p1_330.IsStorm_PL[i], 65 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_330.PR[i], p1_330.IsStorm_PR[i], 67 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_340.PL[i], p1_340.IsStorm_PL[i], 67 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_340.PR[i], p1_340.IsStorm_PR[i], 69 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p1_350.PL[i], p1_350.IsStorm_PL[i], 69 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p1_350.PR[i], p1_350.IsStorm_PR[i], 71 * LRPrm);
                }

            }

            // Outward bullets move on every call once the wave is active: before and after the
            // split, and also while _isHp0 is true. This runs after the split block, so the copies
            // start where P stood before this call's move. Example: p1_90 reads index 18 * 5 = 90.
            Draw_Sub_Add(ref p1_0.P[i], p1_0.IsStorm_P[i], 0 * LRPrm);

            Draw_Sub_Add(ref p1_10.P[i], p1_10.IsStorm_P[i], 2 * LRPrm);
            Draw_Sub_Add(ref p1_20.P[i], p1_20.IsStorm_P[i], 4 * LRPrm);
            Draw_Sub_Add(ref p1_30.P[i], p1_30.IsStorm_P[i], 6 * LRPrm);
            Draw_Sub_Add(ref p1_40.P[i], p1_40.IsStorm_P[i], 8 * LRPrm);
            Draw_Sub_Add(ref p1_50.P[i], p1_50.IsStorm_P[i], 10 * LRPrm);
            Draw_Sub_Add(ref p1_60.P[i], p1_60.IsStorm_P[i], 12 * LRPrm);
            Draw_Sub_Add(ref p1_70.P[i], p1_70.IsStorm_P[i], 14 * LRPrm);
            Draw_Sub_Add(ref p1_80.P[i], p1_80.IsStorm_P[i], 16 * LRPrm);
            Draw_Sub_Add(ref p1_90.P[i], p1_90.IsStorm_P[i], 18 * LRPrm);
            Draw_Sub_Add(ref p1_100.P[i], p1_100.IsStorm_P[i], 20 * LRPrm);
            Draw_Sub_Add(ref p1_110.P[i], p1_110.IsStorm_P[i], 22 * LRPrm);
            Draw_Sub_Add(ref p1_120.P[i], p1_120.IsStorm_P[i], 24 * LRPrm);
            Draw_Sub_Add(ref p1_130.P[i], p1_130.IsStorm_P[i], 26 * LRPrm);
            Draw_Sub_Add(ref p1_140.P[i], p1_140.IsStorm_P[i], 28 * LRPrm);
            Draw_Sub_Add(ref p1_150.P[i], p1_150.IsStorm_P[i], 30 * LRPrm);
            Draw_Sub_Add(ref p1_160.P[i], p1_160.IsStorm_P[i], 32 * LRPrm);
            Draw_Sub_Add(ref p1_170.P[i], p1_170.IsStorm_P[i], 34 * LRPrm);
            Draw_Sub_Add(ref p1_180.P[i], p1_180.IsStorm_P[i], 36 * LRPrm);
            Draw_Sub_Add(ref p1_190.P[i], p1_190.IsStorm_P[i], 38 * LRPrm);
            Draw_Sub_Add(ref p1_200.P[i], p1_200.IsStorm_P[i], 40 * LRPrm);
            Draw_Sub_Add(ref p1_210.P[i], p1_210.IsStorm_P[i], 42 * LRPrm);
            Draw_Sub_Add(ref p1_220.P[i], p1_220.IsStorm_P[i], 44 * LRPrm);
            Draw_Sub_Add(ref p1_230.P[i], p1_230.IsStorm_P[i], 46 * LRPrm);
            Draw_Sub_Add(ref p1_240.P[i], p1_240.IsStorm_P[i], 48 * LRPrm);
            Draw_Sub_Add(ref p1_250.P[i], p1_250.IsStorm_P[i], 50 * LRPrm);
            Draw_Sub_Add(ref p1_260.P[i], p1_260.IsStorm_P[i], 52 * LRPrm);
            Draw_Sub_Add(ref p1_270.P[i], p1_270.IsStorm_P[i], 54 * LRPrm);
            Draw_Sub_Add(ref p1_280.P[i], p1_280.IsStorm_P[i], 56 * LRPrm);
            Draw_Sub_Add(ref p1_290.P[i], p1_290.IsStorm_P[i], 58 * LRPrm);
            Draw_Sub_Add(ref p1_300.P[i], p1_300.IsStorm_P[i], 60 * LRPrm);
            Draw_Sub_Add(ref p1_310.P[i], p1_310.IsStorm_P[i], 62 * LRPrm);
            Draw_Sub_Add(ref p1_320.P[i], p1_320.IsStorm_P[i], 64 * LRPrm);
            Draw_Sub_Add(ref p1_330.P[i], p1_330.IsStorm_P[i], 66 * LRPrm);
            Draw_Sub_Add(ref p1_340.P[i], p1_340.IsStorm_P[i], 68 * LRPrm);
            Draw_Sub_Add(ref p1_350.P[i], p1_350.IsStorm_P[i], 70 * LRPrm);
        }

        /// <summary>
        /// Same flow as Draw_偶数 but for the p2 set. p2_5 decides both seeding and the second step,
        /// and IsSttStep2_P2 holds the flags.
        /// </summary>
        public void Draw_奇数(int i, Vector2 _enyPos, bool _isHp0)
        {
            #region Init
            // p2_5 is the marker module for the whole p2 set at slot i. All 36 bullets of this
            // wave are seeded together at the enemy position.
            if (p2_5.P[i].X == 9999)
            {
                p2_5.P[i] = _enyPos;
                p2_15.P[i] = _enyPos;
                p2_25.P[i] = _enyPos;
                p2_35.P[i] = _enyPos;
                p2_45.P[i] = _enyPos;
                p2_55.P[i] = _enyPos;
                p2_65.P[i] = _enyPos;
                p2_75.P[i] = _enyPos;
                p2_85.P[i] = _enyPos;
                p2_95.P[i] = _enyPos;
                p2_105.P[i] = _enyPos;
                p2_115.P[i] = _enyPos;
                p2_125.P[i] = _enyPos;
                p2_135.P[i] = _enyPos;
                p2_145.P[i] = _enyPos;
                p2_155.P[i] = _enyPos;
                p2_165.P[i] = _enyPos;
                p2_175.P[i] = _enyPos;
                p2_185.P[i] = _enyPos;
                p2_195.P[i] = _enyPos;
                p2_205.P[i] = _enyPos;
                p2_215.P[i] = _enyPos;
                p2_225.P[i] = _enyPos;
                p2_235.P[i] = _enyPos;
                p2_245.P[i] = _enyPos;
                p2_255.P[i] = _enyPos;
                p2_265.P[i] = _enyPos;
                p2_275.P[i] = _enyPos;
                p2_285.P[i] = _enyPos;
                p2_295.P[i] = _enyPos;
                p2_305.P[i] = _enyPos;
                p2_315.P[i] = _enyPos;
                p2_325.P[i] = _enyPos;
                p2_335.P[i] = _enyPos;
                p2_345.P[i] = _enyPos;
                p2_355.P[i] = _enyPos;
            }
            #endregion

            #region >全陣磊P, PL, PR
            // As in Draw_偶数, the per-module clocks for this slot pause while _isHp0 is true, and
            // only p2_5's clock is read afterwards.
            if (!_isHp0)
            {
                p2_5.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_15.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_25.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_35.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_45.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_55.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_65.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_75.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_85.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_95.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_105.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_115.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_125.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_135.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_145.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_155.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_165.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_175.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_185.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_195.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_205.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_215.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_225.fTimes[i] += Cfg.ItvPlus / Res.W *10;
                p2_235.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_245.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_255.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_265.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_275.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_285.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_295.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_305.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_315.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_325.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_335.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_345.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
                p2_355.fTimes[i] += Cfg.ItvPlus / Res.W * 10;
            }
            #endregion

            // Only p2_5's clock is compared with fTimess_Lmt. The flag turns true on one call and
            // the copies are placed on the next.
            if (!IsSttStep2_P2[i])
            {
                if (p2_5.fTimes[i] > fTimess_Lmt)
                {
                    IsSttStep2_P2[i] = true;
                }
            }
            else
            {
                // Split: each p2 bullet's PL and PR take its current P, and they start moving on
                // the following call.
                if (p2_5.PL[i].X == 9999)
                {
                    p2_5.PL[i] = p2_5.P[i];
                    p2_5.PR[i] = p2_5.P[i];

                    p2_15.PL[i] = p2_15.P[i];
                    p2_15.PR[i] = p2_15.P[i];
                    p2_25.PL[i] = p2_25.P[i];
                    p2_25.PR[i] = p2_25.P[i];
                    p2_35.PL[i] = p2_35.P[i];
                    p2_35.PR[i] = p2_35.P[i];
                    p2_45.PL[i] = p2_45.P[i];
                    p2_45.PR[i] = p2_45.P[i];
                    p2_55.PL[i] = p2_55.P[i];
                    p2_55.PR[i] = p2_55.P[i];

                    p2_65.PL[i] = p2_65.P[i];
                    p2_65.PR[i] = p2_65.P[i];
                    p2_75.PL[i] = p2_75.P[i];
                    p2_75.PR[i] = p2_75.P[i];
                    p2_85.PL[i] = p2_85.P[i];
                    p2_85.PR[i] = p2_85.P[i];
                    p2_95.PL[i] = p2_95.P[i];
                    p2_95.PR[i] = p2_95.P[i];
                    p2_105.PL[i] = p2_105.P[i];
                    p2_105.PR[i] = p2_105.P[i];
                    p2_115.PL[i] = p2_115.P[i];
                    p2_115.PR[i] = p2_115.P[i];
                    p2_125.PL[i] = p2_125.P[i];
                    p2_125.PR[i] = p2_125.P[i];
                    p2_135.PL[i] = p2_135.P[i];
                    p2_135.PR[i] = p2_135.P[i];
                    p2_145.PL[i] = p2_145.P[i];
                    p2_145.PR[i] = p2_145.P[i];
                    p2_155.PL[i] = p2_155.P[i];
                    p2_155.PR[i] = p2_155.P[i];
                    p2_165.PL[i] = p2_165.P[i];
                    p2_165.PR[i] = p2_165.P[i];
                    p2_175.PL[i] = p2_175.P[i];
                    p2_175.PR[i] = p2_175.P[i];
                    p2_185.PL[i] = p2_185.P[i];
                    p2_185.PR[i] = p2_185.P[i];
                    p2_195.PL[i] = p2_195.P[i];
                    p2_195.PR[i] = p2_195.P[i];
                    p2_205.PL[i] = p2_205.P[i];
                    p2_205.PR[i] = p2_205.P[i];
                    p2_215.PL[i] = p2_215.P[i];
                    p2_215.PR[i] = p2_215.P[i];
                    p2_225.PL[i] = p2_225.P[i];
                    p2_225.PR[i] = p2_225.P[i];
                    p2_235.PL[i] = p2_235.P[i];
                    p2_235.PR[i] = p2_235.P[i];
                    p2_245.PL[i] = p2_245.P[i];
                    p2_245.PR[i] = p2_245.P[i];
                    p2_255.PL[i] = p2_255.P[i];
                    p2_255.PR[i] = p2_255.P[i];
                    p2_265.PL[i] = p2_265.P[i];
                    p2_265.PR[i] = p2_265.P[i];
                    p2_275.PL[i] = p2_275.P[i];
                    p2_275.PR[i] = p2_275.P[i];
                    p2_285.PL[i] = p2_285.P[i];
                    p2_285.PR[i] = p2_285.P[i];
                    p2_295.PL[i] = p2_295.P[i];
                    p2_295.PR[i] = p2_295.P[i];
                    p2_305.PL[i] = p2_305.P[i];
                    p2_305.PR[i] = p2_305.P[i];
                    p2_315.PL[i] = p2_315.P[i];
                    p2_315.PR[i] = p2_315.P[i];
                    p2_325.PL[i] = p2_325.P[i];
                    p2_325.PR[i] = p2_325.P[i];
                    p2_335.PL[i] = p2_335.P[i];
                    p2_335.PR[i] = p2_335.P[i];
                    p2_345.PL[i] = p2_345.P[i];
                    p2_345.PR[i] = p2_345.P[i];
                    p2_355.PL[i] = p2_355.P[i];
                    p2_355.PR[i] = p2_355.P[i];
                }
                else
                {
                    // Copies subtract the entries beside their bullet's own direction: p2_5 (index
                    // 5) uses 0 and 10, p2_15 uses 10 and 20, and so on up the ring.
                    Draw_Sub_Reduce_Type2(ref p2_5.PL[i], p2_5.IsStorm_PL[i], 0 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_5.PR[i], p2_5.IsStorm_PR[i], 2 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p2_15.PL[i], p2_15.IsStorm_PL[i], 2 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_15.PR[i], p2_15.IsStorm_PR[i], 4 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_25.PL[i], p2_25.IsStorm_PL[i], 4 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_25.PR[i], p2_25.IsStorm_PR[i], 6 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_35.PL[i], p2_35.IsStorm_PL[i], 6 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_35.PR[i], p2_35.IsStorm_PR[i], 8 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_45.PL[i], p2_45.IsStorm_PL[i], 8 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_45.PR[i], p2_45.IsStorm_PR[i],10 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_55.PL[i], p2_55.IsStorm_PL[i], 10 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_55.PR[i], p2_55.IsStorm_PR[i], 12 * LRPrm);

                    Draw_Sub_Reduce_Type2(ref p2_65.PL[i], p2_65.IsStorm_PL[i], 12 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_65.PR[i], p2_65.IsStorm_PR[i], 14 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_75.PL[i], p2_75.IsStorm_PL[i], 14 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_75.PR[i], p2_75.IsStorm_PR[i], 16 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_85.PL[i], p2_85.IsStorm_PL[i], 16 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_85.PR[i], p2_85.IsStorm_PR[i], 18 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_95.PL[i], p2_95.IsStorm_PL[i], 18 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_95.PR[i], p2_95.IsStorm_PR[i],20 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_105.PL[i], p2_105.IsStorm_PL[i], 20 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_105.PR[i], p2_105.IsStorm_PR[i], 22 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_115.PL[i], p2_115.IsStorm_PL[i], 22 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_115.PR[i], p2_115.IsStorm_PR[i], 24 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_125.PL[i], p2_125.IsStorm_PL[i], 24 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_125.PR[i], p2_125.IsStorm_PR[i], 26 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_135.PL[i], p2_135.IsStorm_PL[i], 26 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_135.PR[i], p2_135.IsStorm_PR[i], 28 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_145.PL[i], p2_145.IsStorm_PL[i], 28 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_145.PR[i], p2_145.IsStorm_PR[i],30 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_155.PL[i], p2_155.IsStorm_PL[i], 30 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_155.PR[i], p2_155.IsStorm_PR[i], 32 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_165.PL[i], p2_165.IsStorm_PL[i], 32 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_165.PR[i], p2_165.IsStorm_PR[i], 34 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_175.PL[i], p2_175.IsStorm_PL[i], 34 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_175.PR[i], p2_175.IsStorm_PR[i], 36 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_185.PL[i], p2_185.IsStorm_PL[i], 36 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_185.PR[i], p2_185.IsStorm_PR[i],38 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_195.PL[i], p2_195.IsStorm_PL[i], 38 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_195.PR[i], p2_195.IsStorm_PR[i], 40 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_205.PL[i], p2_205.IsStorm_PL[i], 40 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_205.PR[i], p2_205.IsStorm_PR[i], 42 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_215.PL[i], p2_215.IsStorm_PL[i], 42 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_215.PR[i], p2_215.IsStorm_PR[i], 44 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_225.PL[i], p2_225.IsStorm_PL[i], 44 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_225.PR[i], p2_225.IsStorm_PR[i], 46 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_235.PL[i], p2_235.IsStorm_PL[i], 46 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_235.PR[i], p2_235.IsStorm_PR[i],48 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_245.PL[i], p2_245.IsStorm_PL[i], 48 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_245.PR[i], p2_245.IsStorm_PR[i], 50 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_255.PL[i], p2_255.IsStorm_PL[i], 50 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_255.PR[i], p2_255.IsStorm_PR[i], 52 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_265.PL[i], p2_265.IsStorm_PL[i], 52 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_265.PR[i], p2_265.IsStorm_PR[i], 54 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_275.PL[i], p2_275.IsStorm_PL[i], 54 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_275.PR[i], p2_275.IsStorm_PR[i], 56 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_285.PL[i], p2_285.IsStorm_PL[i], 56 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_285.PR[i], p2_285.IsStorm_PR[i], 58 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_295.PL[i], p2_295.IsStorm_PL[i], 58 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_295.PR[i], p2_295.IsStorm_PR[i],60 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_305.PL[i], p2_305.IsStorm_PL[i], 60 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_305.PR[i], p2_305.IsStorm_PR[i], 62 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_315.PL[i], p2_315.IsStorm_PL[i], 62 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_315.PR[i], p2_315.IsStorm_PR[i], 64 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_325.PL[i], p2_325.IsStorm_PL[i], 64 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_325.PR[i], p2_325.IsStorm_PR[i], 66 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_335.PL[i], p2_335.IsStorm_PL[i], 66 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_335.PR[i], p2_335.IsStorm_PR[i], 68 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_345.PL[i], p2_345.IsStorm_PL[i], 68 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_345.PR[i], p2_345.IsStorm_PR[i],70 * LRPrm);
                    Draw_Sub_Reduce_Type2(ref p2_355.PL[i], p2_355.IsStorm_PL[i], 70 * LRPrm);
                    // p2_355's PR wraps to index 0 rather than 360, which keeps every index in the
                    // 0 to 355 range used throughout.
                    Draw_Sub_Reduce_Type2(ref p2_355.PR[i], p2_355.IsStorm_PR[i], 0 * LRPrm);
                }

            }

            // Outward p2 bullets read odd step numbers times LRPrm. For example, p2_5 uses 1 * 5 =
            // 5 and p2_355 uses 71 * 5 = 355, each halfway between two neighbouring p1 directions.
            Draw_Sub_Add(ref p2_5.P[i], p2_5.IsStorm_P[i], 1 * LRPrm);
            Draw_Sub_Add(ref p2_15.P[i], p2_15.IsStorm_P[i], 3 * LRPrm);

            Draw_Sub_Add(ref p2_25.P[i], p2_25.IsStorm_P[i], 5 * LRPrm);
            Draw_Sub_Add(ref p2_35.P[i], p2_35.IsStorm_P[i], 7 * LRPrm);
            Draw_Sub_Add(ref p2_45.P[i], p2_45.IsStorm_P[i], 9 * LRPrm);
            Draw_Sub_Add(ref p2_55.P[i], p2_55.IsStorm_P[i], 11 * LRPrm);
            Draw_Sub_Add(ref p2_65.P[i], p2_65.IsStorm_P[i], 13 * LRPrm);
            Draw_Sub_Add(ref p2_75.P[i], p2_75.IsStorm_P[i], 15 * LRPrm);
            Draw_Sub_Add(ref p2_85.P[i], p2_85.IsStorm_P[i], 17 * LRPrm);
            Draw_Sub_Add(ref p2_95.P[i], p2_95.IsStorm_P[i], 19 * LRPrm);
            Draw_Sub_Add(ref p2_105.P[i], p2_105.IsStorm_P[i], 21 * LRPrm);
            Draw_Sub_Add(ref p2_115.P[i], p2_115.IsStorm_P[i], 23 * LRPrm);
            Draw_Sub_Add(ref p2_125.P[i], p2_125.IsStorm_P[i], 25 * LRPrm);
            Draw_Sub_Add(ref p2_135.P[i], p2_135.IsStorm_P[i], 27 * LRPrm);
            Draw_Sub_Add(ref p2_145.P[i], p2_145.IsStorm_P[i], 29 * LRPrm);
            Draw_Sub_Add(ref p2_155.P[i], p2_155.IsStorm_P[i], 31 * LRPrm);
            Draw_Sub_Add(ref p2_165.P[i], p2_165.IsStorm_P[i], 33 * LRPrm);
            Draw_Sub_Add(ref p2_175.P[i], p2_175.IsStorm_P[i], 35 * LRPrm);
            Draw_Sub_Add(ref p2_185.P[i], p2_185.IsStorm_P[i], 37 * LRPrm);
            Draw_Sub_Add(ref p2_195.P[i], p2_195.IsStorm_P[i], 39 * LRPrm);
            Draw_Sub_Add(ref p2_205.P[i], p2_205.IsStorm_P[i], 41 * LRPrm);
            Draw_Sub_Add(ref p2_215.P[i], p2_215.IsStorm_P[i], 43 * LRPrm);
            Draw_Sub_Add(ref p2_225.P[i], p2_225.IsStorm_P[i], 45 * LRPrm);
            Draw_Sub_Add(ref p2_235.P[i], p2_235.IsStorm_P[i], 47 * LRPrm);
            Draw_Sub_Add(ref p2_245.P[i], p2_245.IsStorm_P[i], 49 * LRPrm);
            Draw_Sub_Add(ref p2_255.P[i], p2_255.IsStorm_P[i], 51 * LRPrm);
            Draw_Sub_Add(ref p2_265.P[i], p2_265.IsStorm_P[i], 53 * LRPrm);
            Draw_Sub_Add(ref p2_275.P[i], p2_275.IsStorm_P[i], 55 * LRPrm);
            Draw_Sub_Add(ref p2_285.P[i], p2_285.IsStorm_P[i], 57 * LRPrm);
            Draw_Sub_Add(ref p2_295.P[i], p2_295.IsStorm_P[i], 59 * LRPrm);
            Draw_Sub_Add(ref p2_305.P[i], p2_305.IsStorm_P[i], 61 * LRPrm);
            Draw_Sub_Add(ref p2_315.P[i], p2_315.IsStorm_P[i], 63 * LRPrm);
            Draw_Sub_Add(ref p2_325.P[i], p2_325.IsStorm_P[i], 65 * LRPrm);
            Draw_Sub_Add(ref p2_335.P[i], p2_335.IsStorm_P[i], 67 * LRPrm);
            Draw_Sub_Add(ref p2_345.P[i], p2_345.IsStorm_P[i], 69 * LRPrm);
            Draw_Sub_Add(ref p2_355.P[i], p2_355.IsStorm_P[i], 71 * LRPrm);
        }
        #endregion
        #region >煶
        /// <summary>
        /// Moves one bullet forward along direction-table entry _ro, draws it red, then passes the
        /// new position to Game1.coll._04x04_ForBraver. _pos is passed by ref, so the move is
        /// written back into the caller's Module array element.
        /// </summary>
        private void Draw_Sub_Add(ref Vector2 _pos, bool _IsStorm, int _ro)
        {
            // A true flag skips the move, the draw and the _04x04_ForBraver call together, so the
            // bullet stays where it is and is not shown.
            if (!_IsStorm)
            {
                #region
                // Displacement per call is the table entry times Cfg.ItvPlus times spd. X and Y
                // read separate tables at the same index, so _ro must be a valid index into both.
                _pos.X += Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                _pos.Y += Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                // Draws through Game1.Ctt.c.drawpicModel into Game1.sbBltA at the position just
                // updated.
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigRed, 0);

                // Runs after the move, so it receives the same position the bullet was just drawn
                // at.
                Game1.coll._04x04_ForBraver(_pos);
                #endregion
            }
        }

        /// <summary>
        /// Same move as Draw_Sub_Add, forward along entry _ro, but draws Pic_BltBigPurple instead
        /// of the red picture.
        /// </summary>
        private void Draw_Sub_Add_Type2(ref Vector2 _pos, bool _IsStorm, int _ro)
        {
            if (!_IsStorm)
            {
                #region
                _pos.X += Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                _pos.Y += Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigPurple, 0);

                Game1.coll._04x04_ForBraver(_pos);
                #endregion
            }
        }

        /// <summary>
        /// Moves a bullet backward by subtracting the direction entry at _ro and draws it red. The
        /// same IsStorm rule and _04x04_ForBraver call apply.
        /// </summary>
        private void Draw_Sub_Reduce(ref Vector2 _pos, bool _IsStorm, int _ro)
        {
            if (!_IsStorm)
            {
                #region
                _pos.X -= Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                _pos.Y -= Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigRed, 0);

                Game1.coll._04x04_ForBraver(_pos);
                #endregion
            }
        }

        /// <summary>
        /// Backward move used for the PL and PR copies. Subtracting the entry at _ro sends the copy
        /// opposite to that direction; it is then drawn purple and its position is passed to
        /// Game1.coll._04x04_ForBraver.
        /// </summary>
        private void Draw_Sub_Reduce_Type2(ref Vector2 _pos, bool _IsStorm, int _ro)
        {
            if (!_IsStorm)
            {
                #region
                // Subtraction, unlike in the Add helpers, reverses the direction. A copy using
                // index 5 therefore travels opposite to an outward bullet that uses index 5.
                _pos.X -= Cir.c0360.x[_ro] * Cfg.ItvPlus * spd;
                _pos.Y -= Cir.c0360.y[_ro] * Cfg.ItvPlus * spd;
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, _pos, Game1.Ctt.cShot.Pic_BltBigPurple, 0);

                Game1.coll._04x04_ForBraver(_pos);
                #endregion
            }
        }
        #endregion

        #endregion
        //***


    }
}
