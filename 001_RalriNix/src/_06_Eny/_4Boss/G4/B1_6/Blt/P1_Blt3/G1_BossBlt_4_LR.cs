/*
 * Drives a boss bullet pattern of fifteen streams, each holding 30 bullets in a
 * G1_BossBlt_4_L_BltModel with a paired IsStorm flag array. Init must run first: it parks every
 * bullet at X = 9999, which marks it as not yet launched, and gives each stream its own start
 * index into the Cir.c3600 tables. Each frame, Draw_Eny or Draw_Boss advances a shared release
 * clock. Every bullet whose slot is due and whose IsStorm flag is false is then moved, drawn and
 * collision-checked by MovBlt. RoTimeCheck then turns its stream's launch index, so later bullets
 * in that stream leave in a rotated direction.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using ContentSys;
using RalriNix;
using RalriNix._01_Braver;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt3
{
    /// <summary>
    /// Boss ３体目
    /// </summary>
    public class G1_BossBlt_4_L_BltModel
    {
        /// <summary>
        /// Current launch index into the Cir.c3600 tables. It is read as an int, decremented by
        /// RoTimeCheck and wrapped to 3599 below zero, so newly launched bullets in this stream
        /// sweep through the table.
        /// </summary>
        public float fRoTimes;
        /// <summary>
        /// 弾の座標
        /// </summary>
        public Vector2[] Pos;
        /// <summary>
        /// 回転
        /// </summary>
        public float[] fRo;
        /// <summary>
        /// 方向検索用 intへの変換
        /// </summary>
        public int[] intRo;
        /// <summary>
        /// 描画するか
        /// </summary>
        public bool[] isNeedDraw;
        /// <summary>
        /// All four arrays get _num slots, and bullet i of the stream uses index i in each of them.
        /// </summary>
        public G1_BossBlt_4_L_BltModel(int _num)
        {
            Pos = new Vector2[_num];
            fRo = new float[_num];
            intRo = new int[_num];
            isNeedDraw = new bool[_num];
        }
    }
    public class G1_BossBlt_4_R
    {
        /// <summary>
        /// Each mNN stream pairs with the IsStormNN array of the same number. A true flag at index
        /// i stops bullet i of that stream from being moved, drawn or collision-checked.
        /// </summary>
        public G1_BossBlt_4_L_BltModel m01 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm01 = new bool[30];
        public G1_BossBlt_4_L_BltModel m02 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm02 = new bool[30];
        public G1_BossBlt_4_L_BltModel m03 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm03 = new bool[30];
        public G1_BossBlt_4_L_BltModel m04 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm04 = new bool[30];
        public G1_BossBlt_4_L_BltModel m05 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm05 = new bool[30];
        public G1_BossBlt_4_L_BltModel m06 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm06 = new bool[30];
        public G1_BossBlt_4_L_BltModel m07 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm07 = new bool[30];
        public G1_BossBlt_4_L_BltModel m08 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm08 = new bool[30];
        public G1_BossBlt_4_L_BltModel m09 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm09 = new bool[30];
        public G1_BossBlt_4_L_BltModel m10 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm10 = new bool[30];
        public G1_BossBlt_4_L_BltModel m11 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm11 = new bool[30];
        public G1_BossBlt_4_L_BltModel m12 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm12 = new bool[30];
        public G1_BossBlt_4_L_BltModel m13 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm13 = new bool[30];
        public G1_BossBlt_4_L_BltModel m14 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm14 = new bool[30];
        public G1_BossBlt_4_L_BltModel m15 = new G1_BossBlt_4_L_BltModel(30);
        public bool[] IsStorm15 = new bool[30];
        /// <summary>
        /// Release clock shared by all fifteen streams. Bullet i of every stream is due once this
        /// value exceeds i * itv.
        /// </summary>
        private float fTimes;

        /// <summary>
        /// Bullet count per stream. It must match the 30 used to size the models and flag arrays,
        /// or the loops index past their ends.
        /// </summary>
        const int BNum = 30;
        /// <summary>
        /// 次の弾を出す間隔
        /// </summary>
        const float itv = 0.22f * 1;

        /// <summary>[pixel/sec]</summary>
        float spd = 750f * Res.W;

        /// <summary>
        /// 回転の時間  ターン制
        /// </summary>
        const float roSpd = 130f;

        /// <summary>
        /// アニメーション用初期化
        /// </summary>
        public void Init()
        {
            fTimes = 0;

            // Start indices come in five groups of three, from 1401/1411/1421 up to
            // 1801/1811/1821. Streams within a group start 10 indices apart, and groups start 100
            // apart.
            m01.fRoTimes = 1401;
            m02.fRoTimes = 1411;
            m03.fRoTimes = 1421;
            m04.fRoTimes = 1501;
            m05.fRoTimes = 1511;
            m06.fRoTimes = 1521;
            m07.fRoTimes = 1601;
            m08.fRoTimes = 1611;
            m09.fRoTimes = 1621;
            m10.fRoTimes = 1701;
            m11.fRoTimes = 1711;
            m12.fRoTimes = 1721;
            m13.fRoTimes = 1801;
            m14.fRoTimes = 1811;
            m15.fRoTimes = 1821;

            // X = 9999 is the launch marker that MovBlt checks. Pos.Y, fRo and intRo are left as
            // they were because a launch overwrites them.
            for (int i = 0; i < BNum; i++)
            {
                m01.Pos[i].X = 9999;
                m02.Pos[i].X = 9999;
                m03.Pos[i].X = 9999;
                m04.Pos[i].X = 9999;
                m05.Pos[i].X = 9999;
                m06.Pos[i].X = 9999;
                m07.Pos[i].X = 9999;
                m08.Pos[i].X = 9999;
                m09.Pos[i].X = 9999;
                m10.Pos[i].X = 9999;
                m11.Pos[i].X = 9999;
                m12.Pos[i].X = 9999;
                m13.Pos[i].X = 9999;
                m14.Pos[i].X = 9999;
                m15.Pos[i].X = 9999;
            }

            // Fresh arrays clear every IsStorm flag, so all bullets may move again after Init.
            IsStorm01 = new bool[30];
            IsStorm02 = new bool[30];
            IsStorm03 = new bool[30];
            IsStorm04 = new bool[30];
            IsStorm05 = new bool[30];
            IsStorm06 = new bool[30];
            IsStorm07 = new bool[30];
            IsStorm08 = new bool[30];
            IsStorm09 = new bool[30];
            IsStorm10 = new bool[30];
            IsStorm11 = new bool[30];
            IsStorm12 = new bool[30];
            IsStorm13 = new bool[30];
            IsStorm14 = new bool[30];
            IsStorm15 = new bool[30];

        }

        /// <summary>
        /// Boss３つ目
        /// </summary>
        public void Draw_Eny(Vector2 _p, bool _isHp0)
        {
            // The clock stops while _isHp0 is true, so no new slots open, yet bullets already due
            // keep moving.
            if (!_isHp0)
                fTimes += MovTimeHlp.TElps * 10f;

            for (int i = 0; i < BNum; i++)
            {
                // Worked example: with fTimes = 0.5, slots 0, 1 and 2 pass (thresholds 0, 0.22 and
                // 0.44), and slot 3 fails at 0.66.
                if (fTimes > i * itv)
                {
                    // RoTimeCheck runs once per moved bullet, so a stream's index turns faster as
                    // more of its bullets are released and fewer are flagged.
                    if (!IsStorm01[i]) { MovBlt(i, _p, m01); RoTimeCheck(m01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, m02); RoTimeCheck(m02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, m03); RoTimeCheck(m03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, m04); RoTimeCheck(m04); }
                    if (!IsStorm05[i]) { MovBlt(i, _p, m05); RoTimeCheck(m05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, m06); RoTimeCheck(m06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, m07); RoTimeCheck(m07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, m08); RoTimeCheck(m08); }
                    if (!IsStorm09[i]) { MovBlt(i, _p, m09); RoTimeCheck(m09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, m10); RoTimeCheck(m10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, m11); RoTimeCheck(m11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, m12); RoTimeCheck(m12); }
                    if (!IsStorm13[i]) { MovBlt(i, _p, m13); RoTimeCheck(m13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, m14); RoTimeCheck(m14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, m15); RoTimeCheck(m15); }
                }
                else
                {
                    // Slots open in index order, so when one is not yet due, none after it is
                    // either, and the method can stop here.
                    return;
                }
            }
        }
        /// <summary>
        /// Same release-and-move loop as Draw_Eny, but the clock advances by Cfg.ItvPlus / Res.W *
        /// 10 instead of MovTimeHlp.TElps * 10.
        /// </summary>
        public void Draw_Boss(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / Res.W * 10f;

            for (int i = 0; i < BNum; i++)
            {
                if (fTimes > i * itv)
                {
                    if (!IsStorm01[i]) { MovBlt(i, _p, m01); RoTimeCheck(m01); }
                    if (!IsStorm02[i]) { MovBlt(i, _p, m02); RoTimeCheck(m02); }
                    if (!IsStorm03[i]) { MovBlt(i, _p, m03); RoTimeCheck(m03); }
                    if (!IsStorm04[i]) { MovBlt(i, _p, m04); RoTimeCheck(m04); }
                    if (!IsStorm05[i]) { MovBlt(i, _p, m05); RoTimeCheck(m05); }
                    if (!IsStorm06[i]) { MovBlt(i, _p, m06); RoTimeCheck(m06); }
                    if (!IsStorm07[i]) { MovBlt(i, _p, m07); RoTimeCheck(m07); }
                    if (!IsStorm08[i]) { MovBlt(i, _p, m08); RoTimeCheck(m08); }
                    if (!IsStorm09[i]) { MovBlt(i, _p, m09); RoTimeCheck(m09); }
                    if (!IsStorm10[i]) { MovBlt(i, _p, m10); RoTimeCheck(m10); }
                    if (!IsStorm11[i]) { MovBlt(i, _p, m11); RoTimeCheck(m11); }
                    if (!IsStorm12[i]) { MovBlt(i, _p, m12); RoTimeCheck(m12); }
                    if (!IsStorm13[i]) { MovBlt(i, _p, m13); RoTimeCheck(m13); }
                    if (!IsStorm14[i]) { MovBlt(i, _p, m14); RoTimeCheck(m14); }
                    if (!IsStorm15[i]) { MovBlt(i, _p, m15); RoTimeCheck(m15); }
                }
                else
                {
                    return;
                }
            }
        }

        private void MovBlt(int i, Vector2 _p, G1_BossBlt_4_L_BltModel _model)
        {
            // A parked bullet launches from _p, the position passed in this frame, and captures
            // the stream's current index. Later changes to fRoTimes do not alter a bullet already
            // in flight.
            if (_model.Pos[i].X == 9999)
            {
                _model.Pos[i] = _p;

                // The drawing rotation is the negated sum of the table angle at the launch index
                // and the c0360 angle at index 90.
                _model.fRo[i] = -(Cir.c3600.ro[(int)_model.fRoTimes] + Cir.c0360.ro[90]);
                _model.intRo[i] = (int)_model.fRoTimes;
            }

            // Each call moves the bullet by the table direction times Cfg.ItvPlus times spd.
            // Nothing here parks it again, so each bullet launches only once per Init.
            _model.Pos[i].X += Cir.c3600.x[_model.intRo[i]] * Cfg.ItvPlus * spd;
            _model.Pos[i].Y += Cir.c3600.y[_model.intRo[i]] * Cfg.ItvPlus * spd;

            // Drawing and the collision check through Game1.coll happen in the same call, so a
            // flagged bullet is neither drawn nor checked.
            Game1.Ctt.c.draw菱形紫(_model.Pos[i], _model.fRo[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_model.Pos[i]);
        }
        /// <summary>
        /// The index drops by Cfg.ItvPlus / Res.W * roSpd on each call, and the callers make that
        /// call once per moved bullet of the stream.
        /// </summary>
        private void RoTimeCheck(G1_BossBlt_4_L_BltModel _m)
        {
            _m.fRoTimes -= Cfg.ItvPlus / Res.W * roSpd;
            // The wrap jumps straight to 3599 and drops any overshoot. For example, -0.4 becomes
            // 3599, not 3598.6.
            if (_m.fRoTimes < 0f) _m.fRoTimes = 3599f;
        }
    }
}
