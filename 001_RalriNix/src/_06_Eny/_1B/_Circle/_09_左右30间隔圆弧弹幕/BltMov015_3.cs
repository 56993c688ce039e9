/*
 * Releases 15 groups of 28 red diamond bullets, one group per unit of fTimes, from the current
 * position. Each bullet spawns at a fixed random offset and flies outward along its Cir.c0028
 * direction at speed 220. After the last bullet of the last group spawns, a 1.1 second delay sets
 * IsLastShot. IsOver is then set once that bullet is out of the screen area, and Draw does nothing
 * after that. Init must run before Draw, because the constructor leaves positions at zero rather
 * than at the 9999 sentinel.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._1B._Circle._09_左右30间隔圆弧弹幕
{
    public class BltMov015_3
    {
        float fTimes = 0;
        const int grpNum = 15;
        const int num = 28;

        const float itv = 1f;
        const int intSpd = 220;

        public Vector2[,] v2RealPos = new Vector2[grpNum, num];
        public bool[,] IsStorm = new bool[grpNum, num];
        /// <summary>
        /// Spawn offsets come from RanHlp.Flt(-11, -3, 3, 11), scaled by Res.V2. They are rolled
        /// only in the constructor, so every replay after Init reuses the same offsets.
        /// </summary>
        Vector2[,] v2RanPos = new Vector2[grpNum, num];

        float fRo;

        bool isLastShot;
        float isLastShotDelay;
        const float isLastShotDelayLmt = 1.1f;
        public bool IsLastShot;
        public bool IsOver;

        public BltMov015_3()
        {
            for (int j = 0; j < grpNum; j++)
            {
                for (int i = 0; i < num; i++)
                {
                    v2RanPos[j, i] = new Vector2(RanHlp.Flt(-11, -3, 3, 11), RanHlp.Flt(-11, -3, 3, 11)) * Res.V2;
                    v2RealPos[j, i] = Vector2.Zero;
                }
            }
        }
        public void Init()
        {
            isLastShotDelay = 0;
            IsOver = false;
            IsLastShot = false;
            fTimes = 0;
            IsStorm = new bool[grpNum,num];
            for (int j = 0; j < grpNum; j++)
            {
                for (int i = 0; i < num; i++) v2RealPos[j, i].X = 9999;
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            if (!isLastShot)
            {
                if (v2RealPos[grpNum - 1, num - 1].X != 9999) isLastShot = true;
            }
            if (!IsLastShot)
                if (isLastShot) { isLastShotDelay += MovTimeHlp.TElps; if (isLastShotDelay > isLastShotDelayLmt) IsLastShot = true; }
            if (IsLastShot && !IsOver)
            {
                if (v2RealPos[grpNum - 1, num - 1].X != 9999)
                    if (IsOutScr.Chk200(v2RealPos[grpNum - 1, num - 1])) IsOver = true;
            }

            // While _isHp0 is true, no new group is released. Example: group 4 needs fTimes > 4.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * 10;

            for (int j = 0; j < grpNum; j++)
                if (fTimes > j * itv) MovBlt(j, _pos);
        }
        void MovBlt(int i,Vector2 v2APos)
        {
            // An X of 9999 in slot 0 means the group is unspawned; the spawn step sets X on every
            // bullet, which stops respawning.
            if (v2RealPos[i, 0].X == 9999)
            {
                for (int j = 0; j < num; j++)
                {
                    // The spawn point is nudged one small step (20·TElps) along the bullet's
                    // direction.
                    v2RealPos[i, j].X = v2APos.X + v2RanPos[i, j].X + Cir.c0028.x[j] * 20 * MovTimeHlp.TElps;
                    v2RealPos[i, j].Y = v2APos.Y + v2RanPos[i, j].Y + Cir.c0028.y[j] * 20 * MovTimeHlp.TElps;
                }
            }

            for (int j = 0; j < num; j++)
                if (!IsStorm[i,j])
                {
                    v2RealPos[i, j].X += Cir.c0028.x[j] * Cfg.ItvPlus * intSpd;
                    v2RealPos[i, j].Y += Cir.c0028.y[j] * Cfg.ItvPlus * intSpd;
                    // The sprite angle is the negated Cir.c0028 angle combined with
                    // Cir.c0360.ro[90].
                    fRo = -(Cir.c0028.ro[j] + Cir.c0360.ro[90]);
                    Game1.Ctt.c.draw菱形红(v2RealPos[i, j], fRo, Game1.sbNM);
                    Game1.coll._04x04_ForBraver(v2RealPos[i, j]);
                }

        }
    }
}
