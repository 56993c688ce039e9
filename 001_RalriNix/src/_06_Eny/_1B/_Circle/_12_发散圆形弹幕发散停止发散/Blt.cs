/*
 * Fires 12 rings of 32 bullets at 0.11 steps of a launch clock; each ring bursts outward, nearly
 * stops, then speeds up in two steps. Draw opens rings in order, Draw_Sub1 picks a ring's current
 * speed from its own timers, and Draw_Sub1_MovBlt moves, spins, draws and collision-checks each
 * bullet not flagged in IsStorm. Init must run before Draw to reset positions to the 9999 sentinel
 * and the timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._06_Eny._1B._Circle._12_发散圆形弹幕发散停止发散
{
    /// <summary>
    /// 弹幕:圆形发散(360度)
    /// </summary>
    public class Blt
    {
        private const int BgNum = 12//"每个圆周的组数:各圆发散时间:间隔";
            , BNum = 32 ;//"单群子弹个数,/每个圆周的单个子弹个数:圆的个数:外圆形的半径:32:子弹数量";
        private const float itv = 0.11f   //"开始第一波发射:间隔"
            ;
        public float fTimes  //"开始第一波发射:计时"
            ;
        public Vector2[,] V2Pos {
            get {
                return v2Pos;
            }
        }
        public Vector2[,] v2Pos = new Vector2[BgNum,BNum];
        public bool[,] IsStorm = new bool[BgNum,BNum];
        private const int spd1 = 380//"速度:定速:终速";
            , spd2 = 480, spd3 = 580, intSpdMin = 10
            ;
        Vector2[] RanPosAmend = new Vector2[BgNum];
        private const float BgTimesLmt1 = .35f//"第二次改速:大于:开始发射(2)";
            , BgTimesLmt2 = .1f;
        private float[] BgTimes = new float[BgNum];
        private float[] fBGTimesDelay = new float[BgNum];
        private float[] fBGTimesDelayLmt = new float[BgNum];
        private float[,] bltRo = new float[BgNum,BNum];
        /// <summary>
        /// Per-bullet spin rate between 35 and 45, drawn once in the constructor and kept across
        /// Init calls.
        /// </summary>
        private float[,] bltRoPrm;
        const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;
        public Blt()
        {
            bltRoPrm = new float[BgNum,BNum];
            for (int j = 0; j < BgNum; j++)
            for (int i = 0; i < BNum; i++) bltRoPrm[j,i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
        }
        public void Init()
        {
            IsStorm = new bool[BgNum,BNum];
            fTimes = 0;
            for (int j = 0; j < BgNum; j++) {
                BgTimes[j] = 0;
                fBGTimesDelay[j] = 0;
                // Later rings pause longer: ring 3 gets 0.31, which fBGTimesDelay reaches after
                // about 0.207 of elapsed time, since it grows 1.5 times as fast.
                fBGTimesDelayLmt[j] = 0.25f + 0.02f * j;
                RanPosAmend[j].X = AldeRen.RanHlp.Int(-10, intSpdMin) * AldeRen.Res.W;
                RanPosAmend[j].Y = AldeRen.RanHlp.Int(-10, intSpdMin) * AldeRen.Res.H;
                for (int i = 0; i < BNum; i++) {
                    v2Pos[j,i].X = 9999;
                    bltRo[j,i] = 0;
                }
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            // Rings open in order, so the first ring not yet due ends the frame.
            for (int i = 0; i < BgNum; i++)
            if (fTimes > i * itv) Draw_Sub1(i, _enyPos);
            else return;
        }
        private void Draw_Sub1(int i, Vector2 _enyPos)
        {
            BgTimes[i] += AldeRen.MovTimeHlp.TElps;
            if (BgTimes[i] < BgTimesLmt1) {
                // A bullet's first frame only places it at _enyPos plus the ring's offset; it
                // moves from the next frame.
                for (int j = 0; j < BNum; j++)
                if (v2Pos[i,j].X == 9999) v2Pos[i,j] = _enyPos + RanPosAmend[i];
                else Draw_Sub1_MovBlt(i, j, spd1);
            } else {
                fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;
                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i]) {
                    for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, intSpdMin);
                } else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2) {
                    for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd2);
                } else if (BgTimes[i] >= BgTimesLmt2) {
                    for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd3);
                }
            }
        }
        /// <summary>
        ///  _i --"产生子弹"的组;_j --"产生子弹"的顺序(v2Pos[_i ,_j]);
        /// </summary>
        private void Draw_Sub1_MovBlt(int _i, int _j, int _spd)
        {
            // Flagged bullets stay frozen and are neither drawn nor collision-checked.
            if (!IsStorm[_i,_j])
            {
                v2Pos[_i,_j].X += AldeRen.Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                v2Pos[_i,_j].Y += AldeRen.Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;
                bltRo[_i,_j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i,_j];
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, v2Pos[_i,_j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i,_j]);
                Game1.coll._04x04_ForBraver(v2Pos[_i,_j]);
            }
        }
    }
}
