/*
 * Shared logic for groups of enemy bullets. BltBase decides when a group is finished: either it
 * has left the area that ChkLastOutScreen checks, or a countdown that starts after HP reaches zero
 * has run out. BltBase also turns bullets caught in a storm or bomb radius into gems and appends
 * their positions to a list the caller passes in. BltBase_Storm copies the positions in StormPos
 * into arrays, draws each gem, pulls gems toward Game1.Braver once the player is close, lets the
 * others fall, and reports IsOver when every gem is collected or gone. CtrlBase gives wave
 * controllers one shared OTT gate and checks that tell when each path type is ready, and ENBase
 * measures elapsed time against NextLmt. A position with X == 9999 is treated as "no position"
 * throughout.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using AldeRen;
using RalriNix._00_Hlp.BreakCtrl_Eny;

namespace RalriNix._06_Eny {
    // 【公用】
    public class BltBase {
        /// <summary>
        /// Set by IsLastChk from the screen test, or by Hp0Event_1 when a countdown ends; BaseInit
        /// clears it.
        /// </summary>
        public bool IsOver;
        /// <summary>
        /// Latches true the first time IsLastSend_Ott.Update returns true inside IsLastChk; only
        /// BaseInit clears it again.
        /// </summary>
        public bool IsLastSend;
        public AldeRen.OTT IsLastSend_Ott = new AldeRen.OTT(0.1f);
        /// <summary>
        /// X == 9999 marks "no position"; BaseInit resets only X and leaves Y as it was.
        /// </summary>
        public Vector2 V2Temp = new Vector2(9999, 9999);

        public EnyBltFAEffect breakFA = new EnyBltFAEffect();

        /// <summary>
        /// Scratch per-axis distances shared by every StmColl overload; they hold only the last
        /// pair computed.
        /// </summary>
        protected float distX;
        protected float distY;

        public BltBase_Storm storm = new BltBase_Storm();
        /// <summary>
        /// Public static, so changing either limit affects every BltBase-derived group. With these
        /// defaults the 3.5 storm limit is reached before the 4.0 bullet limit, so Hp0Event_1 sets
        /// IsOver when the storm counter gets there.
        /// </summary>
        public static float IsHp0_BltDeadCount_Lmt = 4.0f;
        public static float IsHp0_StormDeadCount_Lmt = 3.5f;
        protected float isHp0_BltDeadCount = 0;
        protected float isHp0_StormDeadCount = 0;
        public int EnyScore;

        /// <summary>
        /// 初始化 [公用]
        /// </summary>
        protected void BaseInit() {
            V2Temp.X = 9999;
            IsOver = false;
            IsLastSend = false;

            // The break effect, the storm and the timer are reset here too, so a reused object
            // starts a new group with none of them carrying over.
            breakFA.Init();

            storm.Init();
            isHp0_BltDeadCount = 0;
            isHp0_StormDeadCount = 0;
            IsLastSend_Ott.Init();
        }

        /// <summary>
        /// 检查最终位置 [公用]
        /// </summary>
        protected void IsLastChk(Vector2 _p) {
            // A sentinel position leaves both IsOver and IsLastSend unchanged.
            if (_p.X == 9999) return;

            // Reassigned on every call, so IsOver can return to false if the position comes back
            // inside the range Chk500 tests.
            IsOver = ChkLastOutScreen.Chk500(_p);

            // 不重复标记 IsLastSend
            if (!IsLastSend)
                if (_p.X != 9999) IsLastSend = IsLastSend_Ott.Update(Cfg.ItvPlus);
        }

        /// <summary>
        /// 子弹：HP0 - 转宝石
        /// </summary>
        protected void StmColl_Hp0(Vector2 _pC, float _d, Vector2[] _ps, ref List<Vector2> _p, ref bool[] _s) {
            // For each slot that holds a real position, the per-axis distances to the storm centre
            // _pC are passed to IsOutScr.IsInStorm with radius _d. Each hit appends the position
            // to _p, sets the matching _s flag and adds one gem. _s must be at least as long as
            // _ps. Slots already flagged are tested again here, while the StmColl_Bomb overloads
            // skip them.
            if (_ps == null) return;

            for (int i = 0; i < _ps.Length; i++)
                if (_ps[i].X != 9999)
                {
                    distX = MathHelper.Distance(_ps[i].X, _pC.X);
                    distY = MathHelper.Distance(_ps[i].Y, _pC.Y);

                    if (IsOutScr.IsInStorm(distX, distY, _d)) {
                        _p.Add(_ps[i]);
                        _s[i] = true;
                        Game1.score.AddGem(1);
                    }
                }
        }
        /// <summary>
        /// The same test over a 2-D array; _s needs matching dimensions.
        /// </summary>
        protected void StmColl_Hp0(Vector2 _pC, float _d, Vector2[,] _ps, ref List<Vector2> _p, ref bool[,] _s) {
            if (_ps == null) return;

            for (int i = 0; i < _ps.GetLength(0); i++)
                for (int i1 = 0; i1 < _ps.GetLength(1); i1++)
                    if (_ps[i, i1].X != 9999) {
                        distX = MathHelper.Distance(_ps[i, i1].X, _pC.X);
                        distY = MathHelper.Distance(_ps[i, i1].Y, _pC.Y);

                        if (IsOutScr.IsInStorm(distX, distY, _d)) {
                            _p.Add(_ps[i, i1]);
                            _s[i, i1] = true;
                            Game1.score.AddGem(1);
                        }
                    }
        }
        /// <summary>
        /// The same test over a 3-D array, with the last dimension innermost; _s needs matching
        /// dimensions.
        /// </summary>
        protected void StmColl_Hp0(Vector2 _pC, float _d, Vector2[,,] _ps, ref List<Vector2> _p, ref bool[,,] _s) {
            if (_ps == null) return;

            for (int i = 0; i < _ps.GetLength(0); i++)
                for (int i1 = 0; i1 < _ps.GetLength(1); i1++)
                    for (int i2 = 0; i2 < _ps.GetLength(2); i2++)
                        if (_ps[i, i1, i2].X != 9999) {
                            distX = MathHelper.Distance(_ps[i, i1, i2].X, _pC.X);
                            distY = MathHelper.Distance(_ps[i, i1, i2].Y, _pC.Y);

                            if (IsOutScr.IsInStorm(distX, distY, _d)) {
                                _p.Add(_ps[i, i1, i2]);
                                _s[i, i1, i2] = true;
                                Game1.score.AddGem(1);
                            }
                        }
        }

        /// <summary>
        /// 子弹：BOMB - 转宝石
        /// </summary>
        protected void StmColl_Bomb(float _d, Vector2[] _ps, ref List<Vector2> _p, ref bool[] _s) {
            // Like StmColl_Hp0, but centred on Game1.Braver.PReal, and it skips bullets whose _s
            // flag is already set. Repeated calls with the same _s therefore add at most one gem
            // per bullet.
            if (_ps == null) return;

            for (int i = 0; i < _ps.Length; i++)
                if (_ps[i].X != 9999) if (!_s[i]) {
                        distX = MathHelper.Distance(_ps[i].X, Game1.Braver.PReal.X);
                        distY = MathHelper.Distance(_ps[i].Y, Game1.Braver.PReal.Y);

                        if (IsOutScr.IsInStorm(distX, distY, _d)) {
                            _p.Add(_ps[i]);
                            _s[i] = true;
                            Game1.score.AddGem(1);
                        }
                    }
        }
        /// <summary>
        /// The 2-D form of the bomb test; flagged entries are skipped.
        /// </summary>
        protected void StmColl_Bomb(float _d, Vector2[,] _ps, ref List<Vector2> _p, ref bool[,] _s) {
            if (_ps == null) return;

            for (int i = 0; i < _ps.GetLength(0); i++)
                for (int i1 = 0; i1 < _ps.GetLength(1); i1++)
                    if (_ps[i, i1].X != 9999) if (!_s[i, i1]) {
                            distX = MathHelper.Distance(_ps[i, i1].X, Game1.Braver.PReal.X);
                            distY = MathHelper.Distance(_ps[i, i1].Y, Game1.Braver.PReal.Y);

                            if (IsOutScr.IsInStorm(distX, distY, _d)) {
                                _p.Add(_ps[i, i1]);
                                _s[i, i1] = true;
                                Game1.score.AddGem(1);
                            }
                        }
        }
        /// <summary>
        /// The 3-D form of the bomb test; flagged entries are skipped.
        /// </summary>
        protected void StmColl_Bomb(float _d, Vector2[,,] _ps, ref List<Vector2> _p, ref bool[,,] _s) {
            if (_ps == null) return;

            for (int i = 0; i < _ps.GetLength(0); i++)
                for (int i1 = 0; i1 < _ps.GetLength(1); i1++)
                    for (int i2 = 0; i2 < _ps.GetLength(2); i2++)
                        if (_ps[i, i1, i2].X != 9999) if (!_s[i, i1, i2]) {
                                distX = MathHelper.Distance(_ps[i, i1, i2].X, Game1.Braver.PReal.X);
                                distY = MathHelper.Distance(_ps[i, i1, i2].Y, Game1.Braver.PReal.Y);

                                if (IsOutScr.IsInStorm(distX, distY, _d)) {
                                    _p.Add(_ps[i, i1, i2]);
                                    _s[i, i1, i2] = true;
                                    Game1.score.AddGem(1);
                                }
                            }
        }

        /// <summary>
        /// 敌人死亡倒计时 [公用]
        /// </summary>
        protected void Hp0Event_1() {
            // Each call adds the elapsed time to both counters until each reaches its limit, and
            // IsOver is set as soon as either has. Example with the default limits and TElps = 0.5
            // per call: the storm counter hits 3.5 on the 7th call, so IsOver becomes true there,
            // one call before the bullet counter would reach 4.0.
            if (isHp0_BltDeadCount < BltBase.IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
            if (isHp0_StormDeadCount < BltBase.IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;

            if (isHp0_BltDeadCount >= BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
    }

    /// <summary>
    /// Base for wave controllers. It holds the break type, the path type a wave uses, and one OTT
    /// whose Update gates every IsT check.
    /// </summary>
    public class CtrlBase {
        // 所有基类都会有的属性
        public AldeRen.EBrkType brkType;
        public EPathType ePathType = EPathType.Null;

        // 公用计时器
        public OTT ottDelay = new OTT(0.1f);

        public void BaseInit() {
            ottDelay.Init();
        }

        // 公用
        public bool BaseDraw() {
            // Advances ottDelay by Cfg.ItvPlus on every call, so each IsT call also advances it,
            // whatever else it tests.
            return ottDelay.Update(Cfg.ItvPlus);
        }

        // 检查 ePathType 类型
        public void chkPathType(PathSys.Path_Type1 _1, PathSys.Path_Type2 _2, PathSys.Path_Type3 _3, PathSys.Path_Type4 _4) {
            // Runs only while ePathType still has the enum's zero value, so the first call that
            // finds a non-null path fixes the type. Priority is T1, T2, T3, then T4; if all four
            // are null nothing changes and a later call may still set it.
            if (ePathType != 0) return;

            if (_1 != null) ePathType = EPathType.T1;
            else if (_2 != null) ePathType = EPathType.T2;
            else if (_3 != null) ePathType = EPathType.T3;
            else if (_4 != null) ePathType = EPathType.T4;
        }
        /// <summary>
        /// True only when the ottDelay gate passes and the path's first IsReach entry is true; an
        /// empty IsReach list gives false.
        /// </summary>
        public bool IsT1(PathSys.Path_Type1 _t) {
            if (BaseDraw())
                if (_t.IsReach.Count > 0)
                    if (_t.IsReach[0])
                        return true;

            return false;
        }
        /// <summary>
        /// True when the gate passes and _isFirstRun is false; IsT3 follows the same rule.
        /// </summary>
        public bool IsT2(PathSys.Path_Type2 _t, bool _isFirstRun) {
            if (BaseDraw())
                if (!_isFirstRun)
                    return true;
            return false;
        }
        public bool IsT3(PathSys.Path_Type3 _t, bool _isFirstRun) {
            if (BaseDraw())
                if (!_isFirstRun)
                    return true;
            return false;
        }
        public bool IsT4(PathSys.Path_Type4 _t) {
            if (BaseDraw()) {
                // Chooses which OTT to advance from the number of Ptp entries: 1 gives Ott[0], 2
                // gives Ott[1], 3 gives Ott[2], and any other count (0, or 4 and up) gives Ott[1].
                // For example, 5 entries advance Ott[1]. Ott must hold the chosen index, and only
                // that one OTT advances.
                switch (_t.Ptp.Count) {
                    case 1: if (_t.Ott[0].Update(Cfg.ItvPlus)) return true; break;
                    case 2: if (_t.Ott[1].Update(Cfg.ItvPlus)) return true; break;
                    case 3: if (_t.Ott[2].Update(Cfg.ItvPlus)) return true; break;
                    default: if (_t.Ott[1].Update(Cfg.ItvPlus)) return true; break;
                }
            }
            return false;
        }
    }

    // 【专用】Storm
    public class BltBase_Storm {
        /// <summary>
        /// Set by Draw_Check once every gem is collected or has fallen; after that Draw does
        /// nothing until Init.
        /// </summary>
        public bool IsOver;

        const float yFallSpdPrm = 160.0f;

        public bool IsLoadPos;
        /// <summary>
        /// Filled from outside. Draw copies it into p on the first call after Init that finds it
        /// non-empty. Entries added after that are not picked up until the next Init.
        /// </summary>
        public List<Vector2> StormPos;
        public List<Vector2> BombPos;
        /// <summary>
        /// Per-gem arrays, all sized to StormPos.Count and indexed together. p holds positions;
        /// isStartPtp latches when a gem enters the large square; isGemGet marks collection;
        /// isGemFallY marks a gem gone off the bottom; roGem picks the drawing rotation.
        /// </summary>
        Vector2[] p;
        /// <summary>
        /// Speed passed to PtpEachTime while a gem homes in on the player.
        /// </summary>
        readonly float spd1 = 1800.0f;
        bool[] isStartPtp;
        bool[] isGemGet;
        bool[] isGemFallY;
        bool isAllFinish;

        int[] roGem;

        // 碰撞判定参数 & 公用临时矩形
        readonly int rectPrmSmall;
        /// <summary>
        /// Half-sizes in pixels, each a Cfg fraction times Res.W and truncated by the int cast;
        /// each square rectangle is twice this wide.
        /// </summary>
        readonly int rectPrmBig;
        Rectangle rectBraverSmall;
        Rectangle rectBraverBig;
        int tempX;
        int tempY;

        // 辐射表现
        bool isRadiation;
        /// <summary>
        /// Accumulates once the gem arrays exist; isRadiation latches when it reaches 0.06.
        /// </summary>
        float isRadiation_Time;
        const float isRadiation_TimeLmt = 0.06f;

        // 获取宝石音效
        float fSoundDelay;
        /// <summary>
        /// Grows only on frames where a gem is collected. A pickup plays the sound once the delay
        /// has reached 0.046 and then resets it to 0, so in a burst of pickups only some of them
        /// sound.
        /// </summary>
        const float fSoundDelayLmt = 0.046f;

        bool isUpdate {
            // Gems move only while this is true. It is always true under DefenseField, and under
            // BulletTime only while the bomb has not begun, so gems freeze during a bullet-time
            // bomb.
            get { return (!Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) || Cfg.eBombType == EBombType.DefenseField; }
        }
        public BltBase_Storm() {
            // 碰撞判定参数 & 公用临时矩形
            rectPrmSmall = (int)(Cfg.暴风消弹_与Braver碰撞距离_small * Res.W);
            // The rectangles start at the origin; Draw_Check moves them to the player every frame,
            // and only their size is fixed here.
            rectBraverSmall = new Rectangle(0, 0, rectPrmSmall * 2, rectPrmSmall * 2);
            rectPrmBig = (int)(Cfg.暴风消弹_与Braver碰撞距离_big * Res.W);
            rectBraverBig = new Rectangle(0, 0, rectPrmBig * 2, rectPrmBig * 2);
        }

        public void Init() {
            fSoundDelay = 0;
            isRadiation = false;
            isRadiation_Time = 0;
            IsOver = false;
            IsLoadPos = false;
            // Fresh lists on each Init, so references kept to the old StormPos or BombPos no
            // longer feed this storm.
            StormPos = new List<Vector2>();
            BombPos = new List<Vector2>();
            // Nulling p makes the next Draw rebuild every gem array from StormPos.
            p = null;
            isStartPtp = null;
            isGemGet = null;
            isGemFallY = null;
            isAllFinish = false;
            roGem = null;
        }
        public void Draw() {
            if (IsOver) return;

            // With an empty StormPos, p stays null and each Draw tries the copy again, so
            // positions added later still start the gems.
            if (p == null) {
                Draw_InitList();
            } else {
                if (!isRadiation) {
                    isRadiation_Time += AldeRen.MovTimeHlp.TElps;
                    if (isRadiation_Time >= isRadiation_TimeLmt) isRadiation = true;
                }

                Draw_Check();
            }
        }

        void Draw_InitList() {
            if (StormPos.Count != 0) {
                isStartPtp = new bool[StormPos.Count];
                isGemGet = new bool[StormPos.Count];
                isGemFallY = new bool[StormPos.Count];

                p = new Vector2[StormPos.Count];
                roGem = new int[StormPos.Count];
                for (int i = 0; i < StormPos.Count; i++) {
                    p[i] = StormPos[i];
                    // Random index into Cir.c0032.ro, used as the gem's drawing rotation.
                    roGem[i] = AldeRen.RanHlp.Int(0, 32);
                }
            }
        }
        void Draw_Check() {
            // Both squares get their top-left corner at the player's rounded position;
            // Draw_Check_Gem offsets the gem point instead of centring the rectangles.
            tempX = Convert.ToInt32(Game1.Braver.PReal.X);
            tempY = Convert.ToInt32(Game1.Braver.PReal.Y);
            rectBraverSmall.X = tempX;
            rectBraverSmall.Y = tempY;
            rectBraverBig.X = tempX;
            rectBraverBig.Y = tempY;

            // The group finishes once every gem has either been collected or fallen off the
            // bottom.
            isAllFinish = true;
            // A gem collected in this pass skips the fall step. A gem that is homing but not yet
            // collected moves toward the player and also falls within the same frame.
            for (int i = 0; i < p.Length; i++) {
                if (!isGemGet[i]) Draw_Check_Gem(i);

                if (!isGemGet[i] && !isGemFallY[i])
                    Draw_Check_IsFallY(i);

                if (!isGemGet[i] && !isGemFallY[i]) isAllFinish = false;
            }

            if (isAllFinish) IsOver = true;
        }
        void Draw_Check_Gem(int _i) {
            tempX = Convert.ToInt32(p[_i].X);
            tempY = Convert.ToInt32(p[_i].Y);
            // Contains(gx + r, gy + r) on a rectangle at (bx, by) of size 2r holds when bx - r <=
            // gx < bx + r, and the same for Y, so the pickup area is a square centred on the
            // player. Example: r = 10 and the player at (100, 100) collect a gem whose X and Y are
            // each from 90 through 109.
            if (rectBraverSmall.Contains(tempX + rectPrmSmall, tempY + rectPrmSmall))
            {
                isGemGet[_i] = true;

                // 获得宝石音效
                if (fSoundDelay < fSoundDelayLmt) {
                    fSoundDelay += AldeRen.MovTimeHlp.TElps;
                } else {
                    // Only gem indices below Cfg.GemSoundMax may play the pickup sound.
                    if (_i < Cfg.GemSoundMax) Game1.SE.PlaySE_GetPoint();
                    fSoundDelay = 0;
                }
            }
            else
            {
                // Outside the small square, a gem starts homing once it enters the large square.
                // It keeps homing afterwards even if the player moves away.
                if (!isStartPtp[_i])
                {
                    if (rectBraverBig.Contains(tempX + rectPrmBig, tempY + rectPrmBig))
                        isStartPtp[_i] = true;
                }
                else
                {
                    if (isUpdate) p[_i] = AldeRen.Ptp.PtpEachTime.Update(p[_i], Game1.Braver.PReal, spd1, MovTimeHlp.TElps);
                }

                // Uncollected gems are drawn every frame; a gem is not drawn on the frame it is
                // collected.
                Game1.Ctt.cGem.DrawGem2(Game1.sbBltA, p[_i], AldeRen.Cir.c0032.ro[roGem[_i]]);
            }
        }
        void Draw_Check_IsFallY(int i) {
            // Falls by TElps times 160 per frame while isUpdate holds, until IsOutScr.Chk30_Y
            // reports it out; from then on it is marked done and is no longer moved.
            if (!IsOutScr.Chk30_Y(p[i].Y))
            {
                if (isUpdate) p[i].Y += AldeRen.MovTimeHlp.TElps * yFallSpdPrm;
            }
            else {
                isGemFallY[i] = true;
            }

        }
    }

    /// <summary>
    /// Per-enemy timing: BaseDraw advances ElpsTime on each call, and TimeChk compares it with
    /// NextLmt.
    /// </summary>
    public class ENBase {
        // 敌人血，名称
        public float hp = 0;
        public string CName;

        // 出现 Next 时间上限值
        public float NextLmt;
        public float ElpsTime = 0;

        // Braver 判断数值
        public const float NextTimeLmt_Sub = 0.35f;

        // Poly Bg End 的实际位置值
        public float xBg;
        public float yBg;
        public float xEd;
        public float yEd;
        #region 多形
        public ENBase() {
        }
        public ENBase(int _enyCount) {
        }
        #endregion 多形

        public void ENBase_不处理IsMiss() {
        }

        /// <summary>
        /// Only ElpsTime is reset; NextLmt and CName keep their values.
        /// </summary>
        public void BaseInit() {
            ElpsTime = 0;
        }

        /// <summary>
        /// [公用]判定 & 显示 CN 名词。（只适用于 Single）
        /// </summary>
        public void BaseDraw(bool _isHp0, Vector2 _p, string _s) {
            // 单出流畅状态下显示名称
            if (!_isHp0
                && _p.X != 9999
                && _p.X != 0
                && Cfg.IsEn_Debug
                ) Game1.Ctt.c.DrawT(Game1.sbBltA, _s, _p, Color.Yellow, 1.0f * Res.V2);

            // Beng TimeElapsed
            ElpsTime += (Cfg.ItvPlus / Res.W);

            ChkIsMiss(_isHp0, _p);
        }

        /// <summary>
        /// The time check.
        /// </summary>
        /// <value><c>true</c> if time check; otherwise, <c>false</c>.</value>
        public bool TimeChk {
            // The test is strictly greater than, so ElpsTime equal to NextLmt is still false.
            // ElpsTime grows by Cfg.ItvPlus / Res.W per BaseDraw call. Example: with ItvPlus 1,
            // Res.W 2 and NextLmt 2, it turns true on the fifth call (2.5).
            get { return ElpsTime > NextLmt; }
        }

        void ChkIsMiss(bool _isHp0, Vector2 _p) {
        }

        void ChkIsMiss_Single(bool _isHp0, Vector2 _p) {
        }

        void ChkIsMiss_Multi(bool _isHp0, Vector2 _p) {
        }
    }
}
