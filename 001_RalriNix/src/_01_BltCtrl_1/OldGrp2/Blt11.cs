/*
 * Runs four arrow sprites through a repeating cycle of moving and freezing, and fires lasers
 * during each freeze. The constructor places the arrows at fixed spots and gives each a random
 * heading. Draw first shows the arrows at their start spots until TElps totals 0.7, then hands
 * over to BeginMove. Using two timers, BeginMove picks one action per call: move the arrows while
 * drawing them turned toward the player, freeze them and fire lasers, or pick new random headings
 * and drop the lasers. The arrow and laser arrays share indexes, so laser group i always starts at
 * arrow i.
 */
namespace RalriNix._01_BltCtrl_1.OldGrp2 {
    using RalriNix;
    using RalriNix._00_Hlp.Effect2D.Ptc;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System;

    public class Blt11 {
        private const int ptcCount = 50;
        /// <summary>
        /// 180 / π: a whole number of degrees divided by it gives radians, as used for the random
        /// headings.
        /// </summary>
        private const float fRadianToAngle = 57.295776f;
        private bool isMov = true;
        /// <summary>
        /// The move phase lasts until fMovCycleTime reaches 0.5 and the freeze phase until
        /// fFzCycleTime reaches 0.6; both grow by Cfg.ItvPlus / Res.W per call. The start phase
        /// lasts until fSttFzCycleTime, grown by TElps, reaches 0.7.
        /// </summary>
        private float fMovCycleTime = 0f;
        private float fMovCycleTimeLmt = 0.5f;
        private float fFzCycleTime = 0f;
        private float fFzCycleTimeLmt = 0.6f;
        private float fSttFzCycleTime = 0f;
        private float fSttFzCycleTimeLmt = 0.7f;
        private float fArrowMovSpdPrm = 8000f;
        /// <summary>
        /// Horizontal offsets from x = 240 for the four arrows, giving start x values of 120, 180,
        /// 300 and 360 at y = 90.
        /// </summary>
        private int[] intInitPos = new int[4];
        private Ptc2D[] particleArrow = new Ptc2D[4];
        private Ptc2D_Laser[] particle2DLaser = new Ptc2D_Laser[4];
        private float fLaserLengthPrm = 0.7f;
        private float fLaserMovSpdPrm = 60f;
        /// <summary>
        /// Scratch angle shared by all arrows and carried across frames.
        /// </summary>
        private float floatRotation = 0f;
        private Color[] colorLaser = new Color[ptcCount];
        private Vector2 tempArrowPos = new Vector2();
        private Random ran = new Random();

        public Blt11() {
            this.intInitPos[0] = -120;
            this.intInitPos[1] = -60;
            this.intInitPos[2] = 60;
            this.intInitPos[3] = 120;
            this.ran = new Random();
            for (int i = 0; i < this.particleArrow.Length; i++) {
                // A random heading of 0–359 degrees, converted to radians.
                this.particleArrow[i] = new Ptc2D(new Vector2((float) (240 + this.intInitPos[i]), 90f), this.ran.Next(360) / fRadianToAngle);
            }
            for (int j = 0; j < ptcCount; j++) {
                // Brightness falls off along the laser: j = 0 gives 255, and j = 10 gives 255 / 8,
                // truncated to 31, with green set to three times that (93).
                byte num = (byte) (255f / ((j * this.fLaserLengthPrm) + 1f));
                this.colorLaser[j] = new Color(num, (byte) (num * 3), num, (byte) 0xff);
            }
        }

