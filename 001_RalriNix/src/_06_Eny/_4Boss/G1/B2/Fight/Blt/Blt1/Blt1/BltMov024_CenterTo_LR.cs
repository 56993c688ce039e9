/*
 * Fires two fans of purple bullets from an enemy position. In one fan each bullet's direction
 * index steps down, and in the other it steps up. Each base class keeps its own clock, fTimes. Its
 * Draw both moves and renders: once the clock passes a bullet's staggered delay, the bullet is
 * placed at the enemy position, plus an optional random offset. After that it advances every frame
 * in a fixed direction read from Cir.c1800 and is passed to Game1.coll. CenterToL and CenterToR
 * only hold a base instance and forward Init and Draw to it. Init must run before the first Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt.Blt1.Blt1
{
    public class BltMov024_BaseCenterToL
    {
        /// <summary>
        /// Volley clock, reset by Init and advanced in Draw only while _isHp0 is false.
        /// </summary>
        private float fTimes;
        /// <summary>
        /// One entry per bullet, sized by the constructor's count. It is public, so outside code
        /// can set IsStorm; Draw then skips that bullet entirely, with no movement, drawing or
        /// collision.
        /// </summary>
        public BltMov024_Hlp[] hlp;

        private const int isPlaySEPrm = 9;
        /// <summary>
        /// Per-bullet sound flags passed by ref to Game1.SE.ChkSE. They are allocated in Init, not
        /// in the constructor.
        /// </summary>
        private bool[] isPlaySE;

        /// <summary>
        /// Start offset added to every bullet's delay; Draw returns early while fTimes is below it.
        /// </summary>
        float fTimesLmt = 0;
        public int count = -1;
        /// <summary>
        /// Base index into Cir.c1800. Bullet i reads index sttPos - i*10, so sttPos must be at
        /// least (count-1)*10 to stay in range. For example, sttPos 900 with count 5 reads indices
        /// 900, 890, 880, 870 and 860.
        /// </summary>
        int sttPos = -1;

        Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Half-width of the random launch offset; 0 launches every bullet exactly at the enemy
        /// position.
        /// </summary>
        float RanPosPrm = 0;

        /// <summary>
        /// Creates the bullet objects only once. Per-volley values are set by Init, so the same
        /// instance is reused by calling Init again.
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
                // X = 9999 marks a bullet as not yet launched. Draw replaces it with the spawn
                // position on the first frame the bullet is due.
                hlp[i].Pos.X = 9999;
                hlp[i].IsStorm = false;
                // Staggers launches 0.035 apart in fTimes units: bullet 0 goes once fTimes exceeds
                // 0, and bullet 4 once it exceeds 0.14.
                hlp[i].TimeDelayLmt = i * 0.035f;
                hlp[i].Spd = 330;
            }
        }
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the clock stops, so no new bullets become due. Bullets that
            // have already launched keep moving and drawing below.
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
                            // Each axis gets its own RanHlp.Flt value between -RanPosPrm and
                            // RanPosPrm, so the spawn lands in a square around the enemy.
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

                        // Runs every frame for each due bullet, passing the bullet index and the
                        // flag array created by Init.
                        Game1.SE.ChkSE(i, isPlaySEPrm, ref isPlaySE,0.2f);

                        //	index的にプレイヤー側の角度は0になるから
                        hlp[i].Pos.X += Cir.c1800.x[sttPos - i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        // The step is the table component times Cfg.ItvPlus times Spd (330). The
                        // index depends only on i and sttPos, so each bullet's direction stays
                        // fixed. The launch frame also moves the bullet.
                        hlp[i].Pos.Y += Cir.c1800.y[sttPos - i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        Game1.Ctt.cShot.DrawBig紫(hlp[i].Pos, Game1.sbBltA);
                        // Collision is tested at the position after this frame's move.
                        Game1.coll._04x04_ForBraver(hlp[i].Pos);
                    }
        }
    }

    /// <summary>
    /// Same flow as the left fan, except the table index is sttPos + i*10 and there are no sound
    /// flags or sound check. sttPos + (count-1)*10 must stay within the table.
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
                        hlp[i].Pos.Y += Cir.c1800.y[sttPos + i * 10] * Cfg.ItvPlus * hlp[i].Spd;
                        Game1.Ctt.cShot.DrawBig紫(hlp[i].Pos, Game1.sbBltA);
                        Game1.coll._04x04_ForBraver(hlp[i].Pos);
                    }
        }
    }
    public class BltMov024_CenterToL
    {
        public BltMov024_BaseCenterToL baseClass;
        /// <summary>
        /// _sttAngle becomes the base class's sttPos, the starting table index.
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
        /// _sttAngle becomes sttPos in the right-stepping base class.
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
