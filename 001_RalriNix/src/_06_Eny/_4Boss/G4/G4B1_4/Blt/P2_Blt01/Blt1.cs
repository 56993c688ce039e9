/*
 * Draws six rings of 18 bullets that start at the enemy position and spiral outward, ring i
 * starting once the shared timer passes i × 0.01. Draw advances that timer and hands each started
 * ring to Draw_Sub, passing the ring's own speed vector and delay timer by ref. Draw_Sub places,
 * moves, draws and hit-tests that ring's bullets. Init must run before the first Draw, because it
 * sets the speed vectors to (150, 150); until then they are zero.
 */
using System;
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01
{
    public class Blt1
    {
        #region 字段

        #region Blt2
        private float fTimeSub0;
        private float fTimeSub1;
        private float fTimeSub2;
        private float fTimeSub3;
        private float fTimeSub4;
        private float fTimeSub5;
        private const int BNum = 18;
        /// <summary>
        /// A ring's own timer must pass this value before its speed vector starts growing.
        /// </summary>
        private const float fTimeSubLmt = 1;     //时间延迟启动.

        public Vector2 v2r0;     //对Blt2，旋转速度的附加速度.
        public Vector2 v2r1;     //对Blt2，旋转速度的附加速度.
        public Vector2 v2r2;     //对Blt2，旋转速度的附加速度.
        public Vector2 v2r3;     //对Blt2，旋转速度的附加速度.
        public Vector2 v2r4;     //对Blt2，旋转速度的附加速度.
        public Vector2 v2r5;     //对Blt2，旋转速度的附加速度.

        private float fTime;        //时间，延时启动.
        private const float itv = 0.01f;        //子弹启动间距时间.

        private const float spd_Ro = 1650;        //旋转速度
        private const float fRSpdPrm = 450;        //对速度附加加速度.

        /// <summary>
        /// Ring N uses listN together with v2rN and fTimeSubN; Draw pairs them by case number, so
        /// the three must stay matched.
        /// </summary>
        public List<Blt2备份Blt2备份_Model> list0 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list1 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list2 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list3 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list4 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list5 = new List<Blt2备份Blt2备份_Model>();

        #endregion

        #endregion

        #region 方法

        #region 构造
        public Blt1()
        {
            // Example: 3600 / 18 = 200, so bullet 17 starts at phase 3400, and this is the same in
            // all six rings.
            for (int i = 0; i < BNum; i++)
            {
                // Phases are spread evenly over the 3600-step circle, one per shot.
                list0.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list1.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list2.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list3.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list4.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list5.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// Resets the speeds, delays and placement sentinels, but not the bullets' phases, which
        /// only the constructor sets.
        /// </summary>
        public void Init()
        {
            v2r0 = new Vector2(150, 150);
            fTimeSub0 = 0;

            v2r1 = new Vector2(150, 150);
            fTimeSub1 = 0;

            v2r2 = new Vector2(150, 150);
            fTimeSub2 = 0;

            v2r3 = new Vector2(150, 150);
            fTimeSub3 = 0;

            v2r4 = new Vector2(150, 150);
            fTimeSub4 = 0;

            v2r5 = new Vector2(150, 150);
            fTimeSub5 = 0;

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
        #endregion

        #region Draw

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            // Ring 3 needs fTime above 0.03. The return at the first unstarted ring skips all
            // later rings for that call. Rings that have already started keep drawing while the
            // timer is paused, because their thresholds stay passed.
            for (int i = 0; i < 6; i++)
            {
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
                        default: break;
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void Draw_Sub(Vector2 _enyPos, ref List<Blt2备份Blt2备份_Model> _list, ref Vector2 _r, ref float _fTimeSub)
        {
            // Placement happens once per Init; after that the ring no longer follows the enemy.
            if (_list[0].P.X == 9999)
            {
                for (int i = 0; i < BNum; i++)
                    _list[i].P = _enyPos;
            }

            // This delay counts on every call, regardless of _isHp0 or the collided flag.
            _fTimeSub += Cfg.ItvPlus / Res.W;
            if (_fTimeSub > fTimeSubLmt)
            {
                // Because _r refers to the ring's field, the growth persists: every later call
                // adds ItvPlus × 450 to both components.
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }

            for (int i = 0; i < BNum; i++)
            {
                // A bullet flagged IsStorm is frozen: its phase, movement, drawing and hit test
                // all stop.
                if (!_list[i].IsStorm)
                {
                    #region 回转速度.
                    _list[i].P_num += Cfg.ItvPlus / Res.W * spd_Ro;
                    // A phase that reaches 3600 resets to 0 instead of wrapping around.
                    if (_list[i].P_num >= 3600) _list[i].P_num = 0;
                    // Convert.ToInt32 rounds to nearest, so 3599.6 becomes 3600; the next line
                    // clamps that to the last index, 3599.
                    _list[i].P_num_int = Convert.ToInt32(_list[i].P_num);
                    if (_list[i].P_num_int >= 3600) _list[i].P_num_int = 3599;

                    // Vector2 times Vector2 multiplies component-wise, so _r.X and _r.Y scale the
                    // two axes separately.
                    _list[i].P += Cir.c3600.cir[_list[i].P_num_int] * Cfg.ItvPlus * _r;

                    Game1.Ctt.cShot.DrawBig红(_list[i].P, Game1.sbBltA);

                    #region BraverColl
                    Game1.coll._04x04_ForBraver(_list[i].P);
                    #endregion
                    #endregion
                }
            }
        }
        #endregion

        #endregion
    }
}
