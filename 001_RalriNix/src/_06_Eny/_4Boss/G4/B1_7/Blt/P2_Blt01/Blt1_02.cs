/*
 * Drives six rings of 18 red bullets launched from the enemy position. Draw advances a shared
 * clock and releases ring i once the clock passes i × 0.01, handing Draw_Sub that ring's list,
 * radius vector and subtimer. Draw_Sub snaps a freshly reset ring onto the enemy, steps every
 * bullet's phase through the AldeRen.Cir.c3600 table, scales the table vector by the ring's
 * radius, then draws the bullet and tests it against the player. Init must run before the first
 * Draw because it sets the starting radius of (150, 150).
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt01
{
    public class Blt1
    {
        #region ★成员

        /// <summary>
        /// 18 bullets with phases spread evenly over the 3600-step table.
        /// </summary>
        const int BNum = 18;
        /// <summary>
        /// A ring keeps its starting radius until its own subtimer passes this value. The subtimer
        /// gets the same ItvPlus / Res.W increment as fTime. After that, the radius grows every
        /// frame.
        /// </summary>
        const float fTimeSubLmt = 1;
        /// <summary>
        /// Each v2rN / fTimeSubN pair belongs to listN. The vector scales that ring's per-frame
        /// step, and the subtimer delays the ring's growth.
        /// </summary>
        public Vector2 v2r0; float fTimeSub0;
        public Vector2 v2r1; float fTimeSub1;
        public Vector2 v2r2; float fTimeSub2;
        public Vector2 v2r3; float fTimeSub3;
        public Vector2 v2r4; float fTimeSub4;
        public Vector2 v2r5; float fTimeSub5;


        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list0 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list1 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list2 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list3 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list4 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list5 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();

        float fTime;

        /// <summary>
        /// Ring 0 starts as soon as fTime is above zero, and ring 5 starts once fTime passes 0.05.
        /// </summary>
        const float itv = 0.01f;

        const float spd_Ro = 1650;

        /// <summary>
        /// Evaluates to 450. Once growth starts, each radius component rises by ItvPlus × 450 per
        /// frame.
        /// </summary>
        const float fRSpdPrm = 2.5f * 180;

        public Blt1()
        {
            for (int i = 0; i < BNum; i++)
            {
                // 3600 / 18 is integer division and gives exactly 200, so bullet i starts at table
                // step 200 × i (0, 200, … 3400).
                list0.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list1.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list2.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list3.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list4.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list5.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
            }
        }

        #endregion ★成员

        #region ★方法△

        public void Init()
        {
            // Both radius components start equal and grow by equal amounts, so each ring scales
            // evenly in X and Y.
            v2r0 = new Vector2(150, 150); fTimeSub0 = 0;
            v2r1 = new Vector2(150, 150); fTimeSub1 = 0;
            v2r2 = new Vector2(150, 150); fTimeSub2 = 0;
            v2r3 = new Vector2(150, 150); fTimeSub3 = 0;
            v2r4 = new Vector2(150, 150); fTimeSub4 = 0;
            v2r5 = new Vector2(150, 150); fTimeSub5 = 0;

            for (int i = 0; i < BNum; i++)
            {
                // Sets each bullet to the 9999 marker. P_num is left as it is, so the phases carry
                // on from their current values.
                this.list0[i].Init();
                this.list1[i].Init();
                this.list2[i].Init();
                this.list3[i].Init();
                this.list4[i].Init();
                this.list5[i].Init();
            }

            fTime = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The clock stops while the enemy is at zero HP or the player has collided, which also
            // holds back rings not yet released.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < 6; i++)
            {
                // Thresholds grow with i, so if this ring is not due, no later ring is due either.
                // The else branch therefore returns without checking the rest.
                if (fTime > i * itv)
                {
                    switch (i)
                    {
                        case 0: Draw_Sub(_enyPos, ref list0, ref v2r0, ref fTimeSub0); break;
                        case 1: Draw_Sub(_enyPos, ref list1, ref v2r1, ref fTimeSub1); break;
                        case 2: Draw_Sub(_enyPos, ref list2, ref v2r2, ref fTimeSub2); break;
                        case 3: Draw_Sub(_enyPos, ref list3, ref v2r3, ref fTimeSub3); break;
                        case 4: Draw_Sub(_enyPos, ref list4, ref v2r4, ref fTimeSub4); break;
                        case 5: Draw_Sub(_enyPos, ref list5, ref v2r5, ref fTimeSub5); break;
                    }
                }
                else return;
            }
        }

        /// <summary>
        /// 实际绘画子弹
        /// </summary>
        /// <param name="_enyPos"></param>
        /// <param name="_list"></param>
        /// <param name="_r"></param>
        private void Draw_Sub(Vector2 _enyPos, ref System.Collections.Generic.List<Blt2备份Blt2备份_Model> _list, ref Vector2 _r, ref float _fTimeSub)
        {
            // Only the first bullet is checked, because Init resets all 18 together. On the first
            // frame after Init, the whole ring is placed at the enemy's current position.
            if (_list[0].P.X == 9999)
            {
                for (int j = 0; j < BNum; j++) _list[j].P = _enyPos;
            }
            // The subtimer only runs once the ring has been released. Unlike fTime, it keeps
            // running at zero HP or after a collision.
            _fTimeSub += Cfg.ItvPlus / AldeRen.Res.W;

            if (_fTimeSub > fTimeSubLmt)
            {
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }

            // Bullets inside the storm are frozen: their phase, position, drawing and collision
            // test are all skipped.
            for (int j = 0; j < BNum; j++) if (!_list[j].IsStorm)
                {
                    _list[j].P_num = _list[j].P_num + Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                    // The wrap resets to 0 rather than subtracting 3600, so any overshoot is
                    // dropped. For example, 3605 becomes 0, not 5.
                    if (_list[j].P_num >= 3600) _list[j].P_num = 0;
                    _list[j].P_num_int = Convert.ToInt32(_list[j].P_num);
                    // Convert.ToInt32 rounds to the nearest integer, so a P_num of 3599.6 gives
                    // 3600. This clamp keeps the index at 3599 or below.
                    if (_list[j].P_num_int >= 3600) _list[j].P_num_int = 3599;
                    // The table vector is multiplied component-wise by the ring's radius and by
                    // ItvPlus, then added as this frame's step. With r = (150, 150), the step is
                    // 150 × ItvPlus times the table vector.
                    _list[j].P += AldeRen.Cir.c3600.cir[_list[j].P_num_int] * Cfg.ItvPlus * _r;

                    Game1.Ctt.cShot.DrawBig红(_list[j].P, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(_list[j].P); // 碰撞感应
                }
        }

        #endregion ★方法△
    }

    /// <summary>
    /// Holds per-bullet state: a position that uses X = 9999 as the "not yet placed" marker, a
    /// phase into the 3600-step table with its rounded index, and the storm flag.
    /// </summary>
    public class Blt2备份Blt2备份_Model
    {
        public Vector2 P; // 弹药坐标
        public int P_Dft;
        public float P_num; // 第几个位移量(1~3600)
        public int P_num_int; // 第几个位移量(1~3600) 四舍五入以后
        public bool IsStorm; // 弹药是否在风暴内

        public Vector2 R;

        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            // The bullet starts unplaced, and the constructor argument becomes its starting phase.
            P = new Vector2(9999, 9999);
            P_num = _P_Dft;
        }

        public void Init()
        {
            P.X = 9999;
            R = Vector2.Zero;

            IsStorm = false;
        }
    }
}
