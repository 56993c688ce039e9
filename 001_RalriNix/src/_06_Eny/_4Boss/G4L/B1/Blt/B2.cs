/*
 * Holds the launched bullets of two other patterns in place for a set time, then sends each one
 * off toward a point far beyond it, away from p. Init copies the launched entries of both grids
 * into the p lists; Draw shows them still until fTimes reaches stp1Lmt, then Send turns each into
 * a one-time move, and later frames step those moves until all are over. Grid one's bullets use
 * the red sprite and the 6x6 hit check, grid two's use Blt1 and the 4x4 check.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Blt
{
    /// <summary>
    /// Two steps over the bullets of two other patterns (their position grids are handed in).
    /// Step 1 takes every launched bullet of both grids and holds it where it is; once the hold
    /// ends (IsStp1_Ok) each held bullet becomes a shot flying on away from _p through its point.
    /// </summary>
    public class B2
    {
        const float stp1Lmt = 1.0f;
        const float spd = 300;

        Vector2 p;
        Vector2[,] realPos1, realPos2;
        float fTimes;

        public bool IsOver;
        public bool IsStp1_Ok;
        public List<Vector2> p1 = new List<Vector2>(), p2 = new List<Vector2>();
        public List<bool> p1_Storm = new List<bool>(), p2_Storm = new List<bool>();
        public List<Ptp.PtpOneTime> listPtp1 = new List<Ptp.PtpOneTime>(), listPtp2 = new List<Ptp.PtpOneTime>();
        public List<bool> listPtp1_Storm = new List<bool>(), listPtp2_Storm = new List<bool>();

        /// <summary>
        /// Only the array references are kept, and Take reads them at Init, so the grids must
        /// already hold the other patterns' positions when Init is called; an array the owner later
        /// replaces with a new one is not seen.
        /// </summary>
        public B2(Vector2 _p, Vector2[,] _RealPos1, Vector2[,] _RealPos2)
        {
            p = _p; realPos1 = _RealPos1; realPos2 = _RealPos2;
        }

        public void Init()
        {
            IsOver = false;
            IsStp1_Ok = false;
            fTimes = 0;
            Take(realPos1, p1, p1_Storm);
            Take(realPos2, p2, p2_Storm);
            listPtp1.Clear(); listPtp2.Clear(); listPtp1_Storm.Clear(); listPtp2_Storm.Clear();
        }

        static void Take(Vector2[,] _grid, List<Vector2> _p, List<bool> _storm)
        {
            _p.Clear(); _storm.Clear();
            if (_grid == null) return;
            // Entries with X == 9999 are slots not yet launched and are skipped; a null grid
            // leaves both lists empty.
            foreach (Vector2 v in _grid) if (v.X != 9999) { _p.Add(v); _storm.Add(false); }
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
            // While HP is 0 nothing is drawn and fTimes does not advance, so the hold pauses.
            if (_isHp0) return;

            if (!IsStp1_Ok)
            {
                fTimes += Cfg.ItvPlus / Res.W;
                for (int i = 0; i < p1.Count; i++) if (!p1_Storm[i]) 红色大圆(p1[i]);
                for (int i = 0; i < p2.Count; i++) if (!p2_Storm[i]) 绿色小圆(p2[i]);
                // The hold ends on the first frame the sum of Cfg.ItvPlus / Res.W steps reaches
                // 1.0; Send then runs once, and the shots start moving in that same frame.
                if (fTimes < stp1Lmt) return;
                IsStp1_Ok = true;
                Send(p1, p1_Storm, listPtp1, listPtp1_Storm);
                Send(p2, p2_Storm, listPtp2, listPtp2_Storm);
            }

            for (int i = 0; i < listPtp1.Count; i++)
                if (!listPtp1_Storm[i] && !listPtp1[i].IsOver) 红色大圆(listPtp1[i].Update_always(spd, Game1.Braver.Bomb.IsBegin, Cfg.eBombType));
            for (int i = 0; i < listPtp2.Count; i++)
                if (!listPtp2_Storm[i] && !listPtp2[i].IsOver) 绿色小圆(listPtp2[i].Update_always(spd, Game1.Braver.Bomb.IsBegin, Cfg.eBombType));
            // TrueForAll is true for an empty list, so if neither grid had a launched bullet the
            // pattern ends on the frame the hold ends.
            if (listPtp1.TrueForAll(x => x.IsOver) && listPtp2.TrueForAll(x => x.IsOver)) IsOver = true;
        }

        void Send(List<Vector2> _p, List<bool> _storm, List<Ptp.PtpOneTime> _ptp, List<bool> _ptpStorm)
        {
            for (int i = 0; i < _p.Count; i++)
            {
                Vector2 d = _p[i] - p;
                // A bullet lying exactly on p has no direction, so it goes along +Y. Example: p
                // (400,100), bullet (400,400): d (0,300) normalizes to (0,1), target (400,2400).
                if (d == Vector2.Zero) d = Vector2.UnitY;
                d.Normalize();
                Ptp.PtpOneTime t = new Ptp.PtpOneTime(_p[i], _p[i] + d * 2000);
                t.Init();
                _ptp.Add(t);
                // The storm flag is copied per bullet, so index i of the shot lists stays in step
                // with index i of the held lists.
                _ptpStorm.Add(_storm[i]);
            }
        }

        void 绿色小圆(Vector2 _p)
        {
            Game1.Ctt.Blt1.Draw_Sub3(_p, 1f, Game1.sbBltNM);
            Game1.coll._04x04_ForBraver(_p);
        }
        void 红色大圆(Vector2 _p)
        {
            Game1.Ctt.Blt2.DrawT2_Red(_p, 0, 0f, Game1.sbBltNM);
            Game1.coll._06x06_ForBraver(_p);
        }
    }
}
