/*
 * Fires two fans of purple bullets from an enemy position. One fan steps its direction index down
 * per bullet and the other steps it up. Unlike the Blt1 variant, both fans subtract the table's y
 * component, so vertical motion is mirrored. Each base class runs its own clock, fTimes; its Draw
 * launches bullets as their staggered delays pass, then moves, draws and collision-checks them
 * each frame. CenterToL and CenterToR just forward Init and Draw to a held base instance. Init has
 * to run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt2
{
    public class BltMov024_BaseCenterToL
    {
        /// <summary>
        /// Volley clock; it advances only while _isHp0 is false, so new launches pause but launched
        /// bullets keep flying.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// Public per-bullet state. Setting IsStorm from outside makes Draw skip a bullet
        /// completely.
        /// </summary>
        public BltMov024_Hlp[] hlp;

        private const int isPlaySEPrm = 9;
        /// <summary>
        /// Sound flags for Game1.SE.ChkSE, created in Init with one slot per bullet.
        /// </summary>
        private bool[] isPlaySE;

        /// <summary>
        /// Added to each bullet's launch delay; while fTimes is below it, Draw does nothing.
        /// </summary>
        float fTimesLmt = 0;
        public int count = -1;
        /// <summary>
        /// Cir.c1800 base index; bullet i uses sttPos - i*10, which must not go below 0. Example:
        /// sttPos 450 with count 3 reads indices 450, 440 and 430.
        /// </summary>
        int sttPos = -1;

        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Random spawn spread; 0 spawns every bullet exactly at _enyPos.
        /// </summary>
        float RanPosPrm = 0;

        /// <summary>
        /// Allocates bullets once; Init resets them, so one instance can fire repeatedly.
        /// </summary>
        public BltMov024_BaseCenterToL(int _pBg, int _count,float _ranPosPrm)
        {
            count = _count;
            hlp = new BltMov024_Hlp[count];
            sttPos = _pBg;
            RanPosPrm = _ranPosPrm;

            for (int i = 0; i < count; i++)
                hlp[i] = new BltMov024_Hlp();
        }
        public void Init()
        {
            fTimes = 0;
            isPlaySE = new bool[count];
            for (int i = 0; i < count; i++)
            {
                // 9999 in X means not launched; Draw swaps it for the spawn position when the
                // bullet comes due.
                hlp[i].Pos.X = 9999;
                hlp[i].IsStorm = false;
                // Launch stagger of 0.035 fTimes units per bullet. Bullet 3 launches once fTimes
                // exceeds 0.105.
                hlp[i].TimeDelayLmt = i * 0.035f;
                hlp[i].Spd = 330f;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            //	fTimesLmtはpath的なことでのSTOPを擬態する為
            //	pathのdelayが増えたら、fTimesLmtに
            //	シュート音が鳴り始めた瞬間を加算して
            //	シュートの開始時間を更にpath処理から伸ばす
            if (fTimes < fTimesLmt) return;

            for (int i = 0; i < count; i++)
                if (!hlp[i].IsStorm)
                    if (fTimes > hlp[i].TimeDelayLmt + fTimesLmt)
                    {
                        // Only the first due frame sets the spawn point; later frames keep the
                        // moved position.
                        if (hlp[i].Pos.X == 9999)
                        {
                            if (RanPosPrm != 0)
                            {
                                // Separate random values for X and Y, each between -RanPosPrm and
                                // RanPosPrm.
                                v2Temp.X = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                v2Temp.Y = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                hlp[i].Pos = _enyPos + v2Temp;
                            }
                            else
                            {
                                hlp[i].Pos = _enyPos;
                            }

                        }

                        // Called here without the extra 0.2f argument that the Blt1 variant
                        // passes.
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE);

                        //	index的にプレイヤー側の角度は0になるから
                        hlp[i].Pos.X += Cir.c1800.x[sttPos - i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        // Subtracting y here, where the Blt1 variant adds it, mirrors the fan
                        // vertically. The direction stays fixed because the index depends only on
                        // i and sttPos.
                        hlp[i].Pos.Y -= Cir.c1800.y[sttPos - i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        Game1.Ctt.cShot.DrawBig紫(hlp[i].Pos, Game1.sbBltA);
                        // Collision uses the position after this frame's step.
                        Game1.coll._04x04_ForBraver(hlp[i].Pos);
                    }
        }
    }

    /// <summary>
    /// Right-stepping fan with the same mirrored y. It has no sound flags, and the index sttPos +
    /// i*10 must stay within the table for all bullets.
    /// </summary>
    public class BltMov024_BaseCenterToR
    {
        private float fTimes;
        public BltMov024_Hlp[] hlp;

        float fTimesLmt = 0;
        public int count = -1;
        int sttPos = -1;

        Vector2 v2Temp = Vector2.Zero;
        float RanPosPrm = 0;

        public BltMov024_BaseCenterToR(int _pBg, int _count, float _ranPosPrm)
        {
            count = _count;
            hlp = new BltMov024_Hlp[count];
            sttPos = _pBg;
            RanPosPrm = _ranPosPrm;

            for (int i = 0; i < count; i++)
                hlp[i] = new BltMov024_Hlp();
        }
        public void Init()
        {
            fTimes = 0;
            for (int i = 0; i < count; i++)
            {
                hlp[i].Pos.X = 9999;
                hlp[i].IsStorm = false;
                hlp[i].TimeDelayLmt = i * 0.035f;
                hlp[i].Spd = 330;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            //	fTimesLmtはpath的なことでのSTOPを擬態する為
            //	pathのdelayが増えたら、fTimesLmtに
            //	シュート音が鳴り始めた瞬間を加算して
            //	シュートの開始時間を更にpath処理から伸ばす
            if (fTimes < fTimesLmt) return;

            for (int i = 0; i < count; i++)
                if (!hlp[i].IsStorm)
                    if (fTimes > hlp[i].TimeDelayLmt + fTimesLmt)
                    {
                        if (hlp[i].Pos.X == 9999)
                        {
                            if (RanPosPrm != 0)
                            {
                                v2Temp.X = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                v2Temp.Y = RanHlp.Flt(-RanPosPrm, RanPosPrm);
                                hlp[i].Pos = _enyPos + v2Temp;
                            }
                            else
                            {
                                hlp[i].Pos = _enyPos;
                            }
                        }
                        //	index的にプレイヤー側の角度は0になるから
                        hlp[i].Pos.X += Cir.c1800.x[sttPos + i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        hlp[i].Pos.Y -= Cir.c1800.y[sttPos + i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        Game1.Ctt.cShot.DrawBig紫(hlp[i].Pos, Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(hlp[i].Pos);
                    }
        }
    }
    public class BltMov024_CenterToL
    {
        public BltMov024_BaseCenterToL baseClass;
        /// <summary>
        /// _sttAngle is passed through as the base class's starting table index.
        /// </summary>
        public BltMov024_CenterToL(int _sttAngle,int _count,float _ranPosPrm)
        {
            baseClass = new BltMov024_BaseCenterToL(_sttAngle, _count, _ranPosPrm);
        }
        public void Init()
        {
            baseClass.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            baseClass.Draw(_enyPos,_isHp0);
        }
    }

    public class BltMov024_CenterToR
    {
        public BltMov024_BaseCenterToR baseClass;
        /// <summary>
        /// _sttAngle is passed through as sttPos for the upward-stepping fan.
        /// </summary>
        public BltMov024_CenterToR(int _sttAngle,int _count, float _ranPosPrm)
        {
            baseClass = new BltMov024_BaseCenterToR(_sttAngle, _count, _ranPosPrm);
        }
        public void Init()
        {
            baseClass.Init();
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            baseClass.Draw(_enyPos, _isHp0);
        }
    }
}
