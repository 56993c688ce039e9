/*
 * Adds and runs the bullets an enemy releases on death. EnyHPChk_死尸弹 is a one-shot gate: on its
 * first call it reads Cfg.eDifficulty and adds nothing under _1N, one bullet to
 * Game1.bltAfterBrk_1Blt under _2H, or a pair to Game1.bltAfterBrk_2Blt under _3L. The pools keep
 * parallel lists indexed together. Each Draw first removes at most one bullet that hit a magic
 * collision rectangle, came within the storm check while the defense field is active, or met
 * Chk020. It then advances, draws and collision-tests every remaining bullet.
 */
using Magic1 = RalriNix._043_FA.MagicLineSys.Magic1;
using Magic2 = RalriNix._043_FA.MagicLineSys.Magic2;
using Magic3 = RalriNix._043_FA.MagicLineSys.Magic3;
using Magic4 = RalriNix._043_FA.MagicLineSys.Magic4;
using Magic5_1 = RalriNix._043_FA.MagicLineSys.Magic5_1;
using Magic5_2 = RalriNix._043_FA.MagicLineSys.Magic5_2;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace RalriNix._043_FA
{
    /// <summary>
    /// Each instance fires at most once: IsOver latches after the first call under _1N, _2H or _3L,
    /// whether or not a bullet was added.
    /// </summary>
    public class EnyHPChk_死尸弹
    {
        private bool IsOver;

         public EnyHPChk_死尸弹()
        {
            IsOver = false;
        }

        /// <summary>
        /// _pBg is the start point and _pEd the end point handed on to PtpOneTime. A difficulty
        /// outside the three cases leaves IsOver false, so the check repeats on the next call.
        /// </summary>
        public void Draw(Vector2 _pBg, Vector2 _pEd)
        {
            if (IsOver)
                return;

            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    IsOver = true;
                    break;

                case AldeRen.EDifficulty._2H:
                    if (!IsOver)
                    {
                        // If Chk020 holds for the start point, no bullet is added but the gate
                        // still closes.
                        if (AldeRen.IsOutScr.Chk020(_pBg))
                            IsOver = true;
                        else
                        {
                            // Queued into the shared single-bullet pool, whose own Draw moves and
                            // draws it from then on.
                            Game1.bltAfterBrk_1Blt.Add(_pBg, _pEd, AldeRen.Spd.DeadBltSpd);

                            IsOver = true;
                        }
                    }
                    break;

                case AldeRen.EDifficulty._3L:
                    if (!IsOver)
                    {
                        if (AldeRen.IsOutScr.Chk020(_pBg))
                            IsOver = true;
                        else
                        {
                            // Under _3L the shared two-bullet pool takes the entry and turns it
                            // into a pair of bullets.
                            Game1.bltAfterBrk_2Blt.Add(_pBg, _pEd, AldeRen.Spd.DeadBltSpd);
                            IsOver = true;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Pool of single corpse bullets. ptp, rect and spd are parallel lists where index i describes
    /// one bullet, and every add or removal touches all three so they stay the same length.
    /// </summary>
    public class EnyHPChk_死尸弹_1Blt
    {
        public System.Collections.Generic.List<PtpOneTime> ptp;

        public System.Collections.Generic.List<Rectangle> rect;

        private bool isRectRemove;

        public System.Collections.Generic.List<float> spd;

        private float distX;

        private float distY;

        private Vector2 v2Tmp = Vector2.Zero;

         public EnyHPChk_死尸弹_1Blt()
        {
            ptp = new System.Collections.Generic.List<PtpOneTime>();
            rect = new System.Collections.Generic.List<Rectangle>();
            spd = new System.Collections.Generic.List<float>();
        }

        /// <summary>
        /// Empties the pool; Draw's catch block also calls it.
        /// </summary>
        public void Init()
        {
            ptp.Clear();
            rect.Clear();
            spd.Clear();
        }

        public void Add(Vector2 _pBg, Vector2 _pEd, float _spd)
        {
            ptp.Add(new PtpOneTime(_pBg, _pEd));
            spd.Add(_spd);

            // Placeholder only: Draw rebuilds this rectangle from the bullet's position before any
            // test.
            rect.Add(new Rectangle(0, 0, 10, 10));
        }

        public void Draw()
        {
            // Outside play, nothing moves, is drawn or is removed.
            if (!Cfg.IsOnPlay)
                return;

            try
            {
                // step1 移除
                for (int i = 0; i < ptp.Count; ++i)
                {
                    isRectRemove = false;
                    // A 10 by 10 box centered on the truncated position: RealPos (100.7, 50.2)
                    // gives Rectangle(95, 45, 10, 10).
                    rect[i] = new Rectangle((int)ptp[i].RealPos.X - 5, (int)ptp[i].RealPos.Y - 5, 10, 10);

                    if (!isRectRemove)
                    {
                        // The six Magic_Coll.Rec lists are tested in order, and the first
                        // intersection ends the search for this bullet.
                        for (int j = 0; j < Magic1.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic1.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic2.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic2.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic3.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic3.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic4.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic4.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic5_1.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic5_1.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic5_2.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic5_2.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    // ====
                    if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    {
                        // Per-axis absolute distances to Game1.Braver.PReal, handed to IsInStorm
                        // together with Game1.Storm_Small.
                        distX = MathHelper.Distance(ptp[i].RealPos.X, Game1.Braver.PReal.X);
                        distY = MathHelper.Distance(ptp[i].RealPos.Y, Game1.Braver.PReal.Y);

                        if (AldeRen.IsOutScr.IsInStorm(distX, distY, Game1.Storm_Small))
                        {
                            Draw_Remove(i);
                            // A removal ends the whole pass, so at most one bullet leaves per Draw
                            // and the indices shifted by RemoveAt are not visited. The other
                            // bullets are checked again on later calls.
                            break;
                        }
                    }

                    // ---外部移除检查
                    if (AldeRen.IsOutScr.Chk020(ptp[i].RealPos) || isRectRemove)
                    {
                        Draw_Remove(i);

                        break;
                    }
                }

                // step2 运行
                for (int i = 0; i < ptp.Count; ++i)
                {
                    // 运行
                    ptp[i].Update_always(spd[i] * AldeRen.Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                    // 画图
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, ptp[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);

                    // 碰撞
                    Game1.coll._04x04_ForBraver(ptp[i].RealPos);
                }
            }

            catch
            {
                // Any exception in either pass empties all three lists through Init.
                Init();
            }
        }

        /// <summary>
        /// Removes index _i from all three lists together, keeping them aligned.
        /// </summary>
        private void Draw_Remove(int _i)
        {
            ptp.RemoveAt(_i);
            spd.RemoveAt(_i);
            rect.RemoveAt(_i);
        }
    }

    /// <summary>
    /// Pool of corpse bullet pairs: ptp1[i] and ptp2[i] are the two bullets of entry i, and they
    /// share one rect and one spd entry.
    /// </summary>
    public class EnyHPChk_死尸弹_2Blt
    {
        public System.Collections.Generic.List<PtpOneTime> ptp1;

        public System.Collections.Generic.List<PtpOneTime> ptp2;

        public System.Collections.Generic.List<Rectangle> rect;

        private bool isRectRemove;

        public System.Collections.Generic.List<float> spd;

        /// <summary>
        /// Used both as the X offset of each end point from the target and as the side of the
        /// collision box.
        /// </summary>
        private const int roMax = 10;

        private float distX;

        private float distY;

        // ---

        private Vector2 v2Tmp = Vector2.Zero;

         public EnyHPChk_死尸弹_2Blt()
        {
            ptp1 = new System.Collections.Generic.List<PtpOneTime>();
            ptp2 = new System.Collections.Generic.List<PtpOneTime>();
            rect = new System.Collections.Generic.List<Rectangle>();
            spd = new System.Collections.Generic.List<float>();
        }

        public void Init()
        {
            ptp1.Clear();
            ptp2.Clear();
            rect.Clear();
            spd.Clear();
        }

        public void Add(Vector2 _pBg, Vector2 _pEd, float _spd)
        {
            // v2Tmp is a reused field, but Vector2 is a value type, so each PtpOneTime call
            // receives its own copy. With _pEd (200, 300), the ends are (190, 300) and (210, 300),
            // both starting from _pBg.
            v2Tmp.Y = _pEd.Y;

            v2Tmp.X = _pEd.X - roMax;
            ptp1.Add(new PtpOneTime(_pBg, v2Tmp));
            // One rect per pair, added alongside ptp1; Draw overwrites it before use.
            rect.Add(new Rectangle(0, 0, roMax, roMax));

            v2Tmp.X = _pEd.X + roMax;
            ptp2.Add(new PtpOneTime(_pBg, v2Tmp));

            spd.Add(_spd);
        }

        public void Draw()
        {
            if (!Cfg.IsOnPlay)
                return;

            try
            {
                // step1 移除
                for (int i = 0; i < ptp1.Count; ++i)
                {
                    isRectRemove = false;
                    // Only ptp1's position is boxed and tested. With roMax 10, the box spans X-5
                    // to X+5, centered the same way as in the single pool.
                    rect[i] = new Rectangle((int)ptp1[i].RealPos.X - 5, (int)ptp1[i].RealPos.Y - 5, roMax, roMax);

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic1.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic1.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic2.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic2.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic3.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic3.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic4.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic4.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic5_1.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic5_1.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    if (!isRectRemove)
                    {
                        for (int j = 0; j < Magic5_2.Magic_Coll.Rec.Count; j++)
                        {
                            if (rect[i].Intersects(Magic5_2.Magic_Coll.Rec[j]))
                            {
                                isRectRemove = true;
                                break;
                            }
                        }
                    }

                    // ====
                    if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    {
                        distX = MathHelper.Distance(ptp1[i].RealPos.X, Game1.Braver.PReal.X);
                        distY = MathHelper.Distance(ptp1[i].RealPos.Y, Game1.Braver.PReal.Y);

                        if (AldeRen.IsOutScr.IsInStorm(distX, distY, Game1.Storm_Small))
                        {
                            // Removal works by pair: Draw_Remove drops both bullets of entry i,
                            // based on ptp1's checks alone.
                            Draw_Remove(i);
                            break;
                        }
                    }

                    // ---外部移除检查
                    if (AldeRen.IsOutScr.Chk020(ptp1[i].RealPos) || isRectRemove)
                    {
                        Draw_Remove(i);

                        break;
                    }
                }

                // step2 运行
                for (int i = 0; i < ptp1.Count; ++i)
                {
                    // 运行
                    ptp1[i].Update_always(spd[i] * AldeRen.Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    // ptp2 uses the same spd[i] scaled by AldeRen.Res.W, so both bullets of a pair
                    // advance at the same rate.
                    ptp2[i].Update_always(spd[i] * AldeRen.Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                    // 画图
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, ptp1[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, ptp2[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);

                    // 碰撞
                    Game1.coll._04x04_ForBraver(ptp1[i].RealPos);
                    // Each bullet of the pair is collision-tested on its own position.
                    Game1.coll._04x04_ForBraver(ptp2[i].RealPos);
                }
            }

            catch
            {
                // Any exception in either pass empties all four lists through Init.
                Init();
            }
        }

        /// <summary>
        /// Removes entry _i from ptp1, ptp2, rect and spd together so that the four lists stay
        /// index aligned.
        /// </summary>
        private void Draw_Remove(int _i)
        {
            ptp1.RemoveAt(_i);
            ptp2.RemoveAt(_i);
            rect.RemoveAt(_i);
            spd.RemoveAt(_i);
        }
    }
}