        private void BeginMove_FreezeTime_Arrow() {
            for (int i = 0; i < this.particleArrow.Length; i++) {
                // Angle from the arrow toward the player: when dy < 0 it is −atan(dx / dy), and
                // when dy > 0, π is added before negating. If dx or dy is exactly 0, no branch
                // matches and floatRotation keeps the value left by the previous arrow or frame.
                if ((Game1.Braver.PReal.X < this.particleArrow[i].Pos.X) && (Game1.Braver.PReal.Y < this.particleArrow[i].Pos.Y)) {
                    this.floatRotation = (float) -Math.Atan((double) ((Game1.Braver.PReal.X - this.particleArrow[i].Pos.X) / (Game1.Braver.PReal.Y - this.particleArrow[i].Pos.Y)));
                } else if ((Game1.Braver.PReal.X > this.particleArrow[i].Pos.X) && (Game1.Braver.PReal.Y < this.particleArrow[i].Pos.Y)) {
                    this.floatRotation = (float) -Math.Atan((double) ((Game1.Braver.PReal.X - this.particleArrow[i].Pos.X) / (Game1.Braver.PReal.Y - this.particleArrow[i].Pos.Y)));
                } else if ((Game1.Braver.PReal.X > this.particleArrow[i].Pos.X) && (Game1.Braver.PReal.Y > this.particleArrow[i].Pos.Y)) {
                    this.floatRotation = (float) -(Math.Atan((double) ((Game1.Braver.PReal.X - this.particleArrow[i].Pos.X) / (Game1.Braver.PReal.Y - this.particleArrow[i].Pos.Y))) + 3.1415927410125732);
                } else if ((Game1.Braver.PReal.X < this.particleArrow[i].Pos.X) && (Game1.Braver.PReal.Y > this.particleArrow[i].Pos.Y)) {
                    this.floatRotation = (float) -(Math.Atan((double) ((Game1.Braver.PReal.X - this.particleArrow[i].Pos.X) / (Game1.Braver.PReal.Y - this.particleArrow[i].Pos.Y))) + 3.1415927410125732);
                }
                this.DrawArrow(this.particleArrow[i].Pos, this.floatRotation);
            }
        }

        private void BeginMove_FreezeTime_Laser() {
            for (int i = 0; i < this.particleArrow.Length; i++) {
                // The laser angle uses atan of the arrow-minus-player ratio. It only takes effect
                // when a laser is first built.
                this.floatRotation = (float) Math.Atan((double) ((this.particleArrow[i].Pos.X - Game1.Braver.PReal.X) / (this.particleArrow[i].Pos.Y - Game1.Braver.PReal.Y)));
                // If the player is above the arrow (smaller Y), the laser uses Move, otherwise
                // Move2. The three calls per frame draw all 50 particles three times and move the
                // laser three steps.
                if ((Game1.Braver.PReal.Y - this.particleArrow[i].Pos.Y) < 0f) {
                    this.DrawLaser(this.floatRotation, i, 1);
                    this.DrawLaser(this.floatRotation, i, 1);
                    this.DrawLaser(this.floatRotation, i, 1);
                } else {
                    this.DrawLaser(this.floatRotation, i, 2);
                    this.DrawLaser(this.floatRotation, i, 2);
                    this.DrawLaser(this.floatRotation, i, 2);
                }
            }
        }

        /// <summary>
        /// Arrows are drawn turned toward _enyPos, which BeginMove fills with the player position.
        /// The rotation only affects drawing; the particle advances through its own Move call by
        /// TElps × 8000.
        /// </summary>
        private void BeginMove_MoveTime(Vector2 _enyPos) {
            for (int i = 0; i < this.particleArrow.Length; i++) {
                if (((_enyPos.X - this.particleArrow[i].Pos.X) < 0f) && ((_enyPos.Y - this.particleArrow[i].Pos.Y) < 0f)) {
                    this.floatRotation = (float) -Math.Atan((double) ((_enyPos.X - this.particleArrow[i].Pos.X) / (_enyPos.Y - this.particleArrow[i].Pos.Y)));
                } else if (((_enyPos.X - this.particleArrow[i].Pos.X) > 0f) && ((_enyPos.Y - this.particleArrow[i].Pos.Y) < 0f)) {
                    this.floatRotation = (float) -Math.Atan((double) ((_enyPos.X - this.particleArrow[i].Pos.X) / (_enyPos.Y - this.particleArrow[i].Pos.Y)));
                } else if (((_enyPos.X - this.particleArrow[i].Pos.X) > 0f) && ((_enyPos.Y - this.particleArrow[i].Pos.Y) > 0f)) {
                    this.floatRotation = (float) -(Math.Atan((double) ((_enyPos.X - this.particleArrow[i].Pos.X) / (_enyPos.Y - this.particleArrow[i].Pos.Y))) + 3.1415927410125732);
                } else if (((_enyPos.X - this.particleArrow[i].Pos.X) < 0f) && ((_enyPos.Y - this.particleArrow[i].Pos.Y) > 0f)) {
                    this.floatRotation = (float) -(Math.Atan((double) ((_enyPos.X - this.particleArrow[i].Pos.X) / (_enyPos.Y - this.particleArrow[i].Pos.Y))) + 3.1415927410125732);
                }
                this.DrawArrow(this.particleArrow[i].Pos, this.floatRotation);
                this.particleArrow[i].Move(MovTimeHlp.TElps * this.fArrowMovSpdPrm);
            }
        }

