/*
 * Fires six staggered rings of 18 shots from the enemy position, and each shot spirals as its
 * phase steps through AldeRen.Cir.c3600.cir while its ring's radius vector grows. Draw is called
 * once per frame: it advances a shared clock and starts ring i only after that clock passes i*itv.
 * Draw_Sub then anchors, moves, draws and checks every shot of one ring. Each ring keeps its own
 * list, radius vector v2rN and timer fTimeSubN, passed by ref so Draw_Sub's changes persist in the
 * fields. Init must run before the first Draw so the radii start at (150,150) and every shot is
 * marked unplaced.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01
{
    public class Blt1
    {
        private const float fTimeSubLmt = 1.0f;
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
        /// Clock that staggers the six rings; Draw stops advancing it while _isHp0 or
        /// Cfg.IsStatus_BraverCollided is true, which freezes which rings have started but not the
        /// rings already moving.
        /// </summary>
        private float fTime;
        private const int BNum = 18;
        private const float itv = 0.01f;
        private const float spd_Ro = 1650.0f;
        private const float fRSpdPrm = 450.0f;
        /// <summary>
        /// One list per ring, each with BNum shots; the constructor fills them and Init only resets
        /// the shots, and Draw_Sub indexes 0 to BNum-1 and relies on all 18 being present.
        /// </summary>
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list0 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list1 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list2 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list3 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list4 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        public System.Collections.Generic.List<Blt2备份Blt2备份_Model> list5 = new System.Collections.Generic.List<Blt2备份Blt2备份_Model>();
        /// <summary>
        /// Builds every shot once with its start phase; with BNum 18 the step is 3600/18 = 200,
        /// giving phases 0, 200, ..., 3400.
        /// </summary>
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
        /// Resets each ring to radius vector (150,150) and a zero timer and marks every shot
        /// unplaced, so the next Draw re-anchors them at the enemy; shot phases are not reset and
        /// continue from where they stopped.
        /// </summary>
        public void Init()
        {
            v2r0 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub0 = 0;
            v2r1 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub1 = 0;
            v2r2 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub2 = 0;
            v2r3 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub3 = 0;
            v2r4 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub4 = 0;
            v2r5 = new Microsoft.Xna.Framework.Vector2(150, 150); fTimeSub5 = 0;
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
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) { fTime += Cfg.ItvPlus / AldeRen.Res.W; }
            // Ring i runs once fTime exceeds i*0.01, so ring 3 waits for fTime > 0.03; the
            // thresholds rise with i, so the first ring not yet due ends the loop with return.
            for (int i = 0; i < 6; i++)
            {
                if (fTime > i * itv)
                {
                    switch (i)
                    {
                        case 0:
                            Draw_Sub(_enyPos, ref list0, ref v2r0, ref fTimeSub0);
                            break;
                        case 1:
                            Draw_Sub(_enyPos, ref list1, ref v2r1, ref fTimeSub1);
                            break;
                        case 2:
                            Draw_Sub(_enyPos, ref list2, ref v2r2, ref fTimeSub2);
                            break;
                        case 3:
                            Draw_Sub(_enyPos, ref list3, ref v2r3, ref fTimeSub3);
                            break;
                        case 4:
                            Draw_Sub(_enyPos, ref list4, ref v2r4, ref fTimeSub4);
                            break;
                        case 5:
                            Draw_Sub(_enyPos, ref list5, ref v2r5, ref fTimeSub5);
                            break;
                        default:
                            break;
                    }
                }
                else { return; }
            }
        }
        /// <summary>
        /// On the first call after Init it anchors every shot at _enyPos, then advances the ring
        /// timer, grows the radius vector once the timer passes 1, and steps each shot not flagged
        /// IsStorm.
        /// </summary>
        private void Draw_Sub(Microsoft.Xna.Framework.Vector2 _enyPos, ref System.Collections.Generic.List<Blt2备份Blt2备份_Model> _list, ref Microsoft.Xna.Framework.Vector2 _r, ref float _fTimeSub)
        {
            // A P.X of 9999 marks an unplaced ring; testing only the first shot is enough because
            // Init and the constructor mark all shots together.
            if (_list[0].P.X == 9999f)
                for (int i = 0; i < BNum; i++) _list[i].P = _enyPos;
            _fTimeSub += Cfg.ItvPlus / AldeRen.Res.W;
            // Once the timer passes 1, both radius components grow by ItvPlus*450 per call, e.g.
            // ItvPlus 0.016 adds 7.2 to X and Y each, so the spiral widens steadily.
            if (_fTimeSub > 1)
            {
                _r.X += Cfg.ItvPlus * fRSpdPrm;
                _r.Y += Cfg.ItvPlus * fRSpdPrm;
            }
            for (int i = 0; i < BNum; i++)
                if (!_list[i].IsStorm)
                {
                    // The phase advances by ItvPlus / Res.W * 1650 per call and wraps to 0 at
                    // 3600.
                    _list[i].P_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                    if (_list[i].P_num >= 3600.0f) _list[i].P_num = 0.0f;
                    // Convert.ToInt32 rounds to nearest, so a phase of 3599.6 becomes 3600; that
                    // value is clamped to 3599 to keep the index below 3600.
                    _list[i].P_num_int = System.Convert.ToInt32(_list[i].P_num);
                    if (_list[i].P_num_int >= 3600) _list[i].P_num_int = 3599;
                    // The step is the table entry times ItvPlus, scaled by the ring's radius
                    // vector; Vector2 * Vector2 multiplies X by X and Y by Y.
                    _list[i].P += AldeRen.Cir.c3600.cir[_list[i].P_num_int] * Cfg.ItvPlus * _r;
                    // Drawing and the call to Game1.coll._04x04_ForBraver happen in the same
                    // branch, so a shot flagged IsStorm is neither drawn nor passed on.
                    Game1.Ctt.cShot.DrawBig红(_list[i].P, Game1.sbBltA);
                    Game1.coll._04x04_ForBraver(_list[i].P);
                }
        }
    }
}
