/*
 * Fires a spray of bullets from the boss in fourteen streams, each sweeping back and forth across
 * its own band of angles. Each stream is a Model whose sweep angle moves every frame. On Draw,
 * bullets become due one after another as the elapsed time grows. When a bullet is first drawn, it
 * takes the enemy's position and the current angle of its stream, then flies straight along that
 * angle. Init must run before Draw so that every bullet starts out marked as not yet fired.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._0_扭曲散弹
{
    public class Blt
    {
        /// <summary>
        /// First group of streams; together their bands cover angle indices 0 to 1400.
        /// </summary>
        public Model mA0_00;
        public Model mA0_01;
        public Model mA0_02;
        public Model mA0_03;
        public Model mA0_04;
        public Model mA0_05;
        public Model mA0_06;

        /// <summary>
        /// Second group of streams; together their bands cover angle indices 2199 to 3599.
        /// </summary>
        public Model mA0_93;
        public Model mA0_94;
        public Model mA0_95;
        public Model mA0_96;
        public Model mA0_97;
        public Model mA0_98;
        public Model mA0_99;

        /// <summary>
        /// Time elapsed since Init; it decides how many bullets in each stream are due.
        /// </summary>
        private float fTime;
        private float spd_Ro;

        private int bltType;
        /// <summary>
        /// These defaults are replaced by the constructor, which also sizes every Model's arrays to
        /// count, so the release loop in Draw stays within bounds.
        /// </summary>
        private int count = 100;
        private float spd_Blt = 170;
        private float itv = 0.16f;

        public Blt(int _count, float _itv, float _spd_Blt, float _spd_Ro, int _bltType)
        {
            this.count = _count;
            this.spd_Blt = _spd_Blt;
            this.spd_Ro = _spd_Ro;
            this.itv = _itv;
            this.bltType = _bltType;

            // Each band is 200 indices wide, so a stream never aims outside its slice of the
            // 3600-step direction table.
            this.mA0_00 = new Model(this.count, 0, 200);
            this.mA0_01 = new Model(this.count, 200, 400);
            this.mA0_02 = new Model(this.count, 400, 600);
            this.mA0_03 = new Model(this.count, 600, 800);
            this.mA0_04 = new Model(this.count, 800, 1000);
            this.mA0_05 = new Model(this.count, 1000, 1200);
            this.mA0_06 = new Model(this.count, 1200, 1400);

            this.mA0_93 = new Model(this.count, 2199, 2399);
            this.mA0_94 = new Model(this.count, 2399, 2599);
            this.mA0_95 = new Model(this.count, 2599, 2799);
            this.mA0_96 = new Model(this.count, 2799, 2999);
            this.mA0_97 = new Model(this.count, 2999, 3199);
            this.mA0_98 = new Model(this.count, 3199, 3399);
            this.mA0_99 = new Model(this.count, 3399, 3599);
        }

        /// <summary>
        /// Resets the timer and every stream, so the pattern can run again from its first bullet.
        /// </summary>
        public void Init()
        {
            this.fTime = 0;

            this.mA0_00.Init();
            this.mA0_01.Init();
            this.mA0_02.Init();
            this.mA0_03.Init();
            this.mA0_04.Init();
            this.mA0_05.Init();
            this.mA0_06.Init();

            this.mA0_93.Init();
            this.mA0_94.Init();
            this.mA0_95.Init();
            this.mA0_96.Init();
            this.mA0_97.Init();
            this.mA0_98.Init();
            this.mA0_99.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The timer stops while the boss has no HP, so no new bullets become due, but bullets
            // already fired keep moving.
            if (!_isHp0) this.fTime += Cfg.ItvPlus / AldeRen.Res.W;

            // Every stream's sweep moves on each frame, even before any of its bullets has been
            // fired.
            this.mA0_00.Update(this.spd_Ro);
            this.mA0_01.Update(this.spd_Ro);
            this.mA0_02.Update(this.spd_Ro);
            this.mA0_03.Update(this.spd_Ro);
            this.mA0_04.Update(this.spd_Ro);
            this.mA0_05.Update(this.spd_Ro);
            this.mA0_06.Update(this.spd_Ro);

            this.mA0_93.Update(this.spd_Ro);
            this.mA0_94.Update(this.spd_Ro);
            this.mA0_95.Update(this.spd_Ro);
            this.mA0_96.Update(this.spd_Ro);
            this.mA0_97.Update(this.spd_Ro);
            this.mA0_98.Update(this.spd_Ro);
            this.mA0_99.Update(this.spd_Ro);

            for (int i = 0; i < count; i++)
            {
                // Bullet i is due once fTime exceeds i*itv. With itv 0.16, bullet 3 is first drawn
                // when fTime passes 0.48. Later indices need more time, so the first bullet that
                // is not yet due ends the loop.
                if (this.fTime > i * this.itv)
                {
                    // A bullet whose IsStorm flag is set is skipped; Init clears the flag.
                    if (!this.mA0_00.IsStorm[i]) Draw_Sub(i, ref this.mA0_00, _enyPos);
                    if (!this.mA0_01.IsStorm[i]) Draw_Sub(i, ref this.mA0_01, _enyPos);
                    if (!this.mA0_02.IsStorm[i]) Draw_Sub(i, ref this.mA0_02, _enyPos);
                    if (!this.mA0_03.IsStorm[i]) Draw_Sub(i, ref this.mA0_03, _enyPos);
                    if (!this.mA0_04.IsStorm[i]) Draw_Sub(i, ref this.mA0_04, _enyPos);
                    if (!this.mA0_05.IsStorm[i]) Draw_Sub(i, ref this.mA0_05, _enyPos);
                    if (!this.mA0_06.IsStorm[i]) Draw_Sub(i, ref this.mA0_06, _enyPos);

                    if (!this.mA0_93.IsStorm[i]) Draw_Sub(i, ref this.mA0_93, _enyPos);
                    if (!this.mA0_94.IsStorm[i]) Draw_Sub(i, ref this.mA0_94, _enyPos);
                    if (!this.mA0_95.IsStorm[i]) Draw_Sub(i, ref this.mA0_95, _enyPos);
                    if (!this.mA0_96.IsStorm[i]) Draw_Sub(i, ref this.mA0_96, _enyPos);
                    if (!this.mA0_97.IsStorm[i]) Draw_Sub(i, ref this.mA0_97, _enyPos);
                    if (!this.mA0_98.IsStorm[i]) Draw_Sub(i, ref this.mA0_98, _enyPos);
                    if (!this.mA0_99.IsStorm[i]) Draw_Sub(i, ref this.mA0_99, _enyPos);
                }
                else break;
            }
        }

        private void Draw_Sub(int i, ref Model _m, Vector2 _p)
        {
            // X == 9999 marks a bullet not yet fired, so this block runs only on its first draw.
            if(_m.p[i].X==9999)
            {
                _m.p[i] = _p;
                // Fixes the bullet's heading to the stream's sweep angle at this moment, so later
                // sweeping does not bend its path.
                _m.roFlt[i] = _m.roFltReal;
            }

            // The index is truncated from the float angle, and the step is scaled by ItvPlus and
            // spd_Blt.
            _m.p[i] += AldeRen.Cir.c3600.cir[(int)_m.roFlt[i]] * Cfg.ItvPlus * this.spd_Blt;
            this.Draw_Blt(_m.p[i]);
        }

        private void Draw_Blt(Vector2 _p)
        {
            // Type 0 draws a small red sprite and type 1 a small purple one; any other value draws
            // no sprite.
            switch (this.bltType)
            {
                case 0: Game1.Ctt.c.drawpicModel(Game1.sbBltA, _p, Game1.Ctt.cShot.Pic_BltSmallRed); break;
                case 1: Game1.Ctt.c.drawpicModel(Game1.sbBltA, _p, Game1.Ctt.cShot.Pic_BltSmallPurple); break;
            }

            // This runs for every drawn bullet, whatever bltType is.
            Game1.coll._04x04_ForBraver(_p);
        }

        /// <summary>
        /// One stream of bullets, with per-bullet position, heading and flag arrays, and a sweep
        /// angle roFltReal that oscillates between roBg and roEd.
        /// </summary>
        public class Model
        {
            private int dir = 0;

            private const float roSpd = 230; //扭曲间隔
            private int bltCount;
            public Vector2[] p;
            public bool[] IsStorm;
            public float[] roFlt;
            public float roFltReal=0;
            private int roBg;
            private int roEd;

            public Model(int _bltCount, int _roBg, int _roEd)
            {
                this.bltCount = _bltCount;
                this.p = new Vector2[this.bltCount];
                this.IsStorm = new bool[this.bltCount];
                this.roFlt = new float[this.bltCount];

                for(int i=0;i<this.p.Length;i++)
                {
                    // 9999 is the "not fired" marker that Draw_Sub tests on X.
                    this.p[i] = new Vector2(9999, 9999);
                }
                this.roBg = _roBg;
                this.roEd = _roEd;
            }

            public void Init()
            {
                for (int i = 0; i < this.p.Length; i++)
                {
                    // Resetting only X is enough, because Draw_Sub tests X alone and overwrites
                    // the whole position on launch.
                    this.p[i].X = 9999;
                    this.IsStorm[i] = false;
                }
                this.dir = 0;
                // Each sweep restarts at the low end of its band and moves upward.
                this.roFltReal = this.roBg;
            }

            public void Update(float _spd)
            {
                //向增方向
                if (dir == 0)
                {
                    // Rises by ItvPlus/Res.W*_spd per call. For example, with band 0 to 200 and a
                    // step of 50, the angle goes 0, 50, 100, 150, 200; it is then clamped to 200
                    // and the sweep reverses.
                    if ((int)this.roFltReal <= this.roEd) this.roFltReal += Cfg.ItvPlus / AldeRen.Res.W * _spd;
                    if ((int)this.roFltReal >= this.roEd)
                    {
                        this.roFltReal = this.roEd;
                        this.dir = 1;
                    }
                }
                else if (dir == 1)
                {
                    // Falls by the same step until the truncated value drops below roBg, then
                    // snaps back to roBg and rises again.
                    if ((int)this.roFltReal >= this.roBg) this.roFltReal -= Cfg.ItvPlus / AldeRen.Res.W * _spd;
                    if ((int)this.roFltReal < this.roBg)
                    {
                        this.roFltReal = this.roBg;
                        this.dir = 0;
                    }
                }


            }

        }
    }
}
