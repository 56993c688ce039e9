/*
 * Fires six copies of an 18-shot spinning ring from the boss, one copy after another. Blt1 keeps
 * six parallel sets of state: a shot list, a radius vector and a sub-timer. Draw starts set i once
 * the shared clock passes 0.01·i, then hands each started set to Draw_Sub by reference. Draw_Sub
 * places a set's shots on the enemy on its first pass. Every call after that turns each shot's
 * phase and moves it along the looked-up direction, scaled by the set's radius, which starts
 * growing after one time unit. Init must run before Draw to restore the 9999 markers and reset the
 * clocks.
 */
using AldeRen;
using System;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt01
{
    public class Blt1
    {
        /// <summary>
        /// Shots per set. Integer 3600 / 18 gives a phase step of 200, so start phases run 0, 200,
        /// … 3400.
        /// </summary>
        private const int BNum = 18;
        /// <summary>
        /// A set's radius stays at its Init value until that set's own sub-timer passes 1.
        /// </summary>
        private const float fTimeSubLmt = 1;

        /// <summary>
        /// Radius for set 0. Each v2r field pairs with the list and sub-timer of the same number;
        /// Init sets it to (150,150) and after that it only grows.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 v2r0;
        private float fTimeSub0;

        public Microsoft.Xna.Framework.Vector2 v2r1;
        private float fTimeSub1;

        public Microsoft.Xna.Framework.Vector2 v2r2;
        private float fTimeSub2;

        public Microsoft.Xna.Framework.Vector2 v2r3;
        private float fTimeSub3;

        public Microsoft.Xna.Framework.Vector2 v2r4;
        private float fTimeSub4;

        public Microsoft.Xna.Framework.Vector2 v2r5;
        private float fTimeSub5;

        /// <summary>
        /// Shared clock that decides how many of the six sets have started.
        /// </summary>
        private float fTime;
        private const float itv = 0.01f;

        private const float spd_Ro = 1650f;
        private const float fRSpdPrm = 450f;
        public List<Blt2备份Blt2备份_Model> list0 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list1 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list2 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list3 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list4 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list5 = new List<Blt2备份Blt2备份_Model>();

        public Blt1()
        {
            for (int i = 0; i < BNum; i++)
            {
                // Start phases are spread evenly over the 3600-step circle, so each shot has its
                // own direction.
                list0.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list1.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list2.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list3.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list4.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list5.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
            }
        }

        /// <summary>
        /// Rewinds all six sets to radius (150,150), zero sub-timers and unplaced shots. Shots keep
        /// their current phase, because P_num is set only by the model constructor.
        /// </summary>
        public void Init()
        {
            v2r0 = new Microsoft.Xna.Framework.Vector2(150, 150);
            fTimeSub0 = 0;

            v2r1 = new Microsoft.Xna.Framework.Vector2(150, 150);
            fTimeSub1 = 0;

            v2r2 = new Microsoft.Xna.Framework.Vector2(150, 150);
            fTimeSub2 = 0;

            v2r3 = new Microsoft.Xna.Framework.Vector2(150, 150);
            fTimeSub3 = 0;

            v2r4 = new Microsoft.Xna.Framework.Vector2(150, 150);
            fTimeSub4 = 0;

            v2r5 = new Microsoft.Xna.Framework.Vector2(150, 150);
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

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            // The shared clock stands still at zero HP or while Cfg.IsStatus_BraverCollided is
            // set, so no new set starts then. Sets that have already started keep moving.
            if (_isHp0 == false)
                if (Cfg.IsStatus_BraverCollided == false)
                    fTime += Cfg.ItvPlus / AldeRen.Res.W;

            int EfctNum = 6;
            for (int i = 0; i < EfctNum; i++)
            {
                // Sets start in order. With fTime = 0.025, sets 0–2 pass (0, 0.01, 0.02) and set 3
                // fails, so the loop returns and sets 4–5 are never checked. While fTime is still
                // 0, nothing is drawn.
                if (fTime > (i * itv))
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

        /// <summary>
        /// The radius and sub-timer are value types, so they come in by ref for the changes to
        /// persist in the caller's fields.
        /// </summary>
        private void Draw_Sub(Microsoft.Xna.Framework.Vector2 _enyPos, ref List<Blt2备份Blt2备份_Model> _list, ref Microsoft.Xna.Framework.Vector2 _r, ref float _fTimeSub)
        {
            // An X of 9999 marks an unplaced set. All its shots jump to the enemy position and
            // then move in this same call.
            if (_list[0].P.X == 9999)
            {
                for (int i = 0; i < BNum; i++) _list[i].P = _enyPos;
            }

            _fTimeSub += Cfg.ItvPlus / AldeRen.Res.W;
            if (_fTimeSub > fTimeSubLmt)
            {
                // After the sub-timer passes 1, each call adds ItvPlus·450 to both radius
                // components, so the ring keeps widening.
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }

            // Shots with IsStorm set are frozen: their phase, position, drawing and collision are
            // all skipped.
            for (int i = 0; i < BNum; i++)
                if (_list[i].IsStorm == false)
                {
                    _list[i].P_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                    if (_list[i].P_num >= 3600) _list[i].P_num = 0;
                    _list[i].P_num_int = Convert.ToInt32(_list[i].P_num);
                    // Convert.ToInt32 rounds to the nearest integer, so 3599.6 becomes 3600.
                    // Clamping to 3599 keeps the index inside the table.
                    if (_list[i].P_num_int >= 3600) _list[i].P_num_int = 3599;
                    // This is a component-wise product: the table direction times ItvPlus, with X
                    // scaled by _r.X and Y by _r.Y.
                    _list[i].P += Cir.c3600.cir[_list[i].P_num_int] * Cfg.ItvPlus
                              * _r;

                    Game1.Ctt.cShot.DrawBig红(_list[i].P, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(_list[i].P);
                }
        }
    }

    public class Blt2备份Blt2备份_Model
    {
        public Microsoft.Xna.Framework.Vector2 P;
        public int P_Dft;
        public float P_num;
        public int P_num_int;
        public bool IsStorm;
        public Microsoft.Xna.Framework.Vector2 R;

        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            P = new Microsoft.Xna.Framework.Vector2(9999, 9999);
            P_num = _P_Dft;
        }

        public void Init()
        {
            P.X = 9999;
            R = Microsoft.Xna.Framework.Vector2.Zero;
            IsStorm = false;
        }
    }
}
