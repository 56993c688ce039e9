/*
 * Fires six rings of 18 red shots from the boss, released one after another as a shared timer
 * passes steps of 0.01, and each ring then spreads while curling. Each ring owns a list of shot
 * models, a radius vector and a sub-timer, and Draw passes the matching three by ref to Draw_Sub.
 * A shot's heading index walks around a 3600-entry circle table, and its position moves by that
 * table entry scaled by the ring's radius vector, so its path curls as it travels. Init must run
 * before the first Draw to reset radii, timers and the 9999 placement marker.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Blt.P2_Blt01
{
    public class Blt1
    {

        private const int BNum = 18;



        /// <summary>
        /// Sub-timer value after which a ring's radius vector starts growing.
        /// </summary>
        const float fTimeSubLmt = 1;

        public Vector2 v2r0;
        private float fTimeSub0;

        public Vector2 v2r1;
        private float fTimeSub1;

        public Vector2 v2r2;
        private float fTimeSub2;

        public Vector2 v2r3;
        private float fTimeSub3;

        public Vector2 v2r4;
        private float fTimeSub4;

        public Vector2 v2r5;
        private float fTimeSub5;

        private float fTime;

        /// <summary>
        /// Gap on fTime between ring releases: ring i starts once fTime exceeds i * 0.01.
        /// </summary>
        private const float itv = 0.01f;
        
        /// <summary>
        /// Heading steps gained per unit of Cfg.ItvPlus / Res.W.
        /// </summary>
        private const float spd_Ro = 1650;
        /// <summary>
        /// Radius growth per unit of Cfg.ItvPlus on each axis, applied once a ring's sub-timer
        /// passes fTimeSubLmt.
        /// </summary>
        private const float fRSpdPrm = 450;

        public List<Blt2备份Blt2备份_Model> list0 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list1 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list2 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list3 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list4 = new List<Blt2备份Blt2备份_Model>();
        public List<Blt2备份Blt2备份_Model> list5 = new List<Blt2备份Blt2备份_Model>();

        public Blt1()
        {
            // Integer math gives 3600 / 18 = 200, so shot i starts at heading 200 * i, from 0 to
            // 3400, and all six lists get the same set.
            for (var i = 0; i < BNum; i++)
            {
                // Starting headings are spread evenly over the 3600-step circle, so each shot has
                // its own direction.
                list0.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list1.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list2.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list3.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list4.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
                list5.Add(new Blt2备份Blt2备份_Model(3600 / BNum * i));
            }
        }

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

            for (var i = 0; i < BNum; i++)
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

        public void Draw(Vector2 _p, bool _isHp0)
        {

            // The shared clock pauses while boss HP is zero or the player has been hit, so no
            // further rings are released then; rings already out keep moving because Draw_Sub's
            // own timers ignore these flags.
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (var i = 0; i < 6; i++)
            {
                
                // Thresholds rise with i, so the first ring not yet due ends the frame; for
                // example fTime = 0.025 draws rings 0 to 2.
                if (fTime > i * itv)
                {
                    switch (i)
                    {
                        case 0: Draw_Sub(_p, ref list0, ref v2r0, ref fTimeSub0); break;
                        case 1: Draw_Sub(_p, ref list1, ref v2r1, ref fTimeSub1); break;
                        case 2: Draw_Sub(_p, ref list2, ref v2r2, ref fTimeSub2); break;
                        case 3: Draw_Sub(_p, ref list3, ref v2r3, ref fTimeSub3); break;
                        case 4: Draw_Sub(_p, ref list4, ref v2r4, ref fTimeSub4); break;
                        case 5: Draw_Sub(_p, ref list5, ref v2r5, ref fTimeSub5); break;
                    };
                }
                else
                {
                    return;
                }
            }
            
        }
        private void Draw_Sub(Vector2 _enyPos, ref List<Blt2备份Blt2备份_Model> _list, ref Vector2 _r, ref float _fTimeSub)
        {


            // 9999 in X marks a ring not yet placed; the first call puts all 18 shots on the enemy
            // position.
            if (_list[0].P.X == 9999)
            {
                for (var i = 0; i < BNum; i++)
                    _list[i].P = _enyPos;
            }

            _fTimeSub += Cfg.ItvPlus / Res.W;


            // After one unit of the ring's own clock the radius vector grows every frame, so the
            // ring widens faster the longer it lives; Init starts it at (150, 150).
            if (_fTimeSub > fTimeSubLmt)
            {
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }
            for (var i = 0; i < BNum; i++)
                if (!_list[i].IsStorm)
                {
                    _list[i].P_num += Cfg.ItvPlus / Res.W * spd_Ro;
                    // Wraps the heading to 0 at a full turn; rounding can still give 3600 (for
                    // example from 3599.6), which the next check clamps to 3599 so the table index
                    // stays in range.
                    if (_list[i].P_num >= 3600) _list[i].P_num = 0;
                    _list[i].P_num_int = System.Convert.ToInt32(_list[i].P_num);
                    if (!(_list[i].P_num_int < 3600)) _list[i].P_num_int = 3599;
                    // Vector times vector multiplies per axis, so X and Y use the radius vector's
                    // own components.
                    _list[i].P += AldeRen.Cir.c3600.cir[_list[i].P_num_int] * Cfg.ItvPlus * _r;
                    Game1.Ctt.cShot.DrawBig红(_list[i].P, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(_list[i].P);
                }
        }
    }
    /// <summary>
    /// One spiral shot: P is its position, with X = 9999 meaning not yet placed, P_num its float
    /// heading index and P_num_int the rounded table index.
    /// </summary>
    public class Blt2备份Blt2备份_Model
    {
        public Vector2 P;
        public int P_Dft;
        public float P_num;
        public int P_num_int;
        public bool IsStorm;
        public Vector2 R;

        public Blt2备份Blt2备份_Model(int _P_Dft)
        {
            P = new Vector2(9999, 9999);
            P_num = _P_Dft;
        }

        /// <summary>
        /// Clears the placement marker and IsStorm but leaves P_num as it is, so a repeated run
        /// resumes headings from where they stopped.
        /// </summary>
        public void Init()
        {
            P.X = 9999;
            R = Vector2.Zero;
            IsStorm = false;
        }
    }
}
