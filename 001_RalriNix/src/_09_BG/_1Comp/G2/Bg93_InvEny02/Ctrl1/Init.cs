/*
 * Holds the state for ten enemy waves, each made of a 100-slot route array, a finished flag and a
 * timer, plus the gap between spawns. InitPrm resets all of them, and Ctrl1.Ctrl reads and updates
 * these fields directly each frame.
 */
using RalriNix._06_Eny;
using RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Ctrl1
{
    public class Init : InitBase
    {
        /// <summary>
        /// Slots per wave; Ctrl treats a wave as finished when the route in slot 99 is over.
        /// </summary>
        const int enyCount = 100;
        #region Eny 0
        /// <summary>
        /// Slots start as null, and Ctrl fills each one when that enemy's start time passes.
        /// </summary>
        public Path.Path[] listEny0;
        public bool isEnyOver0;
        public float fTime0;
        #endregion

        #region Eny 1
        public Path.Path[] listEny1;
        public bool isEnyOver1;
        public float fTime1;
        #endregion

        #region Eny 2
        public Path.Path[] listEny2;
        public bool isEnyOver2;
        public float fTime2;
        #endregion

        #region Eny 3
        public Path.Path[] listEny3;
        public bool isEnyOver3;
        public float fTime3;
        #endregion

        #region Eny 4
        public Path.Path[] listEny4;
        public bool isEnyOver4;
        public float fTime4;
        #endregion

        #region Eny 5
        public Path.Path[] listEny5;
        public bool isEnyOver5;
        public float fTime5;
        #endregion

        #region Eny 6
        public Path.Path[] listEny6;
        public bool isEnyOver6;
        public float fTime6;
        #endregion

        #region Eny 7
        public Path.Path[] listEny7;
        public bool isEnyOver7;
        public float fTime7;
        #endregion

        #region Eny 8
        public Path.Path[] listEny8;
        public bool isEnyOver8;
        public float fTime8;
        #endregion

        #region Eny 9
        public Path.Path[] listEny9;
        public bool isEnyOver9;
        public float fTime9;
        #endregion              

        /// <summary>
        /// Gap between starts within a wave, in the units of MovTimeHlp.TElps: slot i starts after
        /// i * 0.4, so a wave's last slot starts after 39.6.
        /// </summary>
        public float itv = 0.4f;
         
        /// <summary>
        /// Only _brk is used here; hp, speed and offset are kept by Ctrl instead.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            this.Init(_brk);

            #region tmp
            // New arrays on every call drop any routes from an earlier run, so every enemy is
            // built again. Flags and timers return to zero so that wave 0 runs first again.
            listEny0 = new Path.Path[enyCount];
            isEnyOver0 = false;
            fTime0 = 0;

            listEny1 = new Path.Path[enyCount];
            isEnyOver1 = false;
            fTime1 = 0;

            listEny2 = new Path.Path[enyCount];
            isEnyOver2 = false;
            fTime2 = 0;

            listEny3 = new Path.Path[enyCount];
            isEnyOver3 = false;
            fTime3 = 0;

            listEny4 = new Path.Path[enyCount];
            isEnyOver4 = false;
            fTime4 = 0;

            listEny5 = new Path.Path[enyCount];
            isEnyOver5 = false;
            fTime5 = 0;

            listEny6 = new Path.Path[enyCount];
            isEnyOver6 = false;
            fTime6 = 0;

            listEny7 = new Path.Path[enyCount];
            isEnyOver7 = false;
            fTime7 = 0;

            listEny8 = new Path.Path[enyCount];
            isEnyOver8 = false;
            fTime8 = 0;

            listEny9 = new Path.Path[enyCount];
            isEnyOver9 = false;
            fTime9 = 0;	
            #endregion
        }
    }
}
