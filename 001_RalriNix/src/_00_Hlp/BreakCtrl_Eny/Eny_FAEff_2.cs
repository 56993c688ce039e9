/*
 * Plays the break effects for a destroyed enemy, plus a separate shrinking bullet-break sprite.
 * Eny_FAEff_2 is reset by Init and then drawn once per frame through Draw, which takes the break
 * centre and an AldeRen.EBrkType. Draw picks one routine. That routine seeds fixed fire positions
 * on its first call, draws staggered frame-animation layers, raises IsOver_EnyBreakFlame when its
 * last layer reaches its final frame, and drives five Bezier spark trails until their timers pass
 * a limit. fTime, pFire and the trail lists are shared by all routines and reset only by Init, so
 * Init must run before the first Draw and again before each reuse. EnyBltFAEffect is independent:
 * its Init sets a scale and an empty ListPos, and each Draw spins and shrinks one frame drawn at
 * every listed position until it is marked over.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

#pragma warning disable //CA1307
#pragma warning disable //CS0219
#pragma warning disable //CS0649
#pragma warning disable //CA1822
#pragma warning disable   //忽略分析器警告 可添加警告消息合警告消息
namespace RalriNix._00_Hlp.BreakCtrl_Eny
{
    /// <summary>
    /// Holds the state for one break: five fire positions, per-slot frame animations for the
    /// Toraiki and FT sprite sheets, and five Bezier trails with their own timers. Count sets the
    /// size of all of these per-slot collections.
    /// </summary>
    public class Eny_FAEff_2
    {
        int RanW = 200;                     //用于随机播放点火效果时偏移位置的半径参数 随机 -W ~ W
        int RanH = 200;                     //用于随机播放点火效果时偏移位置的半径参数 随机 -H ~ H
        
        ContentSys.FA.StctFrameAnime3 燃烧FA1;           //播放敌机自爆动画
        /// <summary>
        /// Set true by the draw routines once the sprite layer they watch reaches its final frame,
        /// and cleared only by Init. It is public, so callers can read it.
        /// </summary>
        public bool IsOver_EnyBreakFlame;   //设置火焰过程结束


        Vector2 燃烧Og;

        /// <summary>
        /// Step clock for the staggered layers of the FT and Toraiki_1_2 routines. Each call of
        /// those routines adds Cfg.ItvPlus / AldeRen.Res.W, and the layers start once it passes 0,
        /// fTimeItv and 0.24. Init sets it back to 0.
        /// </summary>
        float fTime = 0;
        
        //起始位置，用于击破时的烟幕效果
        List<Microsoft.Xna.Framework.Vector2> pFire = new List<Microsoft.Xna.Framework.Vector2>();  //火焰位置，用于击破效果时的火焰播放位置 压入5个点

        ContentSys.FA.StctFrmAnime1[] ListFA2 = new ContentSys.FA.StctFrmAnime1[5];         //计数，当爆炸效果时，开始播放烟幕效果
        /// <summary>
        /// Slots 0 to 2 are drawn by Draw_BreakFire_Toraiki1_Count, and slots 0 and 2 by
        /// DrawBrk_Toraiki_1_2_Count. Each slot keeps its own current frame.
        /// </summary>
        ContentSys.FA.StctFrmAnime2[] ListFA3_1 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放虎雷效果
        Microsoft.Xna.Framework.Vector2 v2BreakToraiki1_Center;

        /// <summary>
        /// Slots 0 to 2 are drawn by Draw_BreakFire_Toraiki2_Count, which advances them at 0.5
        /// times elapsed milliseconds. DrawBrk_Toraiki_1_2_Count uses only slot 1 and advances it
        /// at 5.5.
        /// </summary>
        ContentSys.FA.StctFrmAnime2[] ListFA3_2 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放虎雷效果
        Microsoft.Xna.Framework.Vector2 v2BreakToraiki2_Center;

        /// <summary>
        /// The FT routines read only slot 0 of ListFA4_1, ListFA4_2, ListFA4_6, ListFA4_7 and
        /// ListFA4_8, all filled by Init_BreakFalloutTactics. Each routine takes three of them as
        /// its layers.
        /// </summary>
        ContentSys.FA.StctFrmAnime2[] ListFA4_1 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_2 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_3 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_4 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_5 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_6 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_7 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果
        ContentSys.FA.StctFrmAnime2[] ListFA4_8 = new ContentSys.FA.StctFrmAnime2[5];       //计数，当爆炸效果时，开始播放散落战术效果

        /// <summary>
        /// Sets the length of every per-slot list and array here and clamps the trail index in
        /// Draw. Init_爆炸1 and Draw_Bezier both loop over exactly this many slots.
        /// </summary>
        private const int Count = 5;        //这里很重要 播放的次数




        EnyBreaksRanDirHlp breakRanDirHlp = new EnyBreaksRanDirHlp();
        /// <summary>
        /// This resets the effect for a new wreck. Init_爆炸1 clears each list and refills it
        /// with five fresh entries, and the draw methods only ever index 0 to 4.
        /// </summary>
        public void Init()
        {
            breakRanDirHlp.Init();
            this.IsOver_EnyBreakFlame = false;
            this.Init_火焰();                         //自爆效果，爆炸著火效果
            // The position and trail lists start empty and are filled only here. A Draw before the
            // first Init therefore fails as soon as a routine indexes pFire.
            this.Init_爆炸1();                       //点火爆炸效果
            // Zeroing fTime makes the staggered layers start again from the first one on the next
            // break.
            this.fTime = 0;
            this.Init_BreakToraiki();                 //击破效果 虎雷
            this.Init_BreakFalloutTactics();        //击破效果 散落战术
        }
        void Init_火焰()
        {
            this.燃烧FA1 = new ContentSys.FA.StctFrameAnime3(9,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_BossDestory,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_BossDestory,
                                        192, 192);

            燃烧Og = new Microsoft.Xna.Framework.Vector2(192, 192) / 2f;
        }
        void Init_爆炸1()
        {
            // Clearing before adding keeps each list at exactly Count entries over repeated Init
            // calls. Without it the lists would grow, and index 0 would still hold the previous
            // break's finished trail.
            this.pFire.Clear();
            this.ListBezierPath.Clear();
            this.ListBezierTime.Clear();
            this.ListIsBezierOver.Clear();
            this.ListPBezier.Clear();
            this.ListBezierTimePrm.Clear();
            for (var c = 0; c < Eny_FAEff_2.Count; c++)
            {
                // (9999, 9999) marks a slot as not yet placed. Each draw routine tests slot 0 for
                // it and seeds positions only on that first call, so later calls keep the fire
                // where the enemy broke even if _p moves.
                this.pFire.Add(new Microsoft.Xna.Framework.Vector2(9999, 9999));        //起始位置，用于击破时的烟幕效果

                this.ListBezierPath.Add(new Effect2D.Bezier.DynamicPath.Bezier_Dynamic001());
                // Each trail gets its own path object, initialised before Draw_Bezier starts
                // calling Update on it.
                ListBezierPath[c].Init();
                this.ListBezierTime.Add(0);
                this.ListIsBezierOver.Add(false);
                this.ListPBezier.Add(new List<Vector2>());
                // Rates are 0.4, 0.6, 0.8, 1.0 and 1.2 for c = 0 to 4. With bezierTimeLmt at 0.65,
                // a trail ends after 0.65 / rate of summed TElps, so trail 4 ends first (about
                // 0.54) and trail 0 ends last (about 1.63).
                this.ListBezierTimePrm.Add(0.4f + c * 0.2f);
            }
        }                             //爆炸效果

        
        
        void Init_BreakToraiki()  //击破效果 虎雷
        {
            // Each slot is replaced by a new animation object, not rewound in place, so the
            // previous break's frame counters are discarded.
            for (var c = 0; c < Eny_FAEff_2.Count; c++)
            {
                ListFA3_1[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FAToraikiBreak1,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FAToraikiBreak1,
                                        192, 192);         //击破，虎雷1
                ListFA3_2[c] = new ContentSys.FA.StctFrmAnime2(40,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FAToraikiBreak2,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FAToraikiBreak2,
                                        192, 192);         //击破，虎雷2
            }
            this.v2BreakToraiki1_Center = new Microsoft.Xna.Framework.Vector2(96, 96);
            this.v2BreakToraiki2_Center = new Microsoft.Xna.Framework.Vector2(96, 96);
        }               //击破效果 虎雷
        void Init_BreakFalloutTactics()     //击破效果 散落战术
        {
            // Fills slots 0 to 4 of the five FT sheets. All use a 200 by 170 cell and 125 as the
            // first argument.
            for (var c = 0; c < Eny_FAEff_2.Count; c++)
            {
                ListFA4_1[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FABreakFT_1,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FABreakFT_1,
                                        200, 170);         //击破，散落战术，烟雾
                ListFA4_2[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FABreakFT_2,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FABreakFT_2,
                                        200, 170);         //击破，散落战术，烟雾
                ListFA4_6[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FABreakFT_6,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FABreakFT_6,
                                        200, 170);         //击破，散落战术，烟雾
                ListFA4_7[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FABreakFT_7,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FABreakFT_7,
                                        200, 170);         //击破，散落战术，烟雾
                ListFA4_8[c] = new ContentSys.FA.StctFrmAnime2(125,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_FABreakFT_8,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_FABreakFT_8,
                                        200, 170);         //击破，散落战术，烟雾
            }
        }    //击破效果 散落战术

        /// <param name="_p">播放效果中心</param>
        /// <param name="_brk">播放何种效果</param>
        /// <param name="_c">重复播放多少次</param>
        public void Draw(Microsoft.Xna.Framework.Vector2 _p, AldeRen.EBrkType _brk, int _c)
        {
            // The early exit needs both conditions: the flame flag is set and the relevant spark
            // trail has run out. The trails finish after the flames, so the sparks keep drawing
            // for a while after the sprites stop. For 虎雷_1_2 the check uses trail 4; for the other
            // types it uses trail _c - 1, with _c above 5 taken as 5.
            if (this.IsOver_EnyBreakFlame)
            {
                // The index is fixed at 4 here because DrawBrk_Toraiki_1_2_Count draws its trails
                // only while ListIsBezierOver[4] is false.
                if (_brk == AldeRen.EBrkType.爆3_Toraiki_1_2)
                {
                    if (this.ListIsBezierOver[4])
                        return;
                }
                else
                {
                    // Worked example: _c = 3 checks trail 2, and _c = 8 is clamped to check trail
                    // 4. An _c of 0 or less gives a negative index, which the List indexer rejects
                    // with an exception.
                    if (this.ListIsBezierOver[System.Math.Min(_c, Eny_FAEff_2.Count) - 1])
                        return;
                }
            }

            // The s and b cases share one routine per number and differ only in the Cfg scale and
            // position-amend pair they pass. Any type not listed draws nothing.
            switch (_brk)
            {
                case AldeRen.EBrkType.爆1_Toraiki:
                    if (_c > 5)
                        _c = 5;
                    // Always three slots, whatever _c is: positions 0 to 2 and animations 0 to 2.
                    Draw_BreakFire_Toraiki1_Count(_p, 3);
                    break;
                case AldeRen.EBrkType.爆2_Toraiki:
                    if (_c > 5)
                        _c = 5;
                    Draw_BreakFire_Toraiki2_Count(_p, 3);
                    break;
                case AldeRen.EBrkType.爆3_Toraiki_1_2:
                    if (_c > 5)
                        _c = 5;
                    // This combined routine ignores _c and always draws three layers.
                    this.DrawBrk_Toraiki_1_2_Count(_p);
                    break;
                case AldeRen.EBrkType.s1:
                    this.Draw_FT_1(_p, Cfg.BrkScaleSmall, Cfg.BrkPosAmendSmall);
                    break;
                case AldeRen.EBrkType.s2:
                    this.Draw_FT_2(_p, Cfg.BrkScaleSmall, Cfg.BrkPosAmendSmall);
                    break;
                case AldeRen.EBrkType.s3:
                    this.Draw_FT_3(_p, Cfg.BrkScaleSmall, Cfg.BrkPosAmendSmall);
                    break;
                case AldeRen.EBrkType.b1:
                    this.Draw_FT_1(_p, Cfg.BrkScaleBig, Cfg.BrkPosAmendBig);
                    break;
                case AldeRen.EBrkType.b2:
                    this.Draw_FT_2(_p, Cfg.BrkScaleBig, Cfg.BrkPosAmendBig);
                    break;
                case AldeRen.EBrkType.b3:
                    this.Draw_FT_3(_p, Cfg.BrkScaleBig, Cfg.BrkPosAmendBig);
                    break;

                default:
                    break;
            }
        }
        
        /// <summary>
        /// 用于击破时的点火效果，初始设计用于散弹废案
        /// </summary>
        /// <param name="_p"></param>
        void Draw_FalloutTactics_Test(Microsoft.Xna.Framework.Vector2 _p)  //击破 散落战术 开火前的爆炸效果
        {
            // This routine seeds all five slots, not three. Offsets come from RanHlp.Int(-RanW,
            // RanW) times Res.W, and the same for height, so the spread is much wider than the ±15
            // used elsewhere.
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                for (var c = 1; c < Eny_FAEff_2.Count; c++)
                {
                    pTmp.X = AldeRen.RanHlp.Int(-RanW, RanW) * AldeRen.Res.W;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pTmp.Y = AldeRen.RanHlp.Int(-RanH, RanH) * AldeRen.Res.H;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pFire[c] = _p + pTmp;
                }
            }

            // Here the slowest trail, trail 0, gates the trail drawing.
            if (!this.ListIsBezierOver[0])
                this.Draw_Bezier(_p);
        }
        /// <summary>
        /// 用于击破时的点火效果，散落战术
        /// </summary>
        /// <param name="_p"></param>
        void Draw_FT_1(Microsoft.Xna.Framework.Vector2 _p, float _scl, float _amend)   //击破 散落战术 开火前的爆炸效果
        {
            // First call only: slot 0 takes _p, and slots 1 and 2 take offsets from
            // RanHlp.Int(-15, 15) scaled by Res.W or Res.H and by _amend. _amend therefore widens
            // or narrows the spread of the three bursts.
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[1] = _p + pTmp;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[2] = _p + pTmp;
            }
            
            // fTime grows by a fixed step per call, not by elapsed time, so the stagger depends on
            // the call rate. With a step of 0.02, the second layer first draws on call 7 (0.14 >
            // 0.12) and the third about six calls later.
            this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

            if (fTime > 0)
            {
                // A layer draws only while its current frame is below the last one. The final
                // frame is never drawn, and the layer stops advancing once it gets there.
                if (ListFA4_1[0].CrtFrm < ListFA4_1[0].FrmCount - 1)
                    Draw_FalloutTactics_Type1(pFire[0], ListFA4_1[0].CrtRec, ref ListFA4_1[0], _scl);
            }
            if (fTime > fTimeItv)
            {
                if (ListFA4_2[0].CrtFrm < ListFA4_2[0].FrmCount - 1)
                    Draw_FalloutTactics_Type2(pFire[1], ListFA4_2[0].CrtRec, ref ListFA4_2[0], _scl);
            }
            if (fTime > 0.24f)
            {
                if (ListFA4_6[0].CrtFrm < ListFA4_6[0].FrmCount - 1)
                    Draw_FalloutTactics_Type6(pFire[2], ListFA4_6[0].CrtRec, ref ListFA4_6[0], _scl);
            }
            
            // Completion is tied to the layer that starts last, ListFA4_6[0].
            if (ListFA4_6[0].CrtFrm == ListFA4_6[0].FrmCount - 1)
                IsOver_EnyBreakFlame = true;

            // Trails are drawn around the current _p, not the seeded pFire. They stop advancing
            // once trail 4, the fastest, passes bezierTimeLmt.
            if (!this.ListIsBezierOver[4])
                this.Draw_Bezier(_p);
        }
        /// <summary>
        /// Same timing as Draw_FT_1 but with a different layer order: ListFA4_8, then ListFA4_7,
        /// then ListFA4_1, and the last of these decides completion.
        /// </summary>
        void Draw_FT_2(Microsoft.Xna.Framework.Vector2 _p, float _scl, float _amend)   //击破 散落战术 开火前的爆炸效果
        {
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[1] = _p + pTmp;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[2] = _p + pTmp;
            }

            this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

            if (fTime > 0)
            {
                if (ListFA4_8[0].CrtFrm < ListFA4_8[0].FrmCount - 1)
                    Draw_FalloutTactics_Type8(pFire[0], ListFA4_8[0].CrtRec, ref ListFA4_8[0], _scl);
            }
            if (fTime > fTimeItv)
            {
                if (ListFA4_7[0].CrtFrm < ListFA4_7[0].FrmCount - 1)
                    Draw_FalloutTactics_Type7(pFire[1], ListFA4_7[0].CrtRec, ref ListFA4_7[0], _scl);
            }
            if (fTime > 0.24f)
            {
                if (ListFA4_1[0].CrtFrm < ListFA4_1[0].FrmCount - 1)
                    Draw_FalloutTactics_Type1(pFire[2], ListFA4_1[0].CrtRec, ref ListFA4_1[0], _scl);
            }

            if (ListFA4_1[0].CrtFrm == ListFA4_1[0].FrmCount - 1)
                IsOver_EnyBreakFlame = true;

            if (!this.ListIsBezierOver[4])
                this.Draw_Bezier(_p);
        }
        /// <summary>
        /// Same timing again with layers ListFA4_6, ListFA4_7 and ListFA4_8. The last,
        /// ListFA4_8[0], decides completion.
        /// </summary>
        void Draw_FT_3(Microsoft.Xna.Framework.Vector2 _p, float _scl, float _amend)   //击破 散落战术 开火前的爆炸效果
        {
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[1] = _p + pTmp;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H * _amend;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[2] = _p + pTmp;
            }

            this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

            if (fTime > 0)
            {
                if (ListFA4_6[0].CrtFrm < ListFA4_6[0].FrmCount - 1)
                    Draw_FalloutTactics_Type6(pFire[0], ListFA4_6[0].CrtRec, ref ListFA4_6[0], _scl);
            }
            if (fTime > fTimeItv)
            {
                if (ListFA4_7[0].CrtFrm < ListFA4_7[0].FrmCount - 1)
                    Draw_FalloutTactics_Type7(pFire[1], ListFA4_7[0].CrtRec, ref ListFA4_7[0], _scl);
            }
            if (fTime > 0.24f)
            {
                if (ListFA4_8[0].CrtFrm < ListFA4_8[0].FrmCount - 1)
                    Draw_FalloutTactics_Type8(pFire[2], ListFA4_8[0].CrtRec, ref ListFA4_8[0], _scl);
            }

            if (ListFA4_8[0].CrtFrm == ListFA4_8[0].FrmCount - 1)
                IsOver_EnyBreakFlame = true;

            if (!this.ListIsBezierOver[4])
                this.Draw_Bezier(_p);
        }

        /// <summary>
        /// Draws the current frame of the FT sheet using the shared break scale times _scl, the
        /// shared centre and this type's rotation constant. It then advances the animation by
        /// elapsed milliseconds times Cfg.BrkFrmUpdateSpd. The ref parameter aliases the caller's
        /// array slot, so the advance is kept there for the next call.
        /// </summary>
        void Draw_FalloutTactics_Type1(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _fa, float _scl)
        {
            Game1.BossPtc.DrawEny(Game1.sbBltA,
                                    _p,
                                    _rec,
                                    Game1.Ctt.BreakFT.t1,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkScale * _scl,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkCenter,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Ro_BreakFT_1,
                                    Cfg.BrkColor);

            _fa.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * Cfg.BrkFrmUpdateSpd);
        }
        /// <summary>
        /// Same as Type1 except for the rotation constant Ro_BreakFT_2.
        /// </summary>
        void Draw_FalloutTactics_Type2(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _fa, float _scl)
        {
            Game1.BossPtc.DrawEny(Game1.sbBltA,
                                    _p,
                                    _rec,
                                    Game1.Ctt.BreakFT.t1,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkScale * _scl,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkCenter,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Ro_BreakFT_2,
                                    Cfg.BrkColor);

            _fa.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * Cfg.BrkFrmUpdateSpd);
        }
        /// <summary>
        /// Same as Type1 except for the rotation constant Ro_BreakFT_6.
        /// </summary>
        void Draw_FalloutTactics_Type6(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _fa, float _scl)
        {
            Game1.BossPtc.DrawEny(Game1.sbBltA,
                                    _p,
                                    _rec,
                                    Game1.Ctt.BreakFT.t1,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkScale * _scl,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkCenter,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Ro_BreakFT_6,
                                    Cfg.BrkColor);

            _fa.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * Cfg.BrkFrmUpdateSpd);
        }
        /// <summary>
        /// Same as Type1 except for the rotation constant Ro_BreakFT_7.
        /// </summary>
        void Draw_FalloutTactics_Type7(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _fa, float _scl)
        {
            Game1.BossPtc.DrawEny(Game1.sbBltA,
                                    _p,
                                    _rec,
                                    Game1.Ctt.BreakFT.t1,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkScale * _scl,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkCenter,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Ro_BreakFT_7,
                                    Cfg.BrkColor);

            _fa.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * Cfg.BrkFrmUpdateSpd);
        }
        /// <summary>
        /// Same as Type1 except for the rotation constant Ro_BreakFT_8.
        /// </summary>
        void Draw_FalloutTactics_Type8(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _fa, float _scl)
        {
            Game1.BossPtc.DrawEny(Game1.sbBltA,
                                    _p,
                                    _rec,
                                    Game1.Ctt.BreakFT.t1,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkScale * _scl,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.BrkCenter,
                                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Ro_BreakFT_8,
                                    Cfg.BrkColor);

            _fa.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * Cfg.BrkFrmUpdateSpd);
        }

        /// <summary>
        /// Seeds offset positions only for slots 1 to _c - 1. With _c of 3, slots 3 and 4 keep 9999
        /// and are never read here.
        /// </summary>
        void Draw_BreakFire_Toraiki1_Count(Microsoft.Xna.Framework.Vector2 _p, int _c)       //击破效果 虎雷1
        {
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                for (var c = 1; c < _c; c++)
                {
                    pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pFire[c] = _p + pTmp;
                }
            }

            // Slot 0 alone gates the whole group. Slots 1 and 2 are advanced by the same amount on
            // each call, and once slot 0 is at its last frame the flag is set instead of drawing.
            if (this.ListFA3_1[0].CrtFrm < this.ListFA3_1[0].FrmCount - 1)
            {
                for (var c = 0; c < _c; c++)
                {
                    // The same frame is drawn five times at one spot, stacking the sprite onto
                    // itself.
                    for (var n = 0; n < 5; n++)
                        Game1.BossPtc.DrawEny(pFire[c],
                                              this.ListFA3_1[c].CrtRec,
                                                Game1.Ctt.BreakToraiki.t1,
                                                ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_ToraikiBreak1,
                                                ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_ToraikiBreak1,
                                              0);

                    // Each slot advances once per call, after its five draws, at elapsed
                    // milliseconds times 5.5.
                    this.ListFA3_1[c].Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * 5.5f);
                }
            }
            else
            {
                this.IsOver_EnyBreakFlame = true;
            }

            // Here the slowest trail, trail 0, gates the trail drawing.
            if (!this.ListIsBezierOver[0])
                this.Draw_Bezier(_p);
        }
        /// <summary>
        /// Same as the Toraiki1 routine, but it uses the second sheet, ListFA3_2, and advances
        /// frames at 0.5 times elapsed milliseconds, a tenth of the 5.5 used for the first sheet.
        /// </summary>
        void Draw_BreakFire_Toraiki2_Count(Microsoft.Xna.Framework.Vector2 _p, int _c)       //击破效果 虎雷2
        {
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                for (var c = 1; c < _c; c++)
                {
                    pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                    pFire[c] = _p + pTmp;
                }
            }

            if (this.ListFA3_2[0].CrtFrm < this.ListFA3_2[0].FrmCount - 1)
            {
                for (var c = 0; c < _c; c++)
                {
                    for (var n = 0; n < 5; n++)
                        Game1.BossPtc.DrawEny(pFire[c],
                                              this.ListFA3_2[c].CrtRec,
                                                Game1.Ctt.BreakToraiki.t2,
                                                ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_ToraikiBreak2,
                                                ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_ToraikiBreak2,
                                              0);

                    this.ListFA3_2[c].Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * 0.5f);
                }
            }
            else
            {
                this.IsOver_EnyBreakFlame = true;
            }

            if (!this.ListIsBezierOver[0])
                this.Draw_Bezier(_p);
        }
        
        /// <summary>
        /// 击破效果播放 虎雷 1-2 复合效果
        /// </summary>
        /// <param name="_p"></param>
        void DrawBrk_Toraiki_1_2_Count(Microsoft.Xna.Framework.Vector2 _p)
        {
            // Seeds three positions with ±15 offsets scaled by Res.W or Res.H, with no amend
            // factor.
            if (this.pFire[0].X == 9999 && this.pFire[0].Y == 9999)
            {
                pFire[0] = _p;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[1] = _p + pTmp;
                pTmp.X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pTmp.Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H;           //击破效果的播放位置，点火随机存在 -RanW ~ RanW 个像素的偏移值
                pFire[2] = _p + pTmp;
            }

            // Shares fTime with the FT routines. Only Init resets it.
            this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

            if (fTime > 0)
            {
                if (ListFA3_1[0].CrtFrm < ListFA3_1[0].FrmCount - 1)
                    DrawBrk_Toraiki_Sub1(pFire[0], ListFA3_1[0].CrtRec, ref ListFA3_1[0]);
            }
            if (fTime > fTimeItv)
            {
                // The middle layer uses the second sheet's slot 1, so it keeps a frame counter
                // separate from the first sheet's slots 0 and 2.
                if (ListFA3_2[1].CrtFrm < ListFA3_2[1].FrmCount - 1)
                    DrawBrk_Toraiki_Sub2(pFire[1], ListFA3_2[1].CrtRec, ref ListFA3_2[1]);
            }
            if (fTime > 0.24f)
            {
                if (ListFA3_1[2].CrtFrm < ListFA3_1[2].FrmCount - 1)
                    DrawBrk_Toraiki_Sub1(pFire[2], ListFA3_1[2].CrtRec, ref ListFA3_1[2]);
            }

            // The effect ends when the third layer, ListFA3_1[2], reaches its last frame.
            if (ListFA3_1[2].CrtFrm == ListFA3_1[2].FrmCount - 1)
                this.IsOver_EnyBreakFlame = true;

            if (!this.ListIsBezierOver[4])
                this.Draw_Bezier(_p);
        }
        /// <summary>
        /// Four stacked draws at half the configured Toraiki1 scale, then one frame advance at 5.5
        /// times elapsed milliseconds.
        /// </summary>
        void DrawBrk_Toraiki_Sub1(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _frmAnime)
        {
            for (var n = 0; n < 4; n++)
                Game1.BossPtc.DrawEny(_p,
                                      _rec,
                                        Game1.Ctt.BreakToraiki.t1,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_ToraikiBreak1 * 0.5f,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_ToraikiBreak1,
                                      0);

            _frmAnime.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * 5.5f);
        }
        /// <summary>
        /// Same as Sub1, but it draws the second sheet at three quarters of its scale. It advances
        /// at 5.5 here, not the 0.5 used in Draw_BreakFire_Toraiki2_Count, so that sheet plays
        /// faster in the combined effect.
        /// </summary>
        void DrawBrk_Toraiki_Sub2(Microsoft.Xna.Framework.Vector2 _p, Microsoft.Xna.Framework.Rectangle _rec, ref ContentSys.FA.StctFrmAnime2 _frmAnime)
        {
            for (var n = 0; n < 4; n++)
                Game1.BossPtc.DrawEny(_p,
                                      _rec,
                                        Game1.Ctt.BreakToraiki.t2,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_ToraikiBreak2 * 0.75f,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_ToraikiBreak2,
                                      0);
            _frmAnime.Update((float)Game1.t.ElapsedGameTime.TotalMilliseconds * 5.5f);
        }


        const float bezierTimeLmt = 0.65f;   //贝塞尔曲线的播放总时间参数，当超过此时间时，不开始播放了
        const float bezierScale = 0.25f;    //贝塞尔曲线播放点的缩放尺寸
        /// <summary>
        /// Start delay of the second staggered layer. The third layer starts at 0.24, twice this
        /// value, which is written as a literal in each routine.
        /// </summary>
        const float fTimeItv = 0.12f;              //火焰播放时间内的时间间隔

        Effect2D.Bezier.DynamicPath.Bezier_Dynamic001 breakBezier = new Effect2D.Bezier.DynamicPath.Bezier_Dynamic001();   //被击破时敌机的贝塞尔坐标
        Microsoft.Xna.Framework.Vector2 BraverBltPtcScale = 0.8f * AldeRen.Res.V2;
        /// <summary>
        /// Scratch offset reused by every seeding block. Each use sets X and Y before reading them,
        /// so no value carries over between calls.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 pTmp = Microsoft.Xna.Framework.Vector2.Zero;
        /// <summary>
        /// These five lists run in parallel: index c in ListBezierPath, ListPBezier,
        /// ListIsBezierOver, ListBezierTime and ListBezierTimePrm describes the same trail.
        /// Init_爆炸1 fills them in step.
        /// </summary>
        List<Effect2D.Bezier.DynamicPath.Bezier_Dynamic001> ListBezierPath = new List<Effect2D.Bezier.DynamicPath.Bezier_Dynamic001>();
        List<List<Microsoft.Xna.Framework.Vector2>> ListPBezier = new List<List<Microsoft.Xna.Framework.Vector2>>();
        List<bool> ListIsBezierOver = new List<bool>();
        List<float> ListBezierTime = new List<float>();
        List<float> ListBezierTimePrm = new List<float>();

        /// <summary>
        /// 火焰的贝塞尔绘制效果
        /// </summary>
        /// <param name="_p"></param>
        void Draw_Bezier(Microsoft.Xna.Framework.Vector2 _p)
        {
            // Every trail is advanced on each call, including finished ones. Their timers keep
            // rising, but Draw_Bezier_Sub returns true for them without drawing.
            for (var c = 0; c < Eny_FAEff_2.Count; c++)
            {
                // The point list is rebuilt from scratch on each call, so it holds only this
                // frame's control points.
                this.ListPBezier[c].Clear();
                this.ListBezierPath[c].Update();
                // The timer grows by elapsed time times the trail's rate, so faster trails reach
                // bezierTimeLmt sooner.
                this.ListBezierTime[c] += AldeRen.MovTimeHlp.TElps * this.ListBezierTimePrm[c];
                this.ListIsBezierOver[c] = Draw_Bezier_Sub(this.ListIsBezierOver[c], this.ListBezierTime[c], this.ListBezierPath[c], this.ListPBezier[c], _p);
            }
        }
        bool Draw_Bezier_Sub(bool _isOver, float _t, Effect2D.Bezier.DynamicPath.Bezier_Dynamic001 _path, List<Vector2> _v2, Microsoft.Xna.Framework.Vector2 _p)
        {
            // Below the limit, each control point's canvas entry selected by its flag is shifted
            // by _p and collected, and a particle is drawn at the first point only. This needs at
            // least one control point, since _v2[0] is read.
            if (_t < bezierTimeLmt)
            {
                for (var c = 0; c < _path.ctrl.Num; c++)
                    _v2.Add(_path.ctrl.ListCanvas[c][_path.ctrl.ListFlag[c]] + _p);

                Game1.Ctt.cPtc.DrawR(_v2[0], bezierScale, Game1.sbBltA);
            }
            else
                _isOver = true;

            // While the timer is below the limit, _isOver is returned as given. Timers only grow
            // between Init calls, so once a trail is over it stays over.
            return _isOver;
        }
    }



    /// <summary>
    /// 用于击破时播放的弹幕破碎效果 类似 THStg
    /// </summary>
    public class EnyBltFAEffect
    {
        ContentSys.FA.StctFrameAnime3 Fa;           //播放动画
        Vector2 Og;
        float Ro;

        public float Scale;                         //缩放尺寸
        /// <summary>
        /// Init sets this to 35% of the starting scale. Once Scale is no longer above it, Draw
        /// snaps Scale to 0.
        /// </summary>
        float scaleSmallLmt;                     //缩放尺寸，当逐步缩小至此尺寸，则判定为已经结束

        public bool IsOver; //播放结束

        /// <summary>
        /// Opaque white tint shared by every instance, so SpriteBatch draws the texture colours
        /// unchanged.
        /// </summary>
        static Microsoft.Xna.Framework.Color c = new Microsoft.Xna.Framework.Color(255, 255, 255, 255);
        /// <summary>
        /// Draw places one copy of the current frame at each entry. Init replaces it with an empty
        /// list.
        /// </summary>
        public System.Collections.Generic.List<Microsoft.Xna.Framework.Vector2> ListPos;
        public bool IsLoadListPos;

        
        /// <summary>
        /// Must run before Draw: ListPos stays null until this creates it, and Scale and its limit
        /// depend on Res.W at the moment Init is called.
        /// </summary>
        public void Init()
        {
            this.IsOver = false;
            this.ListPos = new List<Vector2>();
            this.IsLoadListPos = false;

            // Worked example: with Res.W of 1, Scale starts at 2.4 and the limit becomes 0.84.
            this.Scale = 2.4f * AldeRen.Res.W;
            this.scaleSmallLmt = this.Scale * 0.35f;
            
            Fa = new ContentSys.FA.StctFrameAnime3(9,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.X_BltBreak2,
                                        ContentSys.ContentCtrl.Ctt2DPrmDefine.Y_BltBreak2,
                                        16, 16);

            // (8, 8) is the centre of one 16 by 16 frame, so rotation and scaling happen around
            // the sprite centre.
            this.Og = new Microsoft.Xna.Framework.Vector2(8, 8);
            this.Ro = 0;
        }
        public void Draw()
        {
            if (this.IsOver) return;
            // After the scale snaps to zero, the effect is marked finished and Draw returns here
            // before any other work.
            if (this.Scale == 0) { this.IsOver = true; return; }

            if (Fa.CrtFrm < Fa.FrmCount - 1)
            {
                // Rotation and shrinking both scale with TElps, so their speed follows elapsed
                // time rather than the call count.
                this.Ro += AldeRen.MovTimeHlp.TElps * 14;  //旋转效果

                // Example with Res.W 1 and TElps 1/60: each call removes 0.25, so Scale goes 2.4,
                // 2.15 and on down to 0.65. On the next call 0.65 is not above 0.84, so Scale
                // becomes 0 and that call draws at zero size. The call after that marks the effect
                // over.
                if (this.Scale > this.scaleSmallLmt)
                {
                    this.Scale -= AldeRen.MovTimeHlp.TElps * 15;  //缩小效果
                }
                else
                {
                    this.Scale = 0;
                }

                // Every position gets the same frame, rotation and scale. With an empty ListPos
                // nothing is drawn, but the rotation and shrink still advance.
                for (int k = 0; k < this.ListPos.Count; k++)
                {
                    Game1.sbBltA.Draw(Game1.Ctt.c.弹幕姐妹素材._01Texture,
                                        ListPos[k],
                                        Fa.CrtRec,
                                        c,
                                        this.Ro,
                                        Og,
                                        this.Scale,//打出此缩放值
                                        Microsoft.Xna.Framework.Graphics.SpriteEffects.None,
                                        0);
                }
            }
            else
            {
                // The finished flag is also set when the frame animation reaches its last frame.
                this.IsOver = true;
            }
        }
    }
}
