/*
 * Fires eight bullet clusters from the boss, one after another, each made of eight bullets that
 * loop in circles while the cluster drifts in one direction. The first cluster to fire captures
 * the player's position, and every later cluster aims at that same point from wherever the enemy
 * is when it fires. A second Draw overload takes the drift direction from the caller on every
 * frame instead of aiming. Init must run before Draw so that the not-yet-fired markers are set.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_扭曲自机狙
{
    public class Blt
    {
        private float fTime = 0;
        public SubBlt[] list = new SubBlt[8];
        /// <summary>
        /// Cluster i fires once fTime exceeds i*0.022, so all eight are out once fTime passes
        /// 0.154.
        /// </summary>
        private const float itv = 0.022f;
        /// <summary>
        /// Holds the aim point; 9999 in X means it has not been captured yet.
        /// </summary>
        private Vector2 edPos =new Vector2(9999,9999);

        public Blt(float _bSpd)
        {
            for (int i = 0; i < this.list.Length; i++) this.list[i] = new SubBlt(_bSpd);
        }

        public void Init()
        {
            this.edPos = new Vector2(9999, 9999);
            this.fTime = 0;
            for (int i = 0; i < this.list.Length; i++) this.list[i].Init();
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) this.fTime += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.list.Length; i++)
            {
                if (this.fTime > i * itv)
                {
                    // Plays the shot sound only on the first frame that each cluster is due.
                    this.PlaySE(i);
                    // The aim point is captured only once per Init, so every cluster heads for
                    // where the player was when the first one fired.
                    if (this.edPos.X == 9999) this.edPos = Game1.Braver.PReal;
                    this.list[i].Draw(_p, this.edPos, _isHp0);
                }
                else break;
            }
        }

        private void PlaySE(int i)
        {
            if (!this.list[i].isPlaySE)
            {
                this.list[i].isPlaySE = true;
                Game1.SE.PlaySE_EnyShot1(0.2f);
            }
        }

        /// <summary>
        /// Same release timing as the other Draw, but it plays no sound and passes _ro through as
        /// the drift direction.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0, int _ro)
        {
            if (!_isHp0) this.fTime += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < this.list.Length; i++)
            {
                if (this.fTime > i * itv)
                {
                    if (this.edPos.X == 9999) this.edPos = Game1.Braver.PReal;
                    this.list[i].Draw(_p, this.edPos, _isHp0, _ro);
                }
                else break;
            }
        }

        public class SubBlt
        {
            public P2Blt02_Model[] m = new P2Blt02_Model[8];

            private float fTime;
            private const float spd_Ro = 2350f;
            private const float spd1 = 100f;
            private float spd2 = AldeRen.Spd.B190;
        
            private int ro = 0;
            public bool isPlaySE = false;

            /// <summary>
            /// _bSpd replaces the default drift speed for every bullet in the cluster.
            /// </summary>
            public SubBlt(float _bSpd)
            {
                this.spd2 = _bSpd;
                for (int i = 0; i < this.m.Length; i++) this.m[i] = new P2Blt02_Model();
            }

            public void Init()
            {
                // The eight bullets start evenly spaced an eighth of a turn apart (450 of 3600),
                // so their loops are out of phase.
                this.m[0].Init(0);
                this.m[1].Init(900);
                this.m[2].Init(1800);
                this.m[3].Init(2700);
                this.m[4].Init(450);
                this.m[5].Init(1350);
                this.m[6].Init(2250);
                this.m[7].Init(3150);
                this.fTime = 0;
                this.isPlaySE = false;
            }

            public void Draw(Vector2 _p, Vector2 _pEd, bool _isHp0)
            {
                // An enemy position with X equal to 0 skips the cluster entirely for this frame.
                if (_p.X == 0) return;
                if (!_isHp0 && !Cfg.IsStatus_BraverCollided) this.fTime += Cfg.ItvPlus / AldeRen.Res.W;
                // On the first call the bullets sit at the 9999 marker, so this branch only places
                // them and fixes the aim; they start moving on the next call.
                if (this.m[0].p.X != 9999) this.Draw_Sub();
                else
                {
                    for (int i = 0; i < this.m.Length; i++) this.m[i].p = _p;
                    // The drift direction is fixed here at launch; it runs from this cluster's own
                    // start point to the shared aim point.
                    this.ro = AldeRen.Cir.GetRoBy2Point(_p, _pEd);
                }
            }

            public void Draw(Vector2 _p, Vector2 _pEd, bool _isHp0, int _ro)
            {
                if (_p.X == 0) return;
                if (!_isHp0 && !Cfg.IsStatus_BraverCollided) this.fTime += Cfg.ItvPlus / AldeRen.Res.W;
                // Unlike the aimed overload, this one stores no direction, so the drift can change
                // every frame with _ro.
                if (this.m[0].p.X != 9999) this.Draw_Sub(_ro);
                else for (int i = 0; i < this.m.Length; i++) this.m[i].p = _p;
            }

            private void Draw_Sub()
            {
                for (int i = 0; i < this.m.Length; i++)
                {
                    // The loop phase advances by 2350 per unit of time and wraps at 3600.
                    // Convert.ToInt32 rounds, so a phase of 3599.6 becomes 3600, which the next
                    // line clamps to 3599.
                    this.m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                    if (this.m[i].p_num >= 3600) this.m[i].p_num = 0;
                    this.m[i].p_num_int = Convert.ToInt32(this.m[i].p_num);
                    if (this.m[i].p_num_int == 3600) this.m[i].p_num_int = 3599; //防止剧烈便宜引起的值溢出错误

                    if (!this.m[i].IsStorm)
                    {
                        // The first term is a velocity that rotates with the phase, so each bullet
                        // traces a circle. The second term is a fixed drift along ro at speed
                        // spd2, so the circles slide across the screen.
                        this.m[i].p += (AldeRen.Cir.c3600.cir[this.m[i].p_num_int] * Cfg.ItvPlus) * spd1;
                        this.m[i].p += (Cfg.ItvPlus * AldeRen.Cir.c0360.cir[this.ro]) * spd2;
                        Game1.Ctt.cShot.DrawBig红(this.m[i].p, Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(this.m[i].p);
                    }
                }
            }

            private void Draw_Sub(int _ro)
            {
                for (int i = 0; i < this.m.Length; i++)
                {
                    // This has the same phase update as the other Draw_Sub; only the drift index
                    // differs.
                    this.m[i].p_num += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
                    if (this.m[i].p_num >= 3600) this.m[i].p_num = 0;
                    this.m[i].p_num_int = Convert.ToInt32(this.m[i].p_num);
                    if (this.m[i].p_num_int == 3600) this.m[i].p_num_int = 3599; //防止剧烈便宜引起的值溢出错误

                    if (!this.m[i].IsStorm)
                    {
                        this.m[i].p += (AldeRen.Cir.c3600.cir[this.m[i].p_num_int] * Cfg.ItvPlus) * spd1;
                        this.m[i].p += (Cfg.ItvPlus * AldeRen.Cir.c0360.cir[_ro]) * spd2;
                        Game1.Ctt.cShot.DrawBig红(this.m[i].p, Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(this.m[i].p);
                    }
                }
            }
        }

        /// <summary>
        /// State for one looping bullet: its position, its rotation phase (p_num) and the rounded
        /// phase used for the table lookup.
        /// </summary>
        public class P2Blt02_Model
        {
            public Vector2 p;
            public bool IsStorm;
            public float p_num;
            public int p_num_int;
            public float p_dft;

            public P2Blt02_Model()
            {
                this.p = Vector2.Zero;
            }

            public void Init(float _p_dft)
            {
                this.IsStorm = false;
                // Marks the bullet as not fired, so the next SubBlt.Draw places it at the enemy's
                // position.
                this.p.X = 9999;
                // Sets the starting phase, which decides where this bullet sits on its loop.
                this.p_num = _p_dft;
            }
        }
    }
}
