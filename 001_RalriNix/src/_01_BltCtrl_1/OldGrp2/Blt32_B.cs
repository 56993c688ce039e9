// 2015年06月10日22:16:03   32  输出 B类子弹

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt32_B
    {
        private static int BGC = 10;//波数
        private static int BC = 5;//每波子弹数
        /// <summary>
        /// Base angle from Init; each wave's start angle is this plus the rotation accumulated in
        /// fAngle at the frame the wave begins.
        /// </summary>
        private int intAngle;
        private float fAngle;
        /// <summary>
        /// Indexed [wave, bullet]; an X of 9999 marks a bullet not yet placed, which DrawBullet
        /// replaces with the spawn point on its first draw.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2[,] Pos = new Microsoft.Xna.Framework.Vector2[BGC, BC];
        public bool[,] IsStorm = new bool[BGC, BC];
        public bool IsArrayDone = false;

        /// <summary>
        /// 9999 means the wave's start angle is not fixed yet; once set on the wave's first frame
        /// it stays for the rest of the pattern.
        /// </summary>
        private int[] sttAngle = new int[BGC];
        /// <summary>
        /// Per-wave progress counters starting at 10; wave k starts only once counter k-1 passes
        /// itv (40).
        /// </summary>
        private float[] fMovPrm = new float[BGC];
        private const float fAnglePrm = 80f;
        private Microsoft.Xna.Framework.Vector2[,] ranPos = new Microsoft.Xna.Framework.Vector2[BGC, BC];//最终位置 影响
        private float[,] ranSpd = new float[BGC, BC];
        private static int spd = 300;
        private static int itv = 40;
        int temp = 0;
        public Blt32_B(int _angle)
        {
            Init(_angle);
        }
        public void Init(int _angle)
        {
            IsArrayDone = false;
            fAngle = 0;
            intAngle = _angle;
            for (int k = 0; k < BGC; k++)
            {
                fMovPrm[k] = 10;
                sttAngle[k] = 9999;
                for (int h = 0; h < BC; h++)
                {
                    Pos[k, h].X = 9999;
                    // Random offset drawn from -8..8 on each axis and speed factor from 1..1.05,
                    // so the bullets of one wave spread apart instead of overlapping.
                    ranPos[k, h].X = AldeRen.RanHlp.Flt(-8f, 8f);
                    ranPos[k, h].Y = AldeRen.RanHlp.Flt(-8f, 8f);
                    ranSpd[k, h] = AldeRen.RanHlp.Flt(1f, 1.05f);
                }
            }
        }

        public void Draw(Microsoft.Xna.Framework.Vector2 _enyPos, bool _isHp0)
        {
            fAngle += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * fAnglePrm;
            // Only wave 0's counter grows with elapsed time; later counters grow by a fixed step
            // and only while _isHp0 is false, so once it is true any wave whose predecessor's
            // counter is still at or below 40 never starts.
            fMovPrm[0] += AldeRen.MovTimeHlp.TElps * spd;
            for (int k = 1; k < BGC; k++)
                if (fMovPrm[k - 1] > itv)
                    if (!_isHp0) fMovPrm[k] += Cfg.ItvPlus / AldeRen.Res.W * spd;
            DrawBullet(_enyPos);
        }
        private void DrawBullet(Microsoft.Xna.Framework.Vector2 _pos)
        {
            if (sttAngle[0] == 9999) sttAngle[0] = intAngle + (int)fAngle;
            for (int t1 = 0; t1 < BC; t1++)
            {
                // Wraps the table index with one subtraction: a start angle of 358 with t1 3 gives
                // 361, used as 1.
                if (sttAngle[0] + t1 < 360) temp = sttAngle[0] + t1; else temp = sttAngle[0] + t1 - 360;
                if (Pos[0, t1].X == 9999)
                {
                    Pos[0, t1] = _pos + ranPos[0, t1];
                }
                else
                {
                    Pos[0, t1].X += AldeRen.Cir.c0360.x[temp] * ranSpd[0, t1] * Cfg.ItvPlus;
                    Pos[0, t1].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[0, t1] * Cfg.ItvPlus;
                }
                DrawBullets(0, t1);
            }
            for (int t2a = 1; t2a < BGC; t2a++)
                if (fMovPrm[t2a - 1] > itv)
                {
                    // IsArrayDone turns true on the first frame the last wave (index BGC-1 = 9)
                    // starts.
                    if (t2a == BGC - 1) IsArrayDone = true;
                    if (sttAngle[t2a] == 9999) sttAngle[t2a] = intAngle + (int)fAngle;
                    for (int t2b = 0; t2b < BC; t2b++)
                    {
                        // Same wrap using integer division, so any multiple of 360 is removed: 725
                        // becomes 725 - 2*360 = 5.
                        if ((sttAngle[t2a] + t2b) / 360 == 0) temp = sttAngle[t2a] + t2b; else temp = sttAngle[t2a] + t2b - (sttAngle[t2a] + t2b) / 360 * 360;
                        if (Pos[t2a, t2b].X == 9999)
                        {
                            Pos[t2a, t2b] = _pos + ranPos[t2a, t2b];
                        }
                        else
                        {
                            Pos[t2a, t2b].X += AldeRen.Cir.c0360.x[temp] * ranSpd[t2a, t2b] * Cfg.ItvPlus;
                            Pos[t2a, t2b].Y += AldeRen.Cir.c0360.y[temp] * ranSpd[t2a, t2b] * Cfg.ItvPlus;
                        }
                        DrawBullets(t2a, t2b);
                    }
                }
        }
        private void DrawBullets(int _BGC, int _BC)
        {
            Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, Pos[_BGC, _BC]);
        }
    }
}
