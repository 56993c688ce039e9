/*
 * Moves, draws and culls groups of three bullets that fly from one start point toward a fan of end
 * points. Add appends one group to five parallel lists. Draw first removes a group that hit a
 * magic collision rectangle, is inside the small storm while the defense field is on, or has left
 * the screen. It then advances, draws and checks every remaining bullet against the player. Any
 * exception inside Draw clears all lists through Init.
 */
using RalriNix._00_Hlp.BreakCtrl_Eny;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._043_FA
{
    public class EnyHPChk_死尸弹_3Blt
    {
        /// <summary>
        /// ptp1, ptp2, ptp3, rect and spd are parallel lists: index i in each belongs to the same
        /// group, so every add and every removal must touch all five.
        /// </summary>
        public List<PtpOneTime> ptp1;
        public List<PtpOneTime> ptp2;

        public List<PtpOneTime> ptp3;
        public List<Rectangle> rect;
        /// <summary>
        /// Set for one group inside Draw's first loop once that group's box meets any magic
        /// collision rectangle.
        /// </summary>
        private bool isRectRemove;

        public List<float> spd;

        Vector2 v2Tmp = Vector2.Zero;

        /// <summary>
        /// Side of the square hit box; Draw centers the box on ptp3 by subtracting half of this
        /// (5).
        /// </summary>
        const int roMax = 10;
        float distX, distY;

        public EnyHPChk_死尸弹_3Blt()
        {
            this.ptp1 = new List<PtpOneTime>();
            this.ptp2 = new List<PtpOneTime>();
            this.ptp3 = new List<PtpOneTime>();
            this.rect = new List<Rectangle>();
            this.spd = new List<float>();
        }

        public void Init()
        {
            this.ptp1.Clear();
            this.ptp2.Clear();
            this.ptp3.Clear();
            this.rect.Clear();
            this.spd.Clear();
        }

        public void Add(Vector2 _pBg, Vector2 _pEd, float _spd)
        {
            // The two side bullets aim 10 units left and right of the end point, so an end of
            // (300, 400) gives targets (290, 400) and (310, 400), while ptp3 aims at the end
            // itself.
            v2Tmp.Y = _pEd.Y;
            v2Tmp.X = _pEd.X - 10;
            this.ptp1.Add(new PtpOneTime(_pBg, v2Tmp));

            v2Tmp.X = _pEd.X + 10;
            this.ptp2.Add(new PtpOneTime(_pBg, v2Tmp));

            this.ptp3.Add(new PtpOneTime(_pBg, _pEd));
            // Only a starting box; Draw rebuilds it from ptp3's position before testing.
            this.rect.Add(new Rectangle(0, 0, roMax, roMax));

            this.spd.Add(_spd);
        }

        public void Draw()
        {
            // Outside play the bullets neither move nor draw.
            if (!Cfg.IsOnPlay) { return; }

            try
            {
                for (int i = 0;i < this.ptp1.Count;i++)
                {
                    this.isRectRemove = false;

                    // The box surrounds the middle bullet: at RealPos (100, 200) it becomes (95,
                    // 195, 10, 10).
                    this.rect[i] = new Rectangle(
                        (int)this.ptp3[i].RealPos.X - 5,
                        (int)this.ptp3[i].RealPos.Y - 5,
                        roMax, roMax);
                    
                    if (!this.isRectRemove)
                    {
                        // The six magic collision lists are tested in turn, each only while no
                        // earlier one has matched, and a match ends its own scan.
                        for (int k = 0;
                            k < MagicLineSys.Magic1.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic1.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    if (!this.isRectRemove)
                    {
                        for (int k = 0; k < MagicLineSys.Magic2.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic2.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    if (!this.isRectRemove)
                    {
                        for (int k = 0; k < MagicLineSys.Magic3.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic3.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    if (!this.isRectRemove)
                    {
                        for (int k = 0; k < MagicLineSys.Magic4.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic4.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    if (!this.isRectRemove)
                    {
                        for (int k = 0; k < MagicLineSys.Magic5_1.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic5_1.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    if (!this.isRectRemove)
                    {
                        for (int k = 0; k < MagicLineSys.Magic5_2.Magic_Coll.Rec.Count; k++) if (this.rect[i].Intersects(MagicLineSys.Magic5_2.Magic_Coll.Rec[k]))
                        { this.isRectRemove = true; break; }
                    }

                    // While the defense field is active, the group is removed when ptp1's X and Y
                    // distances to the player fall inside the small storm. Only ptp1 is tested
                    // here and in the screen check below, while the hit box follows ptp3.
                    if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                    {
                        distX = MathHelper.Distance(ptp1[i].RealPos.X, Game1.Braver.PReal.X);
                        distY = MathHelper.Distance(ptp1[i].RealPos.Y, Game1.Braver.PReal.Y);

                        // Breaking after a removal ends this loop, so at most one group is removed
                        // per call and the rest are checked on the next call.
                        if (IsOutScr.IsInStorm(distX, distY, Game1.Storm_Small))
                        { Draw_Remove(i); break; }
                    }

                    if (IsOutScr.Chk020(this.ptp1[i].RealPos) || this.isRectRemove)
                    { Draw_Remove(i); break; }
                }

                // The remaining bullets are moved at their group's speed scaled by Res.W, drawn,
                // and each tested for a 4x4 hit on the player.
                for (int i = 0; i < this.ptp1.Count; i++)
                {
                    this.ptp1[i].Update_always(this.spd[i] * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    this.ptp2[i].Update_always(this.spd[i] * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                    this.ptp3[i].Update_always(this.spd[i] * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, this.ptp1[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, this.ptp2[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, this.ptp3[i].RealPos, Game1.Ctt.cShot.Pic_BltSmallRed);

                    Game1.coll._04x04_ForBraver(this.ptp1[i].RealPos);
                    Game1.coll._04x04_ForBraver(this.ptp2[i].RealPos);
                    Game1.coll._04x04_ForBraver(this.ptp3[i].RealPos);
                }
            }
            catch
            {
                // Any exception in the loops drops every group instead of leaving the lists partly
                // updated.
                Init();
            }
        }


        /// <summary>
        /// Removes group _i from all five lists together so the indexes stay aligned.
        /// </summary>
        private void Draw_Remove(int _i)
        {
            this.ptp1.RemoveAt(_i);
            this.ptp2.RemoveAt(_i);
            this.ptp3.RemoveAt(_i);
            this.rect.RemoveAt(_i);
            this.spd.RemoveAt(_i);
        }
    }
}
