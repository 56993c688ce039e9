/*
 * Drives one enemy sprite whose frames are regions of a single texture, chosen from per-frame X
 * and Y lists. The per-frame flow follows FA1: Draw_Sub clears the hit flags, advances the
 * animation, runs contact and bullet checks, and draws. Draw then sums this frame's damage while
 * HP is above zero. Otherwise it runs a one-time death step and then the break animation and
 * explosion particles. Both Draw overloads route through the single Draw_Sub, which takes no
 * SpriteBatch.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
using ContentSys.FA;
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.AfterBrk;
using RalriNix._043_FA.Ptc._1;
using RalriNix._043_FA._1;

namespace RalriNix._043_FA._2
{
    public class FA2 : FA_Base
    {
        #region 基本资料
        //内容
        StctFrmAnime2 fa;
        /// <summary>
        /// One texture for all frames; each frame's source rectangle comes from fa.CrtRec, built
        /// from listX, listY, W and H.
        /// </summary>
        public Texture2D texture;
        int[] listX;
        int[] listY;
        int W;
        int H;

        //得分
        public int BaseScore = 0;//道具分数基准

        //效果乱数
        Vector2 pBltPos = Vector2.Zero;//子弹逻辑位置

        //爆炸音效
        bool isPlayBrkSE;
        EnyBreakSEHlp_Dynamic breakSE;

        Eny_FAEff_1 ptc = new Eny_FAEff_1();

        Eny_FAEff_2 enyBreak = new Eny_FAEff_2();

        //M_20_0_粒子_子弹打击
        FACtrlPtcType1 ptcCtrl = new FACtrlPtcType1();
        #endregion
        #region 构造
        public FA2(Texture2D _t, int[] _listX, int[] _listY, int _W, int _H)
        {
            breakSE = new EnyBreakSEHlp_Dynamic();
            texture = _t;
            listX = _listX;
            listY = _listY;
            W = _W;
            H = _H;
            Init();
        }
        /// <summary>
        /// Resets the sound, hit-particle, break and explosion helpers and re-arms the death step.
        /// BaseScore is not reset here, so it keeps its value across Init. The animation is rebuilt
        /// with a fixed interval constant rather than a stored one.
        /// </summary>
        public void Init()
        {
            breakSE.Init();
            ptcCtrl.Init();

            fa = new StctFrmAnime2(111.111115f, listX, listY, W, H);
            enyBreak.Init();
            isPlayBrkSE = false;

            ptc.Init();
        }
        #endregion
        #region 方法
        //HP<=0播放爆炸动画 | TakeC判定 | 伤害值
        /// <summary>
        /// <para>1、HP<=0播放爆炸动画。</para>
        /// <para>2、TakeC判定装剑攻击力，在此函数内。</para>
        /// </summary>
        public void Draw(Vector2 _p, Rectangle _rec, float _hp, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            // Per-frame damage: zeroed on each call and refilled from the flags Draw_Sub leaves
            // behind.
            Decrease = 0;
            IsOver_EnyBreakFlame = false;
            // When _isOver skips Draw_Sub, the hit flags and pBltPos keep the values from the last
            // check.
            if (!_isOver) Draw_Sub(_p, _rec, _scale, _center, _hp, _c);

            if (_hp > 0)
            {
                if (Cfg.IsStatus_BraverBltTakeEffect)
                {
                    // Example: with isDec_Trace and isDec_R1 set, Decrease = BraverPow.Trace(adj)
                    // + BraverPow.R1(adj) at the current BltPowAdj.
                    if (isDec_Main) Decrease += BraverPow.Main(Game1.Braver.BltPowAdj);
                    if (isDec_Trace) Decrease += BraverPow.Trace(Game1.Braver.BltPowAdj);
                    if (isDec_R1) Decrease += BraverPow.R1(Game1.Braver.BltPowAdj);
                    if (isDec_R2) Decrease += BraverPow.R2(Game1.Braver.BltPowAdj);
                    if (isDec_R3) Decrease += BraverPow.R3(Game1.Braver.BltPowAdj);
                    if (isDec_R4) Decrease += BraverPow.R4(Game1.Braver.BltPowAdj);
                    if (isDec_R5) Decrease += BraverPow.R5(Game1.Braver.BltPowAdj);
                    if (isDec_R6) Decrease += BraverPow.R6(Game1.Braver.BltPowAdj);
                }

                //注释：追踪逻辑
                updateTracePos(HP, _p, true);
            }
            else
            {
                // Entered on every dead frame; isPlayBrkSE limits the bookkeeping below to the
                // first one after each Init.
                if (!isPlayBrkSE)
                {
                    isPlayBrkSE = true;

                    //追踪武器卸载坐标
                    Game1.Braver.副3_1.pEny = Pos9999;
                    Game1.Braver.副3_2.pEny = Pos9999;

                    Game1.SE.Update_AddOneBrk();
                    Game1.UI.menuR.Effect_ScoreHit(BaseScore);
                    // Takes the first BrkSounds entry with IsBg false and plays the break sound
                    // once. If all entries are taken, nothing plays.
                    for (int i = 0; i < Game1.SE.BrkSounds.Length; ++i)
                        if (!Game1.SE.BrkSounds[i].IsBg)
                        {
                            Game1.SE.BrkSounds[i].IsBg = true;
                            breakSE.Play();
                            break;
                        }
                }
                // Drawn on every dead frame so the break animation runs to its end and its
                // finished flag can be relayed.
                enyBreak.Draw(_p, _brk, _BrkCount);
                IsOver_EnyBreakFlame = enyBreak.IsOver_EnyBreakFlame;

                // Starts the particles on the first dead frame and draws them until they report
                // IsOver.
                if (!ptc.IsStart && !ptc.IsOver) ptc.IsStart = true;
                if (ptc.IsStart && !ptc.IsOver) ptc.Draw(_p);
            }

            // Runs on every call, alive or dead, with the bullet position from the latest
            // collision check.
            ptcCtrl.Draw(pBltPos, BraverPow.Main(Game1.Braver.BltPowAdj), _hp);
        }
        /// <summary>
        /// Takes a SpriteBatch but draws through the same Draw_Sub as the overload above, so the
        /// sprite goes through the same DrawEny path.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, Rectangle _rec , float _hp, Vector2 _scale, Vector2 _center, EBrkType _brk, int _BrkCount, bool _isOver, Color _c)
        {
            Decrease = 0;
            IsOver_EnyBreakFlame = false;
            
            if (!_isOver) Draw_Sub(_p, _rec, _scale, _center, _hp, _c);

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
                // Like the other overload, this passes the inherited HP field rather than the _hp
                // argument tested above.
                updateTracePos(HP, _p, true);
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
            // Cleared first so that, with the bullet check turned off, no hit from an earlier
            // frame is counted.
            isDec_Main = false;
            isDec_Trace = false;
            isDec_R1 = false;
            isDec_R2 = false;
            isDec_R3 = false;
            isDec_R4 = false;
            isDec_R5 = false;
            isDec_R6 = false;
            fa.Update(Game1.T);//播放动画广播逻辑

            //判定逻辑
            if (_hp > 0 && _hp != Hp._999999) Game1.coll._12x12_ForBraver(_p);

            //子弹判定
            if (Cfg.IsStatus_BraverBltTakeEffect)
                Game1.Braver.Blt_2Way.Draw_CollCheck(_p, _rec, (int)_center.X, (int)_center.Y, out pBltPos, out isDec_Main, out isDec_Trace, out isDec_R1, out isDec_R2, out isDec_R3, out isDec_R4, out isDec_R5, out isDec_R6);

            //颜色逻辑
            isTemp = false;
            // isTemp becomes true when at least one of the eight hit flags is set.
            if (isDec_Main) isTemp = true;
            else if (isDec_Trace) isTemp = true;
            else if (isDec_R1) isTemp = true;
            else if (isDec_R2) isTemp = true;
            else if (isDec_R3) isTemp = true;
            else if (isDec_R4) isTemp = true;
            else if (isDec_R5) isTemp = true;
            else if (isDec_R6) isTemp = true;
            if( _c == Color.Red)
            {
                // The whole texture is passed, and fa.CrtRec selects the current frame's region
                // within it.
                Game1.BossPtc.DrawEny(_p, fa.CrtRec, texture, _scale, _center, _c);
            }
            else
            {
                if (!isTemp) {
                    Game1.BossPtc.DrawEny(_p, fa.CrtRec, texture, _scale, _center, _c);
                }
                else {
                    Game1.BossPtc.DrawEny(_p, fa.CrtRec, texture, _scale, _center, _c);
                }
            }
        }
        #endregion
    }
}
