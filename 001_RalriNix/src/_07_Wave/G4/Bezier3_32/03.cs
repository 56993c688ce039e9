/*
 * Six wave classes, _03 to _08, each wrap exactly one enemy from the matching Dragon._3_Blt32
 * namespace and differ only in that enemy's type. The constructor builds the enemy from the score
 * and hp given. Init resets the wave's base state and then the enemy. Draw advances the base,
 * draws the enemy and then updates the wave's completion flag from it. Because there is a single
 * enemy, every first/last query of a wave reads that same enemy.
 */
using AldeRen;

namespace RalriNix._07_Wave.G4.Bezier3_32
{
    /// <summary>
    /// Same single-enemy wave as _01 and _02 (01.cs), with the _003 enemy.
    /// </summary>
    public class _03 : WaveBase
    {
        /// <summary>
        /// The only enemy of the wave; it is public, so callers can reach it directly as well as
        /// through the properties below.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._003.EN eny0;

        /// <summary>
        /// The enemy is created once here, with _score and _hp passed straight through; Init later
        /// restarts this same instance rather than building a new one.
        /// </summary>
        public _03(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._003.EN(_score, _hp);
        }
        /// <summary>
        /// BaseInit runs first so the wave's own state is reset before the enemy is started;
        /// _nextLmt goes to the enemy unchanged, together with a fixed 1.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        /// <summary>
        /// With one enemy the first and the last enemy are the same object, so IsFirstBegin always
        /// equals IsLastBegin, and IsFirstEnd always equals IsLastEnd.
        /// </summary>
        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            // Runs after the enemy's Draw, so isCplt2 is checked against the enemy's IsOver as it
            // stands after this frame.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _03, with the _004 enemy.
    /// </summary>
    public class _04 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._004.EN eny0;

        /// <summary>
        /// Apart from the _004 enemy type, the constructor, Init, properties and Draw match _03
        /// line for line, so a change to this wave shape has to be copied to all six classes.
        /// </summary>
        public _04(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._004.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _03, with the _005 enemy.
    /// </summary>
    public class _05 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._005.EN eny0;

        public _05(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._005.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            // Same order as in _03: the enemy is drawn first and completion is checked second.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _03, with the _006 enemy.
    /// </summary>
    public class _06 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._006.EN eny0;

        public _06(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._006.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _03, with the _007 enemy.
    /// </summary>
    public class _07 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._007.EN eny0;

        public _07(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._007.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _03, with the _008 enemy.
    /// </summary>
    public class _08 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._008.EN eny0;

        public _08(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._008.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            // As in every class here, isCplt2 is the only completion flag this Draw touches;
            // isCplt1 is not set anywhere in these classes.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }
}
