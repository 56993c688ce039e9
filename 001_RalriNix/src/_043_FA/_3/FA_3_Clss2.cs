/*
 * Draws a multi-member enemy formation and works out the damage it takes each frame. FA3C owns the
 * HP, lazily gives each member a trail emitter and hands drawing to FA3. FA3 animates and tints
 * every member and collects bullet hits as power values in listDecPow, which it sums into Decrease
 * while HP is above zero. At zero HP or below it plays the break sound and score effect once and
 * runs one break effect per member. FA3C reads Decrease and the break-finished flag back after
 * each FA3.Draw.
 */
using RalriNix._00_Hlp.BreakCtrl_Eny;
using RalriNix._043_FA.Ptc;
using RalriNix._043_FA.Ptc._1;
using ContentSys.FA;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;



namespace RalriNix._043_FA._3
{
    /// <summary>
    /// Trail emitter for one formation member. Particles age and shrink by Cfg.ItvPlus / Res.W, the
    /// same step as the release clock, so release spacing and particle life use one unit.
    /// </summary>
    public class FA3C_底部粒子
    {
        const float spd0 = 10f;
        public bool IsOver;
        private float fTime;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;
        const float fTimesLmt = 1f;
        private int[] ranCir360;
        const float scaleDecPrm = 3f;
        const float scaleDrawLmt = 0.6f;
        public OTT ottIsHp0 = new OTT(1f);
        float itv = 0.07f;

        int count = 100;

        Color c1 = new Color(200, 200, 200, 200);

        public FA3C_底部粒子() { }
        public FA3C_底部粒子(int _count) { this.count = _count; }

        public void Init()
        {
            this.IsOver = false;
            this.ottIsHp0.Init();
            this.listBgPos = new Vector2[this.count];
            this.fTimes = new float[this.count];
            this.ranCir360 = new int[this.count];
            this.listScale = new float[this.count];
            this.fTime = 0;
            for (int i = 0; i < this.listBgPos.Length; i++)
            {
                // An X of 9999 marks an unreleased particle; Draw allocates nothing, so Init must
                // run first.
                this.listBgPos[i] = new Vector2(9999f, 9999f);
                this.listScale[i] = RanHlp.Flt(0.9f, 1f);
                this.fTimes[i] = 0f;
            }
        }

        public void Draw(Vector2 _p, float _hp)
        {
            if (this.IsOver) return;
            if (_hp <= 0) if (this.ottIsHp0.Update(Cfg.ItvPlus)) this.IsOver = true;

            if (_hp > 0) this.fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < this.count; i++)
            {
                if (this.fTime > this.itv * i)
                {
                    if (this.listBgPos[i].X != 9999f)
                    {
                        // With scale starting at 0.9 to 1.0 and falling by 3 per unit, the 0.6
                        // scale floor culls a particle after 0.1 to about 0.13 units, long before
                        // its age reaches 1.
                        if (this.fTimes[i] < fTimesLmt && this.listScale[i] >= scaleDrawLmt)
                        {
                            this.listBgPos[i].X += Cir.c0360.cir[this.ranCir360[i]].X * Cfg.ItvPlus * spd0 / Res.W;
                            this.listBgPos[i].Y += Cir.c0360.cir[this.ranCir360[i]].Y * Cfg.ItvPlus * spd0 / Res.W;
                            this.fTimes[i] += Cfg.ItvPlus / Res.W;
                            this.listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;
                            Draw_Sub(this.listBgPos[i], this.listScale[i]);
                        }
                    }
                    else
                    {
                        // A newly released particle takes the member's current position and a
                        // random direction index into Cir.c0360.cir, and is drawn from the next
                        // call on.
                        this.listBgPos[i] = _p;
                        this.ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else break;
            }
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbNM, _p, _scale, this.c1);
        }
    }
    
    public class FA3 : FA_Base
    {
        StctFrmAnime2 stctFA;
        Texture2D texture;
        int[] listX;
        int[] listY;
        int W;
        int H;

        bool isPlayBrkSE;

        EnyBreakSEHlp_Dynamic breakSE;

        public int BaseScore = 0;

        Vector2 pBltPos = Vector2.Zero;
        Vector2 v2Temp = Vector2.Zero;

        /// <summary>
        /// listPBltPos gets one entry per member each frame, while listDecPow gets one entry per
        /// set hit flag, so it can be shorter or longer than the member count. The spark loop at
        /// the end of Draw pairs the two lists by index and skips an index past listDecPow's end or
        /// a position whose X is -9999.
        /// </summary>
        List<Vector2> listPBltPos = new List<Vector2>();
        List<float> listDecPow = new List<float>();

