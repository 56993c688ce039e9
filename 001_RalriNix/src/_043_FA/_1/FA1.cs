/*
 * Drives one enemy's frame-by-frame sprite each frame. Each Draw first calls Draw_Sub, which
 * clears the eight hit flags, advances the animation, checks player contact and player bullets,
 * and draws the sprite. Draw then adds up this frame's damage from those flags while HP is above
 * zero. Once HP is at or below zero, Draw runs a one-time death step and then draws the break
 * animation and explosion particles on every later call. The constructor calls Init, and Init can
 * be called again to reuse the object for a new life.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.Ptc._1;

namespace RalriNix._043_FA._1
{
    public class FA1 : FA_Base
    {
        #region 基本资料
        //内容
        StctFrmAnime1 fa;
        /// <summary>
        /// The texture is picked by the animation's current frame, so this list needs an entry for
        /// every frame index fa can reach.
        /// </summary>
        public List<Texture2D> textures;
        /// <summary>
        /// X, Y, W, H, itv and frmCount are kept so Init can rebuild the animation from its first
        /// frame.
        /// </summary>
        int X;
        int Y;
        int W;
        int H;
        float itv;
        int frmCount;
        /// <summary>
        /// Copied from the animation after each update in Draw_Sub, so it is not refreshed on calls
        /// where _isOver skips Draw_Sub.
        /// </summary>
        public int CrtFrame;

        //得分
        public int BaseScore = 0;//道具分数基准

        //效果乱数
        Vector2 pBltPos = Vector2.Zero;//子弹逻辑位置

        //爆炸音效
        bool isPlayBrkSE;
        /// <summary>
        /// Played at most once per Init, and only if Game1.SE.BrkSounds has a free slot at death.
        /// </summary>
        EnyBreakSEHlp_Dynamic breakSE;

        /// <summary>
        /// Explosion particle effect: started on the first dead frame and drawn until it reports
        /// IsOver.
        /// </summary>
        Eny_FAEff_1 ptc = new Eny_FAEff_1();

        /// <summary>
        /// Break animation drawn on every call with HP at or below zero; its IsOver_EnyBreakFlame
        /// is passed outward.
        /// </summary>
        Eny_FAEff_2 enyBreak = new Eny_FAEff_2();

        //M_20_0_粒子_子弹打击
        FACtrlPtcType1 ptcCtrl = new FACtrlPtcType1();
        #endregion
        #region 构造
        //策划模型里面Type1
        public FA1(List<Texture2D> _t, float _itv, int _frmCount, int _X, int _Y, int _W, int _H)
        {
            breakSE = new EnyBreakSEHlp_Dynamic();
            textures = _t;
            itv = _itv;
            frmCount = _frmCount;
            X = _X;
            Y = _Y;
            W = _W;
            H = _H;
            // The constructor ends by running the same reset used for reuse. Init zeroes
            // BaseScore, so callers must set BaseScore after construction.
            Init();
        }
        /// <summary>
        /// Resets per-life state. It zeroes BaseScore, reinitialises the sound, hit-particle, break
        /// and explosion helpers, and builds a fresh left-to-right frame animation from the saved
        /// layout. Clearing isPlayBrkSE lets the one-time death step run again.
        /// </summary>
        public void Init()
        {
            BaseScore = 0;
            breakSE.Init();
            ptcCtrl.Init();
            fa = new StctFrmAnime1(itv, frmCount, X, Y, W, H, EFrmAnimeUpdateType.LToR);
            enyBreak.Init();
            isPlayBrkSE = false;

            ptc.Init();
        }
        #endregion
        #region 方法
        //HP<=0播放爆炸动画 | TakeC判定 | 伤害值
        /// <summary>
        /// <para>[1]、HP<=0播放爆炸动画</para>
        /// <para>[2]、判定逻辑</para>
        /// <para>[3]、伤害值</para>
        /// </summary>
        public void Draw(Vector2 _p, Rectangle _rec, float _hp, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            // Decrease is damage for this frame only, not a running total. It starts at zero on
            // each call and is refilled from the hit flags.
            Decrease = 0;
            // Stays false while HP is above zero. Only the dead branch copies the break
            // animation's finished flag into it.
            IsOver_EnyBreakFlame = false;
            // Draw_Sub must run before the damage sum because it clears and refills the isDec
            // flags read below. When _isOver skips it, the flags and pBltPos keep the values from
            // the last check.
            if (!_isOver) 
                Draw_Sub(_p, _rec, _scale, _center, _hp, _c);

            if (_hp > 0)
            {
                if (Cfg.IsStatus_BraverBltTakeEffect)
                {
                    // Each flagged bullet kind adds its own power at the current BltPowAdj. For
                    // example, with only isDec_Main and isDec_R2 set, Decrease =
                    // BraverPow.Main(adj) + BraverPow.R2(adj).
                    if (isDec_Main) Decrease += BraverPow.Main(Game1.Braver.BltPowAdj);
                    if (isDec_Trace) Decrease += BraverPow.Trace(Game1.Braver.BltPowAdj);
                    if (isDec_R1) Decrease += BraverPow.R1(Game1.Braver.BltPowAdj);
                    if (isDec_R2) Decrease += BraverPow.R2(Game1.Braver.BltPowAdj);
                    if (isDec_R3) Decrease += BraverPow.R3(Game1.Braver.BltPowAdj);
                    if (isDec_R4) Decrease += BraverPow.R4(Game1.Braver.BltPowAdj);
                    if (isDec_R5) Decrease += BraverPow.R5(Game1.Braver.BltPowAdj);
                    if (isDec_R6) Decrease += BraverPow.R6(Game1.Braver.BltPowAdj);
                }
                updateTracePos(_hp, _p, true);
            }
            else
            {
                // This branch is entered on every dead frame. isPlayBrkSE limits the death
                // bookkeeping to the first of them after each Init.
                if (!isPlayBrkSE)
                {
                    isPlayBrkSE = true;

                    //追踪武器卸载坐标
                    Game1.Braver.副3_1.pEny = Pos9999;
                    Game1.Braver.副3_2.pEny = Pos9999;

                    // The break count and the score effect fire once, using whatever BaseScore
                    // holds at that moment.
                    Game1.SE.Update_AddOneBrk();
                    Game1.UI.menuR.Effect_ScoreHit(BaseScore);
                    // Claims the first BrkSounds entry whose IsBg is false, marks it, and plays
                    // breakSE. The break ends the scan after one slot; if every entry is already
                    // marked, no sound plays.
                    for (int i = 0; i < Game1.SE.BrkSounds.Length; ++i)
                        if (!Game1.SE.BrkSounds[i].IsBg)
                        {
                            Game1.SE.BrkSounds[i].IsBg = true;
                            breakSE.Play();
                            break;
                        }
                }
                // Drawn on every dead frame, not only the first, so the explosion animates through
                // to its end.
                enyBreak.Draw(_p, _brk, _BrkCount);
                IsOver_EnyBreakFlame = enyBreak.IsOver_EnyBreakFlame;

                // Starts the particle effect on the first dead frame. After the effect reports
                // IsOver, neither line runs again until Init resets it.
                if (!ptc.IsStart && !ptc.IsOver) ptc.IsStart = true;
                if (ptc.IsStart && !ptc.IsOver) ptc.Draw(_p);
            }

            // Runs on every call, alive or dead. It uses the bullet position from the most recent
            // collision check and the main bullet power.
            ptcCtrl.Draw(pBltPos, BraverPow.Main(Game1.Braver.BltPowAdj), _hp);
        }
        /// <summary>
        /// Same flow as the overload above, except the SpriteBatch is passed through to Draw_Sub so
        /// the sprite is drawn into it.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, Rectangle _rec, float _hp, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Decrease = 0;
            IsOver_EnyBreakFlame = false;
            if (!_isOver) Draw_Sub(_sb, _p, _rec, _scale, _center, _hp, _c);

            if (_hp > 0)
            {
                if (Cfg.IsStatus_BraverBltTakeEffect)
                {
                    if (isDec_Main) Decrease += BraverPow.Main(Game1.Braver.BltPowAdj);
                    if (isDec_Trace) Decrease += BraverPow.Trace(Game1.Braver.BltPowAdj);
                    if (isDec_R1) Decrease += BraverPow.R1(Game1.Braver.BltPowAdj);
                    if (isDec_R2) Decrease += BraverPow.R2(Game1.Braver.BltPowAdj);
                    if (isDec_R3) Decrease += BraverPow.R3(Game1.Braver.BltPowAdj);
                    if (isDec_R4) Decrease += BraverPow.R4(Game1.Braver.BltPowAdj);
                    if (isDec_R5) Decrease += BraverPow.R5(Game1.Braver.BltPowAdj);
                    if (isDec_R6) Decrease += BraverPow.R6(Game1.Braver.BltPowAdj);
                }
                updateTracePos(_hp, _p, true);
            }
            else
            {
                if (!isPlayBrkSE)
                {
                    //追踪武器卸载坐标
                    Game1.Braver.副3_1.pEny = Pos9999;
                    Game1.Braver.副3_2.pEny = Pos9999;

                    isPlayBrkSE = true;

                    Game1.SE.Update_AddOneBrk();
                    Game1.UI.menuR.Effect_ScoreHit(BaseScore);
                    for (int i = 0; i < Game1.SE.BrkSounds.Length; ++i)
                        if (!Game1.SE.BrkSounds[i].IsBg)
                        {
                            Game1.SE.BrkSounds[i].IsBg = true;
                            breakSE.Play();
                            break;
                        }
                }
                enyBreak.Draw(_p, _brk, _BrkCount);
                IsOver_EnyBreakFlame = enyBreak.IsOver_EnyBreakFlame;

                if (!ptc.IsStart && !ptc.IsOver) ptc.IsStart = true;
                if (ptc.IsStart && !ptc.IsOver) ptc.Draw(_p);
            }

            ptcCtrl.Draw(pBltPos, BraverPow.Main(Game1.Braver.BltPowAdj), _hp);
        }
        //绘画流程
        void Draw_Sub(Vector2 _p, Rectangle _rec, Vector2 _scale, Vector2 _center, float _hp, Color _c)
        {
            // The flags are cleared first. When Cfg.IsStatus_BraverBltTakeEffect turns the bullet
            // check off, the out call below does not run, so no hit from an earlier frame is
            // counted.
            isDec_Main = false;
            isDec_Trace = false;
            isDec_R1 = false;
            isDec_R2 = false;
            isDec_R3 = false;
            isDec_R4 = false;
            isDec_R5 = false;
            isDec_R6 = false;
            fa.Update(Game1.T);//播放动画广播逻辑
            // Read after the update so it matches the texture and rectangle drawn below.
            CrtFrame = fa.CrtFrm;

            //判定逻辑
            if (_hp > 0 && _hp != Hp._999999) Game1.coll._12x12_ForBraver(_p);

            //子弹判定
            if (Cfg.IsStatus_BraverBltTakeEffect)
                Game1.Braver.Blt_2Way.Draw_CollCheck(_p, _rec, (int)_center.X, (int)_center.Y, out pBltPos, out isDec_Main, out isDec_Trace, out isDec_R1, out isDec_R2, out isDec_R3, out isDec_R4, out isDec_R5, out isDec_R6);

            //颜色逻辑
            isTemp = false;
            // isTemp ends up true when at least one of the eight hit flags is set.
            if (isDec_Main) isTemp = true;
            else if (isDec_Trace) isTemp = true;
            else if (isDec_R1) isTemp = true;
            else if (isDec_R2) isTemp = true;
            else if (isDec_R3) isTemp = true;
            else if (isDec_R4) isTemp = true;
            else if (isDec_R5) isTemp = true;
            else if (isDec_R6) isTemp = true;
            if (_c == Color.Red)
            {
                // textures[fa.CrtFrm] selects the current frame's texture, and fa.RecRect gives
                // the source rectangle within it.
                Game1.BossPtc.DrawEny(_p, fa.RecRect, textures[fa.CrtFrm], _scale, _center,  _c);
            }
            else
            {
                if (!isTemp)
                {
                    Game1.BossPtc.DrawEny(_p, fa.RecRect, textures[fa.CrtFrm], _scale, _center, _c);
                }
                else
                {
                    Game1.BossPtc.DrawEny(_p, fa.RecRect, textures[fa.CrtFrm], _scale, _center, _c);
                }
            }
        }
        /// <summary>
        /// Same steps as the overload above, but it draws into the given SpriteBatch and passes an
        /// extra 0 argument to DrawEny.
        /// </summary>
        void Draw_Sub(SpriteBatch _sb, Vector2 _p, Rectangle _rec,Vector2 _scale, Vector2 _center, float _hp, Color _c)
        {
            isDec_Main = false;
            isDec_Trace = false;
            isDec_R1 = false;
            isDec_R2 = false;
            isDec_R3 = false;
            isDec_R4 = false;
            isDec_R5 = false;
            isDec_R6 = false;
            fa.Update(Game1.T);//播放动画广播逻辑
            CrtFrame = fa.CrtFrm;

            //判定逻辑
            if (_hp > 0 && _hp != Hp._999999) Game1.coll._12x12_ForBraver(_p);

            //子弹判定
            if (Cfg.IsStatus_BraverBltTakeEffect)
                Game1.Braver.Blt_2Way.Draw_CollCheck(_p, _rec, (int)_center.X, (int)_center.Y, out pBltPos, out isDec_Main, out isDec_Trace, out isDec_R1, out isDec_R2, out isDec_R3, out isDec_R4, out isDec_R5, out isDec_R6);

            //颜色逻辑
            isTemp = false;
            if (isDec_Main) isTemp = true;
            else if (isDec_Trace) isTemp = true;
            else if (isDec_R1) isTemp = true;
            else if (isDec_R2) isTemp = true;
            else if (isDec_R3) isTemp = true;
            else if (isDec_R4) isTemp = true;
            else if (isDec_R5) isTemp = true;
            else if (isDec_R6) isTemp = true;
            if (_c == Color.Red)
            {
                Game1.BossPtc.DrawEny(_sb, _p, fa.RecRect, textures[fa.CrtFrm], _scale, _center, 0, _c);
            }
            else
            {
                if (!isTemp)
                {
                    Game1.BossPtc.DrawEny(_sb, _p, fa.RecRect, textures[fa.CrtFrm], _scale, _center, 0, _c);
                }
                else
                {
                    Game1.BossPtc.DrawEny(_sb, _p, fa.RecRect, textures[fa.CrtFrm], _scale, _center, 0, _c);
                }
            }
        }
        #endregion
    }
}
