/*
 * Eight wave classes, each built around one enemy of the matching _001 to _008 type from
 * Dragon._1_Blt16, forwarding the wave's begin, end, time and HP queries to it. The constructor
 * makes the enemy, Init resets the wave base and then the enemy, and Draw draws the base, then the
 * enemy, then feeds the enemy's over flag into the completion check. The classes differ only in
 * the enemy type.
 */
using AldeRen;

namespace RalriNix._07_Wave.G4.Bezier1_16
{
    /// <summary>
    /// A wave of one enemy on the _001 Bezier track (16-bullet rings), so the first and last properties both read eny0.
    /// </summary>
    public class _01 : WaveBase
    {
        /// <summary>
        /// The one enemy of the wave; it is built once in the constructor and reused by every Init,
        /// so restarting the wave does not create a new enemy.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._001.EN eny0;

        /// <summary>
        /// _score and _hp reach only the enemy's constructor; the wave keeps neither.
        /// </summary>
        public _01(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._001.EN(_score, _hp);
        }
        /// <summary>
        /// BaseInit resets the wave's own state before the enemy is reset; _nextLmt goes straight
        /// to eny0.Init with the fixed second argument 1.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        /// <summary>
        /// With one enemy, the last-enemy begin flag is the first-enemy one, so a caller waiting on
        /// either sees it turn true on the same frame.
        /// </summary>
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        public bool IsHp0 => eny0.IsHp0;
        /// <summary>
        /// Order matters: base first, then the enemy with the caller's string, then the completion
        /// check, which therefore reads eny0.IsOver as this frame's draw left it.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            // isCplt2 is passed by ref, so the check can write the base wave's field from the
            // enemy's over flag.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _01, with the _002 enemy.
    /// </summary>
    public class _02 : WaveBase
    {
        /// <summary>
        /// Only this enemy type differs from _01, so a change to the wave logic has to be made in
        /// all eight classes.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._002.EN eny0;

        public _02(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._002.EN(_score, _hp);
        }
        /// <summary>
        /// Calling Init again restarts both the wave base and the same eny0 object.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        /// <summary>
        /// Ends when eny0 ends, exactly like IsFirstEnd.
        /// </summary>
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
    /// Same single-enemy wave as _01, with the _003 enemy.
    /// </summary>
    public class _03 : WaveBase
    {
        /// <summary>
        /// Enemy type _003; the score and HP given to the wave decide its values.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._003.EN eny0;

        public _03(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._003.EN(_score, _hp);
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
        /// <summary>
        /// No early return here: the completion check runs every frame, including after eny0 is
        /// over.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _01, with the _004 enemy.
    /// </summary>
    public class _04 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._004.EN eny0;

        public _04(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._004.EN(_score, _hp);
        }
        /// <summary>
        /// Init needs eny0, which only the constructor creates, so a wave must be constructed
        /// before it is initialised.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        /// <summary>
        /// TimeCheck_Last is the enemy's TimeChk as it is; the wave adds no timer of its own.
        /// </summary>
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
    /// Same single-enemy wave as _01, with the _005 enemy.
    /// </summary>
    public class _05 : WaveBase
    {
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._005.EN eny0;

        public _05(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._005.EN(_score, _hp);
        }
        public void Init(float _nextLmt)
        {
            BaseInit();
            // The second argument 1 is the same in all eight classes of this file.
            eny0.Init(_nextLmt, 1);
        }

        public bool IsFirstBegin => eny0.IsBegin;
        public bool IsFirstEnd => eny0.IsOver;
        public bool IsLastBegin => eny0.IsBegin;
        public bool IsLastEnd => eny0.IsOver;
        public bool TimeCheck_Last => eny0.TimeChk;
        /// <summary>
        /// IsHp0 reports only eny0's HP state; the wave has no HP of its own.
        /// </summary>
        public bool IsHp0 => eny0.IsHp0;
        public void Draw(string _s)
        {
            BaseDraw();
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _01, with the _006 enemy.
    /// </summary>
    public class _06 : WaveBase
    {
        /// <summary>
        /// Enemy type _006, built by the constructor below.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._006.EN eny0;

        public _06(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._006.EN(_score, _hp);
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
            // The caller's string goes unchanged to the enemy's Draw.
            eny0.Draw(_s);
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _01, with the _007 enemy.
    /// </summary>
    public class _07 : WaveBase
    {
        /// <summary>
        /// Enemy type _007, built by the constructor below.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._007.EN eny0;

        public _07(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._007.EN(_score, _hp);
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
            // The wave's completion follows this one enemy's over flag.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }

    /// <summary>
    /// Same single-enemy wave as _01, with the _008 enemy.
    /// </summary>
    public class _08 : WaveBase
    {
        /// <summary>
        /// Enemy type _008, last of the eight; built once and reused by Init.
        /// </summary>
        public RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._008.EN eny0;

        public _08(int _score, float _hp)
        {
            eny0 = new RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._008.EN(_score, _hp);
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
            // Runs after eny0.Draw, so an enemy that ends this frame is counted in the same frame.
            IsCplt.Chk(ref isCplt2, eny0.IsOver);
        }
    }
}