        Eny_FAEff_2 drawBreak_EnyFA = new Eny_FAEff_2();
        List<Eny_FAEff_2> enyBreak = new List<Eny_FAEff_2>();

        FACtrlPtcType1 ptcCtrl = new FACtrlPtcType1();

        public FA3(Texture2D _texture, int[] _listX, int[] _listY, int _W, int _H)
        {
            this.breakSE = new EnyBreakSEHlp_Dynamic();

            this.texture = _texture;
            this.listX = _listX;
            this.listY = _listY;
            this.W = _W;
            this.H = _H;
            // Init also rebuilds the frame animation and lets the break sound play again after
            // another drop to zero HP.
            this.Init();
        }

        public void Init()
        {
            this.breakSE.Init();
            this.ptcCtrl.Init();
            stctFA = new StctFrmAnime2(111.11111f, this.listX, this.listY, this.W, this.H);
            this.drawBreak_EnyFA.Init();
            this.isPlayBrkSE = false;
        }

        public void Draw(
            List<Vector2> _p, Rectangle _rec,
            float _hp, Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver
            )
        {
            // Both outputs are reset on each call, so they describe only this frame.
            this.Decrease = 0;
            this.IsOver_EnyBreakFlame = false;
            // When _isOver is set, Draw_Sub is skipped: no hits are gathered, and the lists keep
            // the contents from the last call that filled them.
            if (!_isOver) Draw_Sub(_p, _rec, _scale, _center, _hp);

            if (_hp > 0)
            {
                // Decrease is the sum of every member's hits in listDecPow.
                for (int i = 0; i < this.listDecPow.Count; i++) this.Decrease += this.listDecPow[i];
                
                //攻击来源坐标
                if (Game1.Braver.副3_1.pEny.X == 9999f && _hp > 0 && !IsOutScr.Chk000(_p[0]))
                {
                    // Records the first member's position only while 副3_1.pEny.X still holds 9999
                    // and the position passes IsOutScr.Chk000, filling 副3_1 and 副3_2 together.
                    Game1.Braver.副3_1.pEny = _p[0];
                    Game1.Braver.副3_2.pEny = _p[0];
                }
            }
            else
            {
                // isPlayBrkSE lets the break count, the score effect for BaseScore and the sound
                // happen only on the first call at zero HP, until Init clears it.
                if (!this.isPlayBrkSE)
                {
                    this.isPlayBrkSE = true;

                    Game1.SE.Update_AddOneBrk();
                    Game1.UI.menuR.Effect_ScoreHit(this.BaseScore);

                    // Takes the first break sound slot whose IsBg is false and marks it before
                    // playing; if every slot is marked, no sound plays.
                    for (int i = 0; i < Game1.SE.BrkSounds.Length; i++)
                    {
                        if (!Game1.SE.BrkSounds[i].IsBg)
                        {
                            Game1.SE.BrkSounds[i].IsBg = true;
                            this.breakSE.Play();
                            break;
                        }
                    }
                }


                //生成爆破类接口
                if (this.enyBreak.Count == 0)
                {
                    // One break effect per member is created on the first call at zero HP. Later
                    // calls index the list by _p.Count, so _p must not hold more members than on
                    // that call.
                    for (int i = 0; i < _p.Count; i++)
                    {
                        Eny_FAEff_2 bbb = new Eny_FAEff_2(); bbb.Init();
                        this.enyBreak.Add(bbb);
                    }
                }

                for (int i = 0; i < _p.Count; i++) this.enyBreak[i].Draw(_p[i], _brk, _BrkCount);
                // The members' effects are Init'ed together and drawn in the same frames with the
                // same type, so they reach the end together and the first one stands for all.
                this.IsOver_EnyBreakFlame = this.enyBreak[0].IsOver_EnyBreakFlame;
            }


            //把爆发的火花粒子封装出来
            for (int i = 0; i < this.listPBltPos.Count; i++)
                if (this.listPBltPos[i].X != -9999f)
                    if (!(this.listDecPow.Count < i + 1))
                        ptcCtrl.Draw(this.listPBltPos[i], this.listDecPow[i], _hp);
        }

