/*
 * Moves one chasing bullet with a ten-point trail through three phases, timed by status_time,
 * which advances only while the enemy has HP. In phases 0 and 1 the head is updated each frame by
 * Ptp.PtpEachTime.Update toward Game1.Braver.ListLastFrame缩[5] at spd, plus an X push of +250 or
 * -50 scaled by TElps. Phase 2 starts after 1.6, or at once when the enemy's HP is zero; a
 * PtpOneTime built from the head then carries it at spd2 * Res.W. Every frame the previous head
 * position is pushed onto the trail, and Ctrl sweeps Pos, ListPosOther and the storm flags.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._Circle._02_跟踪_左右同时
{
    public class BltR
    {
        private float spd = 400;
        private const float spd2 = 650;
        public bool IsLast;
        public bool IsOver;

        private int   status;
        private const float status_timeLmt1 = 0.8f;
        private const float status_timeLmt2 = 1.6f;
        private float status_time = 0;
        private float itv;
        private const float itvLmt = 0.015f;

        private Vector2 posBg;
        public List<Vector2> ListPosOther = new List<Vector2>();
        private Ptp.PtpOneTime ptp;

        public Vector2 Pos;

        public bool    IsStorm;
        /// <summary>
        /// Swept flags parallel to ListPosOther. Blt尾Pos收集 shifts them along with the positions, so
        /// a swept point stays hidden as it moves down the trail.
        /// </summary>
        public List<bool> IsStorm2 = new List<bool>();
        private float[] scales;

        public BltR()
        {
            ListPosOther.Clear();
            for (int i = 0; i < 10; i++)
            {
                ListPosOther.Add(new Vector2());
                IsStorm2.Add(false);
            }
            // Sizes for trail points. DrawBlt reads only even indices, so drawn sizes from newest
            // to oldest are 1.00, 0.85, 0.8, 0.75 and 0.60.
            scales = new float[10];
            scales[0] = 1.00f;
            scales[1] = 0.90f;
            scales[2] = 0.85f;
            scales[3] = 0.85f;
            scales[4] = status_timeLmt1;
            scales[5] = status_timeLmt1;
            scales[6] = 0.75f;
            scales[7] = 0.75f;
            scales[8] = 0.60f;
            scales[9] = 0.60f;

            posBg = new Vector2();
            posBg = Vector2.Zero;
        }

        public void Init()
        {
            IsLast = false;
            IsOver = false;

            status = 0;
            status_time = 0;

            for (int i = 0; i < ListPosOther.Count; i++)
            {
                // The 9999 marker makes DrawBlt and Ctrl's sweep skip trail points, and the head
                // through Pos, until real positions arrive.
                ListPosOther[i] = new Vector2(9999, 9999);
                IsStorm2[i] = false;
            }

            itv = 0;
            // Clearing ptp makes the next phase 2 build a fresh PtpOneTime from the head's
            // position at that moment.
            ptp = null;
            posBg.X = 9999;
            Pos = new Vector2(9999, 9999);
            IsStorm = false;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            chkIsLast();
            chkIsOver();
            chkIsBegin发散();

            if (!_isHp0)
            {
                if (status == 0)
                {
                    status_time += Cfg.ItvPlus / Res.W;
                    // Status moves to 1 on the first frame where status_time lies strictly between
                    // 0.8 and 1.6; it moves to 2 once status_time passes 1.6.
                    if (status_time > status_timeLmt1 && status_time < status_timeLmt2) status = 1;
                }
                else if (status == 1)
                {
                    status_time += Cfg.ItvPlus / Res.W;
                    if (status_time > status_timeLmt2)
                    {
                        status = 2;
                    }
                }
            }

            itv += Cfg.ItvPlus / Res.W;

            // The trail takes the head position from before this frame's move, so it lags one
            // frame. On the very first frame posBg still holds 9999, so the whole trail fills with
            // the marker and stays hidden until the next frame.
            if (status < 2) Blt尾Pos收集(posBg);
            else
            {
                // In phase 2 nothing is added until ptp exists, and ptp is created further down,
                // so the first phase-2 frame adds no trail point.
                if (ptp != null) if (ptp.RealPos.X != 9999) Blt尾Pos收集(ptp.RealPos);
            }

            //彈丸初始位置
            if (posBg.X == 9999) posBg = _enyPos;

            //怪死，就在它位置上發
            if (_isHp0) status = 2;
            
            // Status was forced to 2 just above when HP is zero, so the head leaves the phase 0/1
            // path at once and ptp starts from the last posBg.
            if (status < 2)
            {
                posBg = Ptp.PtpEachTime.Update(posBg, Game1.Braver.ListLastFrame缩[5], spd, Cfg.ItvPlus);
                if (status == 0) posBg.X += MovTimeHlp.TElps * 250;
                else if (status == 1) posBg.X -= MovTimeHlp.TElps * 50;
                if (!IsStorm)
                {
                    DrawBlt(posBg);
                    Pos = posBg;
                }
            }
            else
            {
                // Built once, from the head position and the target as they are when phase 2
                // begins; later frames only advance it.
                if (ptp == null) ptp = new Ptp.PtpOneTime(posBg, Game1.Braver.ListLastFrame缩[5]);
                ptp.Update_always(spd2 * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                if (!IsStorm)
                {
                    DrawBlt(ptp.RealPos);
                    Pos = ptp.RealPos;
                }
            }
        }

        private void DrawBlt(Vector2 _p)
        {
            if (!IsStorm)
            {
                Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, 1, Color.White);
                Game1.coll._04x04_ForBraver(_p);
            }
            // Steps by 2 over indices 0 to 8, drawing every other trail point. A point is skipped
            // if it is swept or still holds the 9999 marker.
            for (int i = 0; i < ListPosOther.Count - 1; i += 2)
                if (!IsStorm2[i])
                    if (ListPosOther[i].X != 9999)
                    {
                        Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, ListPosOther[i], scales[i], Color.White);
                        Game1.coll._04x04_ForBraver(ListPosOther[i]);
                    }
        }

        private void chkIsLast()
        {
        }

        private void chkIsOver()
        {
        }

        private void chkIsBegin发散()
        {
        }

        /// <summary>
        /// Shifts the trail one slot toward the end, dropping the oldest point, and stores _p as
        /// the newest with its swept flag cleared. If slot 0 holds the marker, the whole trail is
        /// first filled with _p, so a new trail starts bunched at one point.
        /// </summary>
        private void Blt尾Pos收集(Vector2 _p)
        {
            if (ListPosOther[0].X == 9999)
            {
                for (int i = 0; i < ListPosOther.Count; i++) ListPosOther[i] = _p;
            }
            for (int i = ListPosOther.Count - 1; i >= 1; i--) { ListPosOther[i] = ListPosOther[i - 1]; IsStorm2[i] = IsStorm2[i - 1]; }
            ListPosOther[0] = _p;
            IsStorm2[0] = false;
        }
    }
}
