/*
 * Spawns ten waves of enemies that use the c蝙蝠 picture, up to 100 per wave, each flying upward
 * from a background point. Init caches hp, speed and offset and has Init allocate empty wave
 * arrays. Each Draw call advances only the current wave's timer, creates each enemy when its start
 * time passes, and updates and draws every enemy already started. Waves run strictly one after
 * another: a wave finishes when the route of its last enemy is over, which lets the next wave
 * begin in the same call. After wave 9 finishes, the controller stops drawing.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Path;
using RalriNix._06_Eny;
using RalriNix._043_FA._1_Inv;
using PathSys;

namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Ctrl1
{
    public class Ctrl : CtrlBase
    {
        private bool isOver = false;
        /// <summary>
        /// Becomes true only once wave 9 has finished; Init resets it.
        /// </summary>
        public bool IsOver { get { return isOver; } }

        public Init init = new Init();

        /// <summary>
        /// Each enemy's speed is spd times a random factor drawn between these two values, giving
        /// roughly 0.7 to 1.3 times the base speed.
        /// </summary>
        float ranSpdMinPrm = 0.7f;
        float ranSpdMaxPrm = 1.3f;
        public Ctrl()
        {
            
        }

        public void Init(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            BaseInit();
            isOver = false;
            spd = _spd;
            hp = _hp;
            amend = _amend;
            init.InitPrm(hp, _brk, _spd, _amend);
        }

        /// <summary>
        /// Scratch fields for Draw_Sub_Sub; spd, hp and amend are copied in Init and reused for
        /// every enemy spawned later.
        /// </summary>
        List<Vector2> listPos;
        float x, y;
        Vector2 spd;
        float hp;
        Vector2 amend;
        public void Draw(SpriteBatch _sb, Vector2 _pBg)
        {
            if (isOver) return;

            #region draw
            // In wave 0, enemy i starts once fTime0 exceeds i * itv. With itv 0.4, enemy 3 starts
            // after 1.2 and the last of 100 after 39.6. The comparison is strict, so nothing
            // starts until the timer is above zero.
            if (!init.isEnyOver0)
            {
                init.fTime0 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny0.Length; i++)
                    if (init.fTime0 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny0[i]);

                // Only the last slot is checked, so the wave ends when the final enemy's route is
                // over even if earlier enemies are still flying. From then on, this wave's enemies
                // are no longer updated or drawn.
                if (init.listEny0 != null)
                    if (init.listEny0[init.listEny0.Length - 1] != null)
                        if (init.listEny0[init.listEny0.Length - 1].IsOver)
                            init.isEnyOver0 = true;
            }

            // This runs in the same call in which wave 0 finishes, so wave 1's timer starts on
            // that frame. Waves 2 to 9 below repeat the same pattern with their own array, flag
            // and timer.
            if (init.isEnyOver0 && !init.isEnyOver1)
            {
                init.fTime1 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny1.Length; i++)
                    if (init.fTime1 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny1[i]);

                if (init.listEny1 != null)
                    if (init.listEny1[init.listEny1.Length - 1] != null)
                        if (init.listEny1[init.listEny1.Length - 1].IsOver)
                            init.isEnyOver1 = true;
            }

            if (init.isEnyOver1 && !init.isEnyOver2)
            {
                init.fTime2 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny2.Length; i++)
                    if (init.fTime2 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny2[i]);

                if (init.listEny2 != null)
                    if (init.listEny2[init.listEny2.Length - 1] != null)
                        if (init.listEny2[init.listEny2.Length - 1].IsOver)
                            init.isEnyOver2 = true;
            }

            if (init.isEnyOver2 && !init.isEnyOver3)
            {
                init.fTime3 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny3.Length; i++)
                    if (init.fTime3 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny3[i]);

                if (init.listEny3 != null)
                    if (init.listEny3[init.listEny3.Length - 1] != null)
                        if (init.listEny3[init.listEny3.Length - 1].IsOver)
                            init.isEnyOver3 = true;
            }

            if (init.isEnyOver3 && !init.isEnyOver4)
            {
                init.fTime4 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny4.Length; i++)
                    if (init.fTime4 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny4[i]);

                if (init.listEny4 != null)
                    if (init.listEny4[init.listEny4.Length - 1] != null)
                        if (init.listEny4[init.listEny4.Length - 1].IsOver)
                            init.isEnyOver4 = true;
            }

            if (init.isEnyOver4 && !init.isEnyOver5)
            {
                init.fTime5 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny5.Length; i++)
                    if (init.fTime5 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny5[i]);

                if (init.listEny5 != null)
                    if (init.listEny5[init.listEny5.Length - 1] != null)
                        if (init.listEny5[init.listEny5.Length - 1].IsOver)
                            init.isEnyOver5 = true;
            }

            if (init.isEnyOver5 && !init.isEnyOver6)
            {
                init.fTime6 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny6.Length; i++)
                    if (init.fTime6 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny6[i]);

                if (init.listEny6 != null)
                    if (init.listEny6[init.listEny6.Length - 1] != null)
                        if (init.listEny6[init.listEny6.Length - 1].IsOver)
                            init.isEnyOver6 = true;
            }

            if (init.isEnyOver6 && !init.isEnyOver7)
            {
                init.fTime7 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny7.Length; i++)
                    if (init.fTime7 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny7[i]);

                if (init.listEny7 != null)
                    if (init.listEny7[init.listEny7.Length - 1] != null)
                        if (init.listEny7[init.listEny7.Length - 1].IsOver)
                            init.isEnyOver7 = true;
            }

            if (init.isEnyOver7 && !init.isEnyOver8)
            {
                init.fTime8 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny8.Length; i++)
                    if (init.fTime8 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny8[i]);

                if (init.listEny8 != null)
                    if (init.listEny8[init.listEny8.Length - 1] != null)
                        if (init.listEny8[init.listEny8.Length - 1].IsOver)
                            init.isEnyOver8 = true;
            }

            if (init.isEnyOver8 && !init.isEnyOver9)
            {
                init.fTime9 += MovTimeHlp.TElps;
                for (int i = 0; i < init.listEny9.Length; i++)
                    if (init.fTime9 > i * init.itv) Draw_Sub_Sub(_sb, _pBg, ref init.listEny9[i]);

                if (init.listEny9 != null)
                    if (init.listEny9[init.listEny9.Length - 1] != null)
                        if (init.listEny9[init.listEny9.Length - 1].IsOver)
                            init.isEnyOver9 = true;
            }

            // Once this is set, the early return at the top skips all drawing until Init runs
            // again.
            if (init.isEnyOver9) isOver = true;
            #endregion
        }

        /// <summary>
        /// Creates the enemy on first use and writes it back through ref into the wave array, then
        /// updates and draws it on every call.
        /// </summary>
        private void Draw_Sub_Sub(SpriteBatch _sb, Vector2 _pBg, ref Path.Path _path)
        {
            if (_path == null)
            {
                // A new list is made for each enemy, so no two paths receive the same list
                // instance.
                listPos = new List<Vector2>();
                listPos.Add(_pBg);

                // The route runs from the background point to three points 200, 400 and 600 times
                // Res.H above it. Each of those points gets an x chosen at random within 50 *
                // Res.W of the background x. The route is fixed at spawn time, so later moves of
                // _pBg do not change it.
                x = RanHlp.Flt(_pBg.X - 50 * Res.W, _pBg.X + 50 * Res.W);
                y = _pBg.Y - 200 * Res.H;
                listPos.Add(new Vector2(x, y));

                x = RanHlp.Flt(_pBg.X - 50 * Res.W, _pBg.X + 50 * Res.W);
                y = _pBg.Y - 400 * Res.H;
                listPos.Add(new Vector2(x, y));

                x = RanHlp.Flt(_pBg.X - 50 * Res.W, _pBg.X + 50 * Res.W);
                y = _pBg.Y - 600 * Res.H;
                listPos.Add(new Vector2(x, y));

                // Each enemy uses the cached hp for both its FA1C and its path, the cached offset,
                // zero over delay, and its own random speed factor.
                _path = new Path.Path(
                    new _043_FA._1_Inv.FA1C(hp, Game1.Ctt.c蝙蝠.Pic),
                    spd * RanHlp.Flt(ranSpdMinPrm, ranSpdMaxPrm),
                    hp,
                    0, amend, listPos);  
            }
            
            _path.Update();
            _path.Draw_HPCheck(_sb, init.eBrkType);         
        }
    }
}