        private void Draw_Sub(
            List<Vector2> _p, Rectangle _rec,
            Vector2 _scale, Vector2 _center,
            float _hp
            )
        {
            // Cleared for each frame because Draw_CollCheck writes the flags only when player
            // bullets take effect; otherwise no power is added and every member is drawn dark.
            this.isDec_Main = false;
            this.isDec_Trace = false;
            this.isDec_R1 = false;
            this.isDec_R2 = false;
            this.isDec_R3 = false;
            this.isDec_R4 = false;
            this.isDec_R5 = false;
            this.isDec_R6 = false;

            // All members share one frame animation that advances once per call, so they all show
            // the same frame.
            this.stctFA.Update(Game1.T);
            this.listPBltPos.Clear();
            this.listDecPow.Clear();

            for (int i = 0; i < _p.Count; i++)
            {
                // The player contact check is skipped once HP is zero or below, or while HP equals
                // Hp._999999.
                if (_hp > 0 && _hp != AldeRen.Hp._999999)
                    Game1.coll._12x12_ForBraver(_p[i]);

                if (Cfg.IsStatus_BraverBltTakeEffect) Game1.Braver.Blt_2Way.Draw_CollCheck(_p[i], _rec, (int)_center.X, (int)_center.Y, out pBltPos, out this.isDec_Main, out this.isDec_Trace, out this.isDec_R1, out this.isDec_R2, out this.isDec_R3, out this.isDec_R4, out this.isDec_R5, out this.isDec_R6);

                // Each member adds one position even without a hit, plus one power value for each
                // set flag, computed from BltPowAdj; a member with two flags set adds two values.
                this.listPBltPos.Add(this.pBltPos);
                if (this.isDec_Main) this.listDecPow.Add(BraverPow.Main(Game1.Braver.BltPowAdj));
                if (this.isDec_Trace) this.listDecPow.Add(BraverPow.Trace(Game1.Braver.BltPowAdj));
                if (this.isDec_R1) this.listDecPow.Add(BraverPow.R1(Game1.Braver.BltPowAdj));
                if (this.isDec_R2) this.listDecPow.Add(BraverPow.R2(Game1.Braver.BltPowAdj));
                if (this.isDec_R3) this.listDecPow.Add(BraverPow.R3(Game1.Braver.BltPowAdj));
                if (this.isDec_R4) this.listDecPow.Add(BraverPow.R4(Game1.Braver.BltPowAdj));
                if (this.isDec_R5) this.listDecPow.Add(BraverPow.R5(Game1.Braver.BltPowAdj));
                if (this.isDec_R6) this.listDecPow.Add(BraverPow.R6(Game1.Braver.BltPowAdj));

                this.isTemp = false;

                if (this.isDec_Main) this.isTemp = true;
                else if (this.isDec_Trace) this.isTemp = true;
                else if (this.isDec_R1) this.isTemp = true;
                else if (this.isDec_R2) this.isTemp = true;
                else if (this.isDec_R3) this.isTemp = true;
                else if (this.isDec_R4) this.isTemp = true;
                else if (this.isDec_R5) this.isTemp = true;
                else if (this.isDec_R6) this.isTemp = true;

                // A member struck by any bullet flag is drawn with cLight, the others with cDark.
                if (!this.isTemp) Game1.BossPtc.DrawEny(_p[i], this.stctFA.CrtRec, this.texture, _scale, _center, cDark);
                else Game1.BossPtc.DrawEny(_p[i], this.stctFA.CrtRec, this.texture, _scale, _center, cLight);
            }
        }
    }

    public class FA3C : FA_Base
    {
        FA3C_底部粒子 ptcTemp;
        public List<FA3C_底部粒子> listUnderPtc = null;
        public FA3 faCtrl;

        /// <summary>
        /// listUnderPtc stays null until the first Draw, which sizes it from that call's member
        /// count.
        /// </summary>
        public FA3C(float _hp, FA3 _fa)
        {
            this.HP = _hp;
            this.faCtrl = _fa;
            this.listUnderPtc = null;
        }

        public void Draw(
            List<Vector2> _listEnyPos, Rectangle _enyRec,
            Vector2 _scale, Vector2 _center,
            EBrkType _brk, int _BrkCount, bool _isOver
            )
        {
            //创建底部粒子
            if (this.listUnderPtc == null)
            {
                this.listUnderPtc = new List<FA3C_底部粒子>();
                // One emitter per member; later calls index _listEnyPos by this count, so the list
                // must not shrink below it.
                for (int i = 0; i < _listEnyPos.Count; i++)
                {
                    this.ptcTemp = new FA3C_底部粒子();
                    this.ptcTemp.Init();
                    this.listUnderPtc.Add(this.ptcTemp);
                }
            }

            //底部粒子
            for (int i = 0; i < this.listUnderPtc.Count; i++)
            {
                // Every emitter gets this.HP, so all trails stop releasing and then end together
                // once HP reaches zero.
                this.listUnderPtc[i].Draw(_listEnyPos[i], this.HP);
            }

            this.faCtrl.Draw(_listEnyPos, _enyRec, this.HP, _scale, _center, _brk, _BrkCount, _isOver);
            // Damage is passed out through Decrease; nothing here subtracts it from HP.
            this.Decrease = this.faCtrl.Decrease;
            this.IsOver_EnyBreakFlame = this.faCtrl.IsOver_EnyBreakFlame;
        }
    }
}
