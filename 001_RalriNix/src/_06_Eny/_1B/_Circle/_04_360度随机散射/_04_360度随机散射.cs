/*
 * Fires up to 40 rings of 32 bullets from the emitter, each ring with its own random offset, speed
 * factor, direction row and colour, and ends the pattern when the last bullet leaves the screen or
 * a death timer runs out. Ctrl.Draw calls Blt.Draw each frame; Blt.Draw opens rings as a shared
 * clock grows and stores each drawn bullet's spot in RealPos. Ctrl reads RealPos and sets IsStorm
 * to turn bullets into storm points and gems, and Blt.Draw skips flagged bullets. Blt.Init, run
 * from Ctrl.Init, must come first because it creates IsStorm.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys;
namespace RalriNix._06_Eny._1B._Circle._04_360度随机散射
{
    /// <summary>
    /// 弹幕:圆形发散(360度)
    /// </summary>
    public class Blt
    {
        private static int BGNum = 40;
        private static int BNum = 32;//每三十二个子弹为一圈
        private float fStartRadius;
        const int itvSpd = 200;
        Vector2 v2PosTemp;
        float fRo;
        float[] fAmendX;
        float[] fAmendY;
        float[] fRanSpdPrm;
        /// <summary>
        /// Direction row per ring; multiplied by 5 it also indexes the c0360 rotation table, so row
        /// 71 reads entry 355.
        /// </summary>
        private int[] ranRo;
        private int[] ranColor;
        /// <summary>
        /// Per-ring radius that grows with elapsed time, so rings already anchored keep expanding
        /// while the launch clock is frozen.
        /// </summary>
        private float[] fStartRadius_New;
        public Vector2[] V2Pos;
        public Vector2[,] RealPos;
        public bool[,] IsStorm;
        bool isBeginDrawNext;
        public bool IsBeginDrawNext { get { return isBeginDrawNext; } }
        /// <summary>
        /// Single field shared by all rings: in speed-up mode Draw rewrites it per band, so a later
        /// ring's threshold uses the value left by the ring before it.
        /// </summary>
        float itvRadius = 0;//第二三四群的发射间隔
        float itvRadiusPrm = 22;//第二三四群的发射间隔
        bool isNeedSpdUp;
        float fTempSpdPrm;
        public Blt()
        {
            fStartRadius_New = new float[BGNum];
            V2Pos = new Vector2[BGNum];
            RealPos = new Vector2[BGNum, BNum];
            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            fRanSpdPrm = new float[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }
        public void Init(bool isNeedSpdUp_)
        {
            RealPos = new Vector2[BGNum, BNum];
            IsStorm = new bool[BGNum, BNum];
            isNeedSpdUp = isNeedSpdUp_;
            fStartRadius = 20;//第一圈的半径
            v2PosTemp = Vector2.Zero;
            fRo = 0;
            isBeginDrawNext = false;
            // Otherwise spacing scales with Res.W: W = 1 gives 22 - 2.7 = 19.3, so the starting
            // radius of 20 opens rings 0 and 1 on the first frame.
            if (isNeedSpdUp_)
            {
                itvRadius = itvRadiusPrm;
                fTempSpdPrm = 1;
            }
            else
            {
                itvRadius = itvRadiusPrm * AldeRen.Res.W - 2.7f * AldeRen.Res.W;
                fTempSpdPrm = 2.08f;
            }
            for (int i = 0; i < BGNum; i++)
            {
                //1 以第一个子弹为开始时间
                fStartRadius_New[i] = 0;
                //2 设置子弹总体偏移量
                fAmendX[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;
                fAmendY[i] = AldeRen.RanHlp.Flt(-10, 10) * AldeRen.Res.W;
                // An X of 9999 marks a ring with no anchor yet; Draw captures the emitter position
                // in its place.
                V2Pos[i].X = 9999;
                //3 速度偏移量
                fRanSpdPrm[i] = AldeRen.RanHlp.Flt(1, 1.2f) * AldeRen.Res.W;
                //4 循环360度时
                //4.1 设置角度偏移
                ranRo[i] = AldeRen.RanHlp.Int(0, 71);//随机一个
                //4.2 设置颜色
                ranColor[i] = AldeRen.RanHlp.Int(0, 7);
            }
        }
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fStartRadius += Cfg.ItvPlus / AldeRen.Res.W * itvSpd;
            // Stays true once the last ring is anchored, until the next Init.
            if (V2Pos[BGNum - 1].X != 9999) isBeginDrawNext = true;
            for (int i = 0; i < BGNum; i++)
            {
                // Ring i opens at radius itvRadius * i; with spacing 22 and a start of 20, ring 1
                // waits until the radius reaches 22.
                if (fStartRadius >= itvRadius * i)
                {
                    if (isNeedSpdUp)
                    {
                        // Bands of 30 rings: rings 0-29 get speed 1 and spacing 22, rings 30-39
                        // get 1.27 and 21.7.
                        for (int k = 0; k < 5; k++) if (i >= 30 * k && i < 30 * (k + 1))
                            {
                                fTempSpdPrm = 1 + 0.27f * k;
                                itvRadius = itvRadiusPrm - 0.3f * k;
                            }
                        for (int k = 5; k < 10; k++) if (i >= 30 * k && i < 30 * (k + 1))
                            {
                                itvRadius = itvRadiusPrm - 0.3f * k;
                            }
                    }
                    if (V2Pos[i].X != 9999)
                    {
                        fStartRadius_New[i] += AldeRen.MovTimeHlp.TElps * itvSpd;
                        for (int j = 0; j < BNum; j++) if (!IsStorm[i, j])
                            {
                                // Spot = table direction times the ring radius, random factor and
                                // band speed, plus the anchor scaled by Cfg.ItvPlus and the ring's
                                // fixed offset.
                                v2PosTemp.X = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * fStartRadius_New[i] * fRanSpdPrm[i] * fTempSpdPrm + V2Pos[i].X * Cfg.ItvPlus + fAmendX[i];
                                v2PosTemp.Y = AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * fStartRadius_New[i] * fRanSpdPrm[i] * fTempSpdPrm + V2Pos[i].Y * Cfg.ItvPlus + fAmendY[i];
                                RealPos[i, j] = v2PosTemp;
                                fRo = AldeRen.Cir.c0032.ro[j] + AldeRen.Cir.c0360.ro[ranRo[i] * 5];
                                DrawBlts(v2PosTemp, ContentSys.ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]], fRo);
                                Game1.coll._04x04_ForBraver(v2PosTemp);
                            }
                    }
                    else
                    {
                        // Anchoring takes this frame; the ring is first drawn on the next.
                        V2Pos[i] = _p;
                    }
                }
                else
                {
                    // Rings open in order, so the first ring not yet due ends the frame's work.
                    return;//当第一圈没有渲染完后,后面的等待---该圈第一对圈产生的子弹
                }
            }
        }
        private void DrawBlts(Vector2 _p, Rectangle rec, float _ro)
        {

            Game1.sbBltA.Draw(Game1.Ctt.c.弹幕姐妹素材._01Texture,
                                _p, rec, Color.White, _ro,
                      ContentSys.ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Center,
                                AldeRen.Res.V2,
                                SpriteEffects.None, 0);
        }
    }
    /// <summary>
    /// 以飞机为圆点
    /// </summary>
    public class Ctrl : BltBase, IBlt
    {
        Blt blt = new Blt();
        public Ctrl() : base() { }
        public void Init()
        {
            BaseInit();
            blt.Init(true);
        }
        /// <summary>
        /// After _isHp0 turns true, the first frame sweeps bullets near _enyPos into the storm,
        /// later frames animate it, and the pattern ends when either death timer reaches its limit.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }
                }
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }
        /// <summary>
        /// Each matched bullet is flagged in IsStorm, so across both sweeps it is collected and
        /// worth one gem at most once.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.RealPos == null) return;
            if (blt.RealPos != null)
                for (int i = 0; i < blt.RealPos.GetLength(0); i++)
                    for (int j = 0; j < blt.RealPos.GetLength(1); j++)
                    {
                        if (blt.RealPos[i, j].X != 9999 && !blt.IsStorm[i, j])
                        {
                            distX = MathHelper.Distance(blt.RealPos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.RealPos[i, j].Y, _pos.Y);
                            if (AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.RealPos[i, j]);
                                blt.IsStorm[i, j] = true;
                                Game1.score.AddGem(1);
                            }
                        }
                    }
        }

        /// <summary>
        /// Looks only at the final bullet of the final ring and rewrites IsOver from that test
        /// every frame.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.RealPos[blt.RealPos.GetLength(0) - 1, blt.RealPos.GetLength(1) - 1];
            IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
        }
    }
}
