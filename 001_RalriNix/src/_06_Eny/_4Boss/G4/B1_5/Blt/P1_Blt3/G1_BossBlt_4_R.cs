/*
 * Animates 15 bullet streams of 30 bullets each, launching the next bullet of every stream each
 * time an accumulated timer passes another 0.22. Each stream is a G1_BossBlt_4_L_BltModel whose
 * direction index fRoTimes falls over time and wraps at zero. A bullet copies that index when it
 * spawns, so bullets of one stream leave in changing directions and then fly straight. Init
 * rewinds the timer and marks every bullet as not yet spawned; Draw_Eny or Draw_Boss is then
 * called each frame, and both share MovBlt and RoTimeCheck.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3
{
    /// <summary>
    /// Per-stream state: one shared direction index plus parallel arrays indexed by bullet number,
    /// all sized by the constructor argument.
    /// </summary>
    public class G1_BossBlt_4_L_BltModel
    {
        /// <summary>
        /// Current direction index for the Cir.c3600 tables; RoTimeCheck keeps it from going
        /// negative, and it is truncated to an int when a bullet spawns.
        /// </summary>
        public float fRoTimes;
        /// <summary>
        /// An X of exactly 9999 marks a bullet that has not spawned yet, and MovBlt checks for it.
        /// </summary>
        public Vector2[] Pos;
        public float[] fRo;
        /// <summary>
        /// Direction index fixed at spawn, so the bullet's path stays straight even as fRoTimes
        /// keeps changing.
        /// </summary>
        public int[] intRo;
        public bool[] isNeedDraw;
        public G1_BossBlt_4_L_BltModel(int _num)
        {
            this.Pos = new Vector2[_num];
            this.fRo = new float[_num];
            this.intRo = new int[_num];
            this.isNeedDraw = new bool[_num];
        }
    }

    /// <summary>
    /// Drives the fifteen model/IsStorm pairs through identical repeated code, so a change to one
    /// stream's handling has to be repeated for all fifteen.
    /// </summary>
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// Rewinds the pattern: the timer goes to zero, each stream returns to its start index,
        /// every bullet gets the 9999 sentinel, and the IsStorm flags are cleared. fRo and intRo
        /// are left as they are because MovBlt rewrites them when a bullet respawns.
        /// </summary>
        public void Init()
        {
            fTimes = 0;
            // Start indices rise by 10 within each group of three streams and by 100 between
            // groups, e.g. 1401, 1411, 1421, then 1501.
            model01.fRoTimes = 1401;
            model02.fRoTimes = 1411;
            model03.fRoTimes = 1421;
            model04.fRoTimes = 1501;
            model05.fRoTimes = 1511;
            model06.fRoTimes = 1521;
            model07.fRoTimes = 1601;
            model08.fRoTimes = 1611;
            model09.fRoTimes = 1621;
            model10.fRoTimes = 1701;
            model11.fRoTimes = 1711;
            model12.fRoTimes = 1721;
            model13.fRoTimes = 1801;
            model14.fRoTimes = 1811;
            model15.fRoTimes = 1821;
            // Only X is set because the sentinel test in MovBlt reads X alone.
            for (int c = 0; c < BNum; c++)
            {
                model01.Pos[c].X = 9999;
                model02.Pos[c].X = 9999;
                model03.Pos[c].X = 9999;
                model04.Pos[c].X = 9999;
                model05.Pos[c].X = 9999;
                model06.Pos[c].X = 9999;
                model07.Pos[c].X = 9999;
                model08.Pos[c].X = 9999;
                model09.Pos[c].X = 9999;
                model10.Pos[c].X = 9999;
                model11.Pos[c].X = 9999;
                model12.Pos[c].X = 9999;
                model13.Pos[c].X = 9999;
                model14.Pos[c].X = 9999;
                model15.Pos[c].X = 9999;
            }
            // Fresh arrays start all false, so every bullet is updated again.
            IsStorm01 = new bool[BNum];
            IsStorm02 = new bool[BNum];
            IsStorm03 = new bool[BNum];
            IsStorm04 = new bool[BNum];
            IsStorm05 = new bool[BNum];
            IsStorm06 = new bool[BNum];
            IsStorm07 = new bool[BNum];
            IsStorm08 = new bool[BNum];
            IsStorm09 = new bool[BNum];
            IsStorm10 = new bool[BNum];
            IsStorm11 = new bool[BNum];
            IsStorm12 = new bool[BNum];
            IsStorm13 = new bool[BNum];
            IsStorm14 = new bool[BNum];
            IsStorm15 = new bool[BNum];
        }
        /// <summary>
        /// Each stream's arrays have BNum entries, matching the bullet index d used in the draw
        /// loops.
        /// </summary>
        public G1_BossBlt_4_L_BltModel model01 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm01 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model02 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm02 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model03 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm03 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model04 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm04 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model05 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm05 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model06 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm06 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model07 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm07 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model08 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm08 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model09 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm09 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model10 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm10 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model11 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm11 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model12 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm12 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model13 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm13 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model14 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm14 = new bool[BNum];
        public G1_BossBlt_4_L_BltModel model15 = new G1_BossBlt_4_L_BltModel(BNum);
        public bool[] IsStorm15 = new bool[BNum];
        /// <summary>
        /// Launch timer; bullet d of every stream becomes due once this exceeds d * itv.
        /// </summary>
        private float fTimes;
        private const int BNum = 30;
        /// <summary>
        /// With fTimes at 1.0, bullets 0 to 4 are due (thresholds 0 to 0.88) and bullet 5
        /// (threshold 1.1) is not.
        /// </summary>
        private const float itv = 0.22F;
        /// <summary>
        /// Amount fRoTimes drops per RoTimeCheck call, before scaling by Cfg.ItvPlus / Res.W.
        /// </summary>
        private const float roSpd = 130;
        /// <summary>
        /// Scaled by Res.W once, when the object is constructed.
        /// </summary>
        private float spd = 750 * Res.W;
        /// <summary>
        /// Advances the timer and updates every due bullet. While _isHp0 is true the timer stops,
        /// so no new bullets launch, but those already due keep moving and turning their streams.
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // Elapsed time is scaled by 10, so each further bullet needs 0.022 more units of
            // summed TElps.
            if (!_isHp0) fTimes += MovTimeHlp.TElps * 10;
            for (int d = 0; d < BNum; d++)
            {
                // Thresholds grow with d, so the first bullet not yet due ends the update, and the
                // return skips every later index.
                if (fTimes > d * itv)
                {
                    //01
                    if (!IsStorm01[d]) { MovBlt(d, _p, model01); RoTimeCheck(model01); }
                    //02
                    if (!IsStorm02[d]) { MovBlt(d, _p, model02); RoTimeCheck(model02); }
                    //03
                    if (!IsStorm03[d]) { MovBlt(d, _p, model03); RoTimeCheck(model03); }
                    //04
                    if (!IsStorm04[d]) { MovBlt(d, _p, model04); RoTimeCheck(model04); }
                    //05
                    if (!IsStorm05[d]) { MovBlt(d, _p, model05); RoTimeCheck(model05); }
                    //06
                    if (!IsStorm06[d]) { MovBlt(d, _p, model06); RoTimeCheck(model06); }
                    //07
                    if (!IsStorm07[d]) { MovBlt(d, _p, model07); RoTimeCheck(model07); }
                    //08
                    if (!IsStorm08[d]) { MovBlt(d, _p, model08); RoTimeCheck(model08); }
                    //09
                    if (!IsStorm09[d]) { MovBlt(d, _p, model09); RoTimeCheck(model09); }
                    //10
                    if (!IsStorm10[d]) { MovBlt(d, _p, model10); RoTimeCheck(model10); }
                    //11
                    if (!IsStorm11[d]) { MovBlt(d, _p, model11); RoTimeCheck(model11); }
                    //12
                    if (!IsStorm12[d]) { MovBlt(d, _p, model12); RoTimeCheck(model12); }
                    //13
                    if (!IsStorm13[d]) { MovBlt(d, _p, model13); RoTimeCheck(model13); }
                    //14
                    if (!IsStorm14[d]) { MovBlt(d, _p, model14); RoTimeCheck(model14); }
                    //15
                    if (!IsStorm15[d]) { MovBlt(d, _p, model15); RoTimeCheck(model15); }
                }
                else return;
            }
        }
        /// <summary>
        /// Same update as Draw_Eny, except the timer grows by Cfg.ItvPlus / Res.W * 10 instead of
        /// by elapsed time.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;
            for (int d = 0; d < BNum; d++)
            {
                if (fTimes > d * itv)
                {
                    //01
                    if (!IsStorm01[d]) { MovBlt(d, _p, model01); RoTimeCheck(model01); }
                    //02
                    if (!IsStorm02[d]) { MovBlt(d, _p, model02); RoTimeCheck(model02); }
                    //03
                    if (!IsStorm03[d]) { MovBlt(d, _p, model03); RoTimeCheck(model03); }
                    //04
                    if (!IsStorm04[d]) { MovBlt(d, _p, model04); RoTimeCheck(model04); }
                    //05
                    if (!IsStorm05[d]) { MovBlt(d, _p, model05); RoTimeCheck(model05); }
                    //06
                    if (!IsStorm06[d]) { MovBlt(d, _p, model06); RoTimeCheck(model06); }
                    //07
                    if (!IsStorm07[d]) { MovBlt(d, _p, model07); RoTimeCheck(model07); }
                    //08
                    if (!IsStorm08[d]) { MovBlt(d, _p, model08); RoTimeCheck(model08); }
                    //09
                    if (!IsStorm09[d]) { MovBlt(d, _p, model09); RoTimeCheck(model09); }
                    //10
                    if (!IsStorm10[d]) { MovBlt(d, _p, model10); RoTimeCheck(model10); }
                    //11
                    if (!IsStorm11[d]) { MovBlt(d, _p, model11); RoTimeCheck(model11); }
                    //12
                    if (!IsStorm12[d]) { MovBlt(d, _p, model12); RoTimeCheck(model12); }
                    //13
                    if (!IsStorm13[d]) { MovBlt(d, _p, model13); RoTimeCheck(model13); }
                    //14
                    if (!IsStorm14[d]) { MovBlt(d, _p, model14); RoTimeCheck(model14); }
                    //15
                    if (!IsStorm15[d]) { MovBlt(d, _p, model15); RoTimeCheck(model15); }
                }
                else return;
            }
        }
        /// <summary>
        /// Moves, draws and collision-checks bullet i of stream _m. On the first call for an
        /// unspawned bullet it places the bullet at _p and captures the stream's current direction.
        /// </summary>
        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _m)
        {
            if (_m.Pos[i].X == 9999)
            {
                _m.Pos[i] = _p;                                                        //进入
                // Draw rotation comes from the table entry for the same index, offset by the c0360
                // entry at 90, then negated.
                _m.fRo[i] = -(AldeRen.Cir.c3600.ro[(int)_m.fRoTimes] + AldeRen.Cir.c0360.ro[90]);
                // The cast truncates, so fRoTimes 1400.7 gives index 1400.
                _m.intRo[i] = (int)_m.fRoTimes;
            }
            // Each call moves the bullet along its direction's x and y table values, scaled by
            // Cfg.ItvPlus * spd.
            _m.Pos[i].X += Cir.c3600.x[_m.intRo[i]] * Cfg.ItvPlus * spd;
            _m.Pos[i].Y += Cir.c3600.y[_m.intRo[i]] * Cfg.ItvPlus * spd;
            Game1.Ctt.c.draw菱形紫(_m.Pos[i], _m.fRo[i], Game1.sbBltA);
            // Collision is tested at the new position, after drawing.
            Game1.coll._04x04_ForBraver(_m.Pos[i]); //碰撞
        }
        /// <summary>
        /// Turns a stream's direction index. It runs once for each due bullet of the stream whose
        /// IsStorm entry is false, every frame, so with 5 such bullets the index drops five steps
        /// per frame.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            // Going below zero resets to exactly 3599 and drops any remainder. For example, 0.5
            // minus 1 gives 3599, not 3598.5. This keeps the index non-negative for the int cast
            // in MovBlt.
            if (_m.fRoTimes < 0) _m.fRoTimes = 3599;
        }
    }
}