        private void BeginMove_NewDirection() {
            for (int i = 0; i < this.particle2DLaser.Length; i++) {
                if (this.particle2DLaser[i] != null) {
                    // Dropping the lasers makes DrawLaser build fresh ones at the arrows' new
                    // positions in the next freeze.
                    this.particle2DLaser[i] = null;
                }
            }
            for (int j = 0; j < this.particleArrow.Length; j++) {
                this.DrawArrow(this.particleArrow[j].Pos, 0f);
                // Each arrow keeps its position and gets a new random heading for the next move
                // phase; it is drawn once unrotated here.
                this.particleArrow[j] = new Ptc2D(this.particleArrow[j].Pos, this.ran.Next(360) / fRadianToAngle);
            }
        }

        private void DrawArrow(Vector2 _p, float _ro) {
            Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, _p, _ro);
            Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, _p, Cfg.ArrowPtcScalePrm, 2);
        }

        private void DrawLaser(float floatRotation, int intParticle2DLaserGroup, int intDirection) {
            // The laser is built only on first use after a reset, so the position and angle of
            // that first call hold for the whole freeze.
            if (this.particle2DLaser[intParticle2DLaserGroup] == null) {
                this.particle2DLaser[intParticle2DLaserGroup] = new Ptc2D_Laser(this.particleArrow[intParticle2DLaserGroup].Pos.X, this.particleArrow[intParticle2DLaserGroup].Pos.Y, floatRotation, ptcCount);
            }
            for (int i = 0; i < ptcCount; i++) {
                Game1.Ctt.cShot.DrawBig紫(this.particle2DLaser[intParticle2DLaserGroup].Pos[i], Game1.sbBltA);
            }
            if (intDirection == 1) {
                this.particle2DLaser[intParticle2DLaserGroup].Move(MovTimeHlp.TElps * this.fLaserMovSpdPrm);
            } else {
                this.particle2DLaser[intParticle2DLaserGroup].Move2(MovTimeHlp.TElps * this.fLaserMovSpdPrm);
            }
        }

        public void Draw() {
            // The start phase runs until TElps totals 0.7. Its timer is never reset, so it happens
            // once per instance.
            if (this.fSttFzCycleTime < this.fSttFzCycleTimeLmt) {
                this.OnStart();
            } else {
                this.BeginMove();
            }
        }

        private void OnStart() {
            for (int i = 0; i < this.intInitPos.Length; i++) {
                this.tempArrowPos.X = 240 + this.intInitPos[i];
                this.tempArrowPos.Y = 90f;
                this.DrawArrow(this.tempArrowPos, 3.1415927f);
            }
            this.fSttFzCycleTime += MovTimeHlp.TElps;
        }

        private void BeginMove() {
            // Trace from both timers at 0. The first call matches no branch and only starts
            // fMovCycleTime. Later calls move the arrows until fMovCycleTime reaches 0.5, which
            // switches to freeze. Freeze calls draw arrows and lasers until fFzCycleTime reaches
            // 0.6. The next call matches the first branch exactly once to pick new headings, and
            // the reset below then starts the next move phase.
            if ((this.fMovCycleTime == 0f) && (this.fFzCycleTime >= this.fFzCycleTimeLmt)) {
                this.BeginMove_NewDirection();
            } else if ((this.fMovCycleTime != 0f) && (this.fFzCycleTime == 0f)) {
                this.BeginMove_MoveTime(Game1.Braver.PReal);
            } else if ((this.fMovCycleTime == 0f) && (this.fFzCycleTime != 0f)) {
                this.BeginMove_FreezeTime_Arrow();
                this.BeginMove_FreezeTime_Laser();
            }
            // Resets are checked after the phase action, so the first branch above sees
            // fFzCycleTime at its limit before it is cleared here.
            if (this.fMovCycleTime >= this.fMovCycleTimeLmt) {
                this.isMov = false;
                this.fMovCycleTime = 0f;
            } else if (this.fFzCycleTime >= this.fFzCycleTimeLmt) {
                this.isMov = true;
                this.fFzCycleTime = 0f;
            }
            if (this.isMov) {
                this.fMovCycleTime += Cfg.ItvPlus / Res.W;
            } else {
                this.fFzCycleTime += Cfg.ItvPlus / Res.W;
            }
        }
    }
}
