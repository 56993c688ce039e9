/*
 * Draws a two-stage boss attack. First, a head travels once from the position given to the first
 * Draw toward pEd. After it arrives, four groups of num bullets each stream out from where it
 * stopped. Draw_1 moves the head and Draw_2 releases one bullet per group every 0.1 timer units.
 * chkIsOver ends the whole pattern once the last U bullet is judged off screen.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._3_L6
{
    public class Blt
    {
        public bool IsOver;
        private PtpOneTime ptp;
        private Vector2 pEd;
        private float spd1;
        private float spd2;
        private float fTime1;
        private const float itv = 0.1f;

        private const float scale1 = 1f;
        private const float scale2 = 0.4f;

        private int num;
        public List<Vector2> listBltU;
        public List<Vector2> listBltD;
        public List<Vector2> listBltL;
        public List<Vector2> listBltR;
        public List<bool> IsStormU;
        public List<bool> IsStormD;
        public List<bool> IsStormL;
        public List<bool> IsStormR;

        public Blt(Vector2 _pEd, float _spd1, float _spd2, int _num)
        {
            pEd = _pEd;
            spd1 = _spd1;
            spd2 = _spd2;
            num = _num;

            listBltU = new List<Vector2>();
            IsStormU = new List<bool>();
            listBltD = new List<Vector2>();
            IsStormD = new List<bool>();
            listBltL = new List<Vector2>();
            IsStormL = new List<bool>();
            listBltR = new List<Vector2>();
            IsStormR = new List<bool>();

            Init();
        }

        public void Init()
        {
            IsOver = false;
            // Clearing ptp makes the next Draw build a new path from that call's position, so the
            // head restarts instead of resuming.
            ptp = null;
            fTime1 = 0;

            listBltU.Clear();
            IsStormU.Clear();
            listBltD.Clear();
            IsStormD.Clear();
            listBltL.Clear();
            IsStormL.Clear();
            listBltR.Clear();
            IsStormR.Clear();

            // Each group gets num slots set to the 9999 X sentinel, which means not yet released.
            // chkIsOver reads the last U slot, so num must be at least 1.
            for (int i = 0; i < num; i++)
            {
                listBltU.Add(new Vector2(9999, 9999));
                IsStormU.Add(false);
                listBltD.Add(new Vector2(9999, 9999));
                IsStormD.Add(false);
                listBltL.Add(new Vector2(9999, 9999));
                IsStormL.Add(false);
                listBltR.Add(new Vector2(9999, 9999));
                IsStormR.Add(false);
            }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            // While the boss is at zero HP, nothing is drawn, moved or collided, and the timers
            // stand still.
            if (_isHp0) return;

            // This runs before drawing, so the frame in which IsOver turns true is still drawn in
            // full.
            chkIsOver();

            Draw_1(_p, _isHp0);
            Draw_2(_p, _isHp0);
        }

        private void Draw_1(Vector2 _p, bool _isHp0)
        {
            // The path is built lazily because the start point is only known once Draw supplies
            // _p.
            if (ptp == null) ptp = new PtpOneTime(_p, pEd);

            ptp.Update_Q(this.spd1 * Cfg.ItvPlus);

            //(*****) 显示蛇头
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, ptp.RealPos, scale1, Color.White);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, ptp.RealPos, scale1, Color.White);
            Game1.coll._04x04_ForBraver(ptp.RealPos);
        }
        private void Draw_2(Vector2 _p, bool _isHp0)
        {
            if (ptp == null) return;

            //(*****) 显示子弹
            if (ptp.IsOver)
            {
                if (_isHp0 == false) fTime1 += Cfg.ItvPlus / Res.W;

                for (int i = 0; i < num; i++)
                {
                    // Every slot is checked each frame, with no early exit. With fTime1 at 0.25,
                    // slots 0, 1 and 2 of each group are out, and slot 3 waits for 0.3.
                    if (fTime1 > itv * i)
                    {
                        #region U-
                        if (IsStormU[i] == false)
                        {
                            // A slot is seeded from the head's resting point on the first frame it
                            // is due, then moves on from there.
                            if (listBltU[i].X == 9999) listBltU[i] = ptp.RealPos;

                            // Vector2 is a struct, so the sum is written back through the list
                            // indexer. Each group uses a fixed entry of Cir.c0360.cir (0, 90, 180
                            // or 270), scaled by spd2 and Cfg.ItvPlus.
                            listBltU[i] += Cir.c0360.cir[0] * this.spd2 * Cfg.ItvPlus;
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, listBltU[i], scale2, Color.White);
                            Game1.coll._04x04_ForBraver(listBltU[i]);
                        }
                        #endregion
                        #region D-
                        if (IsStormD[i] == false)
                        {
                            if (listBltD[i].X == 9999) listBltD[i] = ptp.RealPos;

                            listBltD[i] += Cir.c0360.cir[90] * this.spd2 * Cfg.ItvPlus;
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, listBltD[i], scale2, Color.White);
                            Game1.coll._04x04_ForBraver(listBltD[i]);
                        }
                        #endregion
                        #region L-
                        if (IsStormL[i] == false)
                        {
                            if (listBltL[i].X == 9999) listBltL[i] = ptp.RealPos;

                            listBltL[i] += Cir.c0360.cir[180] * this.spd2 * Cfg.ItvPlus;
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, listBltL[i], scale2, Color.White);
                            Game1.coll._04x04_ForBraver(listBltL[i]);
                        }
                        #endregion
                        #region R-
                        if (IsStormR[i] == false)
                        {
                            if (listBltR[i].X == 9999) listBltR[i] = ptp.RealPos;

                            listBltR[i] += Cir.c0360.cir[270] * this.spd2 * Cfg.ItvPlus;
                            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, listBltR[i], scale2, Color.White);
                            Game1.coll._04x04_ForBraver(listBltR[i]);
                        }
                        #endregion
                    }
                }
            }
        }

        private void chkIsOver()
        {
            if (listBltU != null)
            {
                // Only the last U slot decides the end. Until it is released, its 9999 X is
                // skipped, so the sentinel is not mistaken for an off-screen point.
                if (listBltU[listBltU.Count - 1].X != 9999)
                    if (IsOutScr.Chk500(listBltU[listBltU.Count - 1])) IsOver = true;
            }
        }
    }
}
