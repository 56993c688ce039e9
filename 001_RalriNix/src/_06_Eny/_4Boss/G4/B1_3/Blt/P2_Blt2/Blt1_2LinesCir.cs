/*
 * Draws six groups of 18 red shots that leave the enemy and move along a steadily turning heading,
 * with a step that keeps growing, so each group loops outward. Draw advances a shared clock and
 * enables group i once that clock passes 0.01·i. Draw_Sub then moves each enabled group, using
 * that group's own radius vector and timer passed by ref. A group's shots are placed at the enemy
 * on its first Draw_Sub call. Shots flagged IsStorm stay where they are and are not drawn.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt2
{
    public class Blt1
    {
        /// <summary>
        /// Shared clock for the group start delays; it stops growing while _isHp0 is true or the
        /// player is marked collided.
        /// </summary>
        private float fTime = 0;
        /// <summary>
        /// Delay between groups in fTime units: group 3 starts once fTime exceeds 0.03.
        /// </summary>
        private const float itv = 0.01f;
        /// <summary>
        /// 角度/转圈数：一圈是360度
        /// </summary>
        private const float spd_Ro = 1650;
        /// <summary>
        /// Per-frame growth of both radius components, scaled by Cfg.ItvPlus, once a group's own
        /// timer passes fTimeSubLmt.
        /// </summary>
        private const float fRSpdPrm = 450;
        private const float fTimeSubLmt = 1f;
        /// <summary>
        /// Per-group timers, one per list; each is advanced only by Draw_Sub for its own group, and
        /// after one unit it starts growing the matching v2r radius.
        /// </summary>
        private float fTimeSub0;
        private float fTimeSub1;
        private float fTimeSub2;
        private float fTimeSub3;
        private float fTimeSub4;
        private float fTimeSub5;
        /// <summary>
        /// Per-group radius vectors; Init resets them to (150, 150), and Draw_Sub scales each
        /// shot's step by them component by component.
        /// </summary>
        public Vector2 v2r0;
        public Vector2 v2r1;
        public Vector2 v2r2;
        public Vector2 v2r3;
        public Vector2 v2r4;
        public Vector2 v2r5;
        const int BNum = 18;
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list0 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list1 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list2 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list3 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list4 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list5 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public Blt1()
        {
            // The 18 shots start evenly spread over the 3600-step circle. Init does not reset
            // P_num, so a later run starts from the angles where the last one stopped.
            for (int i = 0; i < BNum; i++)
            {
                // 3600 / BNum is integer division giving 200, so shot i starts at angle 200·i: 0,
                // 200, ... 3400.
                list0.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list1.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list2.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list3.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list4.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list5.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
            }
        }
        /// <summary>
        /// Resets radii, group timers and the shared clock, and marks every shot unplaced through
        /// its model's Init.
        /// </summary>
        public void Init()
        {
            v2r0 = new Vector2(150, 150);
            fTimeSub0 = 0f;
            v2r1 = new Vector2(150, 150);
            fTimeSub1 = 0f;
            v2r2 = new Vector2(150, 150);
            fTimeSub2 = 0f;
            v2r3 = new Vector2(150, 150);
            fTimeSub3 = 0f;
            v2r4 = new Vector2(150, 150);
            fTimeSub4 = 0f;
            v2r5 = new Vector2(150, 150);
            fTimeSub5 = 0f;
            for (int i = 0; i < BNum; i++)
            {
                list0[i].Init();
                list1[i].Init();
                list2[i].Init();
                list3[i].Init();
                list4[i].Init();
                list5[i].Init();
            }
            fTime = 0;
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the clock freezes, so no new group starts, but groups already
            // started keep moving.
            if (!_isHp0)
            {
                //素材，令间隔时间
                if (!Cfg.IsStatus_BraverCollided)
                    fTime += Cfg.ItvPlus / Res.W;
            }
            for (int i = 0; i < 6; i++)
            {
                // Because of the break below, groups start strictly in order; with fTime at 0.025
                // only groups 0, 1 and 2 are drawn.
                if (fTime > i * itv)
                {
                    switch (i)
                    {
                        case 0:
                            Draw_Sub(_enyPos, list0, ref v2r0, ref fTimeSub0);
                            break;
                        case 1:
                            Draw_Sub(_enyPos, list1, ref v2r1, ref fTimeSub1);
                            break;
                        case 2:
                            Draw_Sub(_enyPos, list2, ref v2r2, ref fTimeSub2);
                            break;
                        case 3:
                            Draw_Sub(_enyPos, list3, ref v2r3, ref fTimeSub3);
                            break;
                        case 4:
                            Draw_Sub(_enyPos, list4, ref v2r4, ref fTimeSub4);
                            break;
                        case 5:
                            Draw_Sub(_enyPos, list5, ref v2r5, ref fTimeSub5);
                            break;
                    }
                }
                else
                {
                    break;
                }
            }
        }
        private void Draw_Sub(Vector2 _enyPos, System.Collections.Generic.List<Blt2备份Blt2备份_Model> _list, ref Vector2 _r, ref float _fTimeSub)
        {
            // Only the first shot's X is checked for the 9999 marker; all 18 are placed together,
            // so one check covers the group.
            if (_list[0].P.X == 9999)
            {
                for (int i = 0; i < BNum; i++)
                    _list[i].P = _enyPos;
            }
            // This timer keeps running after HP reaches zero, because Draw_Sub is still called for
            // groups that have started.
            _fTimeSub += Cfg.ItvPlus / Res.W;
            if (_fTimeSub > fTimeSubLmt)
            {
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }
            for (int i = 0; i < BNum; i++)
            {
                //继续运动
                if (!_list[i].IsStorm)
                {
                    // The angle advances by spd_Ro steps per unit of Cfg.ItvPlus / Res.W; on
                    // reaching 3600 it restarts at 0, dropping any overshoot.
                    _list[i].P_num += Cfg.ItvPlus / Res.W * spd_Ro;
                    if (_list[i].P_num >= 3600)
                        _list[i].P_num = 0;
                    // Convert.ToInt32 rounds to nearest, so 3599.6 becomes 3600; the clamp below
                    // keeps the index in 0..3599.
                    _list[i].P_num_int = Convert.ToInt32(_list[i].P_num);
                    if (_list[i].P_num_int >= 3600)
                        _list[i].P_num_int = 3599;
                    // The table entry is multiplied component-wise by the radius vector, so a
                    // larger _r gives a longer step each frame.
                    _list[i].P += Cir.c3600.cir[_list[i].P_num_int] * Cfg.ItvPlus * _r;
                    // Each moving shot is drawn and hit-tested every frame; stormed shots skip
                    // both.
                    Game1.Ctt.cShot.DrawBig红(_list[i].P, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(_list[i].P);
                }
            }
        }
    }
    /// <summary>
    /// 备份
    /// </summary>
    public class Blt2备份Blt2备份_Model
    {
        /// <summary>
        /// 点
        /// </summary>
        public Vector2 P;
        /// <summary>
        /// 出发点角度
        /// </summary>
        public int P_Dft;
        /// <summary>
        /// 角度
        /// </summary>
        public float P_num;
        /// <summary>
        /// 目前角度
        /// </summary>
        public int P_num_int;
        /// <summary>
        /// When true the shot is frozen: Draw_Sub neither advances its angle nor moves, draws or
        /// tests it.
        /// </summary>
        public bool IsStorm;
        /// <summary>
        /// 半径
        /// </summary>
        public Vector2 R;
        /// <summary>
        /// Starts at the 9999 marker so the first Draw_Sub places it at the enemy; _P_Dft only sets
        /// P_num.
        /// </summary>
        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            P = new Vector2(9999, 9999);
            P_num = _P_Dft;
        }
        /// <summary>
        /// Marks the shot unplaced through X alone, and clears R and the IsStorm flag.
        /// </summary>
        public void Init()
        {
            P.X = 9999;
            R = Vector2.Zero;
            IsStorm = false;
        }
    }
}
