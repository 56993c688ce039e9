/*
 * Shared base for upgrade items that drift across the screen as a yellow charm and end on contact
 * with the player or when their path runs out. The constructor clamps the spawn point inside the
 * play area and aims a first straight segment at a random diagonal offset. Each Draw advances only
 * the earliest unfinished of up to nine segments. When one finishes, the next starts from its end
 * point using the same offset sizes. Contact with the player's rectangle stops all movement and
 * stores the first contact point in pLast, which subclasses read to switch from drawing the item
 * icon to drawing their message.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._01_Braver;
using RalriNix._01_Braver.CoverFire._3Trace;
using RalriNix._06_Eny;
using RalriNix._06_Eny._7UpgradeItm.CoverFire;
using RalriNix._043_FA.Ptc._3;

namespace RalriNix._06_Eny._7UpgradeItm
{
    public class BaseCtrl
    {
        /// <summary>
        /// Set when the charm's rectangle meets the player's. From then on BaseDraw moves and draws
        /// nothing.
        /// </summary>
        private bool isCollToBraver;//是否和我相撞?

        /// <summary>
        /// Countdown created with 3. Subclasses advance it after contact to time how long their
        /// message stays, and they set IsOver when it reports done.
        /// </summary>
        public OTT IsOverDelay;//播放火力增加的文字的时间

        /// <summary>
        /// Charm sprite, drawn at whichever segment is active.
        /// </summary>
        public FA_椭圆符咒 a1;//黄符符咒
        //黄符符咒的创建和时间间隔
        public bool IsOver;//该类是否被2条直线碰撞过,如果碰撞过就没有意义了
        //黄符球
        public Vector2 pLast;//第一次碰撞点坐标
        
        public bool IsCollToBraver
        {
            get { return isCollToBraver; }
        }
        //黄符半径对应的半径比
        private float yAdj1;

        /// <summary>
        /// Shadow offset for message text: two scaled units right of and below the yellow copy.
        /// </summary>
        public Vector2 pAdj;
        //文字的左下角坐标的偏移量
        private const float pAdj_Bg = 20;
        //地图范围定义
        public Rectangle rec;

        //宝石的碰撞范围(4个碰撞)
        private int recW;
        /// <summary>
        /// Half extents of rec. They are subtracted from the charm position so the rectangle is
        /// centred on it.
        /// </summary>
        private int recH;

        /// <summary>
        /// Scratch target for the next segment, written by Draw_初始化Ptp.
        /// </summary>
        public Vector2 pTmp;

        public int iTmp;

        /// <summary>
        /// Absolute sizes of the first random offset. Every later segment reuses them; only the
        /// signs change with the quadrant of the finished segment.
        /// </summary>
        public float fX;
        public float fY;

        /// <summary>
        /// Holds the random offset at first, then the clamped end point of the first segment.
        /// </summary>
        public Vector2 pDirBg;
        //方向坐标
        private Vector2 pBg;

        private _1Radiation t1;
        private _2Concentrate t2;
        private _3Trace t3;
        private _4Magic t4;

        public PtpOneTime ptp1;
        public PtpOneTime ptp2;
        public PtpOneTime ptp3;
        public PtpOneTime ptp4;
        public PtpOneTime ptp5;
        public PtpOneTime ptp6;
        public PtpOneTime ptp7;
        public PtpOneTime ptp8;
        public PtpOneTime ptp9;

        /// <summary>
        /// Movement speed per update, already scaled by Res.W.
        /// </summary>
        public float spd;

        public string scoreStr
        {
            get { return Score.SCoverFire.ToString(); }
        }

        public string ChargingSpeedUp
        {
            get { return "Charging    Speed    Up"; }
        }

        public BaseCtrl(Vector2 _pBg)
        {
            IsOverDelay = new OTT(3);

            yAdj1 = 30 * Res.W;

            t1 = new _1Radiation();
            t2 = new _2Concentrate();
            t3 = new _3Trace();
            t4 = new _4Magic();

            pBg = _pBg;

            // Clamp the spawn point into the play area. A point past an edge is moved 20 scaled
            // units inside it, not onto the edge. For example, an X below WMin*W becomes
            // (WMin+20)*W.
            if (pBg.X < Res.WMin * Res.W)
            {
                pBg.X = Res.WMin * Res.W + pAdj_Bg * Res.W;
            }
            if (pBg.X > Res.WMax * Res.W)
            {
                pBg.X = Res.WMax * Res.W - pAdj_Bg * Res.W;
            }
            if (pBg.Y < 0 * Res.W)
            {
                pBg.Y = 0 + pAdj_Bg * Res.W;
            }
            if (pBg.Y > Res.HMax * Res.W)
            {
                pBg.Y = Res.HMax * Res.W - pAdj_Bg * Res.W;
            }

            IsOver = false;
            isCollToBraver = false;

            // 9999 marks that no contact has happened yet. Subclasses compare pLast.X against it
            // to choose between the icon and the message.
            pLast = new Vector2(9999, 9999);
            pAdj = new Vector2(2, 2) * Res.W;

            IsOverDelay.Init();

            // Rectangle is a struct, so rec is a copy, and moving it every frame leaves the shared
            // rectangle unchanged.
            rec = Game1.coll.Rec80x80;
            recW = rec.Width / 2;
            recH = rec.Height / 2;

            spd = Spd.UpgradeItm * Res.W;

            a1 = new FA_椭圆符咒(false);
            a1.Init();
            // Each case fixes a sign pair for the two axes, with magnitudes taken from the 1 to 10
            // range given to RanHlp.Flt.
            iTmp = RanHlp.Int(0, 4);
            switch (iTmp)
            {
                case 0:
                    pDirBg = new Vector2(RanHlp.Flt(-10, -1), RanHlp.Flt(-10, -1));
                    break;
                case 1:
                    pDirBg = new Vector2(RanHlp.Flt(1, 10), RanHlp.Flt(1, 10));
                    break;
                case 2:
                    pDirBg = new Vector2(RanHlp.Flt(-10, -1), RanHlp.Flt(1, 10));
                    break;
                case 3:
                    pDirBg = new Vector2(RanHlp.Flt(1, 10), RanHlp.Flt(-10, -1));
                    break;
            }

            fX = Math.Abs(pDirBg.X);
            fY = Math.Abs(pDirBg.Y);

            // The offset becomes an absolute target and is pulled back onscreen if needed. The
            // first segment runs from the clamped spawn point to that target.
            pDirBg = pBg + pDirBg;
            pDirBg = IsOutScr.AdjPosIfOutScr(ref pDirBg);
            ptp1 = new PtpOneTime(pBg, pDirBg);
        }
        /// <summary>
        /// Builds the segment after _ptp. It starts at the current position of _ptp and moves by
        /// (fX, fY), with signs chosen by the quadrant _ptp reports; for example, Q1 gives (-fX,
        /// -fY). The target is pulled onscreen, and the new segment is written into the caller's
        /// field through _ptpRef.
        /// </summary>
        public void Draw_初始化Ptp(PtpOneTime _ptp, ref PtpOneTime _ptpRef)
        {
            switch (_ptp.Q)
            {
                case EQuadrant.Q1:
                    pTmp = _ptp.RealPos + new Vector2(-fX, -fY);
                    break;
                case EQuadrant.Q2:
                    pTmp = _ptp.RealPos + new Vector2(-fX, fY);
                    break;
                case EQuadrant.Q3:
                    pTmp = _ptp.RealPos + new Vector2(fX, fY);
                    break;
                case EQuadrant.Q4:
                    pTmp = _ptp.RealPos + new Vector2(fX, -fY);
                    break;
            }
            pTmp = IsOutScr.AdjPosIfOutScr(ref pTmp);
            _ptpRef = new PtpOneTime(_ptp.RealPos, pTmp);
        }
        /// <summary>
        /// Called once per frame. The first chain moves and draws only the earliest unfinished
        /// segment. The second chain creates the next segment once the latest one has finished, so
        /// the charm continues from the next frame. When ptp9 finishes, IsOver ends the item. ptp1
        /// is read without a null check because the constructor always sets it.
        /// </summary>
        public void BaseDraw(E符咒Type _type)
        {
            if (isCollToBraver)
            {
                return;
            }

            if (ptp1 != null && !ptp1.IsOver) _Draw黄符(ptp1, _type);
            else if (ptp2 != null && !ptp2.IsOver) _Draw黄符(ptp2, _type);
            else if (ptp3 != null && !ptp3.IsOver) _Draw黄符(ptp3, _type);
            else if (ptp4 != null && !ptp4.IsOver) _Draw黄符(ptp4, _type);
            else if (ptp5 != null && !ptp5.IsOver) _Draw黄符(ptp5, _type);
            else if (ptp6 != null && !ptp6.IsOver) _Draw黄符(ptp6, _type);
            else if (ptp7 != null && !ptp7.IsOver) _Draw黄符(ptp7, _type);
            else if (ptp8 != null && !ptp8.IsOver) _Draw黄符(ptp8, _type);
            else if (ptp9 != null && !ptp9.IsOver) _Draw黄符(ptp9, _type);

            if (ptp1.IsOver && ptp2 == null) Draw_初始化Ptp(ptp1, ref ptp2);
            else if (ptp2 != null && ptp2.IsOver && ptp3 == null) Draw_初始化Ptp(ptp2, ref ptp3);
            else if (ptp3 != null && ptp3.IsOver && ptp4 == null) Draw_初始化Ptp(ptp3, ref ptp4);
            else if (ptp4 != null && ptp4.IsOver && ptp5 == null) Draw_初始化Ptp(ptp4, ref ptp5);
            else if (ptp5 != null && ptp5.IsOver && ptp6 == null) Draw_初始化Ptp(ptp5, ref ptp6);
            else if (ptp6 != null && ptp6.IsOver && ptp7 == null) Draw_初始化Ptp(ptp6, ref ptp7);
            else if (ptp7 != null && ptp7.IsOver && ptp8 == null) Draw_初始化Ptp(ptp7, ref ptp8);
            else if (ptp8 != null && ptp8.IsOver && ptp9 == null) Draw_初始化Ptp(ptp8, ref ptp9);
            else if (ptp9 != null && ptp9.IsOver) IsOver = true;
        }

        /// <summary>
        /// Moves the segment one step, passing the bomb state to Update_always, and draws the charm
        /// at 0.44 scale. It then ends the segment if it has left the screen. Only a segment still
        /// running is tested against the player.
        /// </summary>
        private void _Draw黄符(PtpOneTime _ptp, E符咒Type _type)
        {
            //画黄符(与黄符运动有关的放在一起)
            //暂时黄符忽略和山等的碰撞
            _ptp.Update_always(spd, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);//做方向运动_炸弹出现的时候

            a1.Draw(Game1.sbNM, _ptp.RealPos, 0.44000003f * Res.V2, _type);//画黄符
            //界限出去,结束显示
            if (!_ptp.IsOver)
                if (IsOutScr.Chk000(_ptp.RealPos))
                {
                    _ptp.IsOver = true;
                }
            //与AC相撞,结束,设置参数
            if (!_ptp.IsOver)
            {
                // Centre rec on the charm; the casts truncate the position to whole pixels.
                rec.X = (int)_ptp.RealPos.X - recW;
                rec.Y = (int)_ptp.RealPos.Y - recH;

                if (Game1.RecBraver.Intersects(rec))
                {
                    isCollToBraver = true;
                    // Only the first contact point is kept, so the message stays in place on later
                    // frames.
                    if (pLast.X == 9999)
                    {
                        pLast = _ptp.RealPos;
                    }
                }
            }
        }
        //画相应的武器类型
        public void _Draw箭头(PtpOneTime _ptp, ECoverFireType _type)
        {
            // Any type not listed here draws nothing.
            switch (_type)
            {
                case ECoverFireType.Concentrate:
                    t2.Draw(_ptp.RealPos);
                    break;

                case ECoverFireType.Radiation:
                    t1.Draw(_ptp.RealPos);
                    break;

                case ECoverFireType.Trace:
                    t3.Draw(_ptp.RealPos);
                    break;
            }
        }
        /// <summary>
        /// Draws the magic recharge icon through the t4 helper.
        /// </summary>
        public void _DrawMagicCharging(PtpOneTime _ptp)
        {
            t4.Draw(_ptp.RealPos);
        }
    }
}
