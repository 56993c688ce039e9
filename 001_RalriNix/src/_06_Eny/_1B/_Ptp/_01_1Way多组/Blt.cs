/*
 * Fires five volleys of ten bullets each from an enemy position, spawning and drawing them from
 * one per-frame Draw call. Each volley has its own timer. Volley 0's timer runs from the first
 * frame, and volley k+1's timer starts only once the last slot of volley k is filled, so the
 * volleys chain one after another. Each bullet is created the first frame its time threshold is
 * passed, then drawn every frame unless outside code sets its IsStorm flag. Init must run before
 * Draw, because the bullet and flag arrays stay null until then.
 */
using AldeRen;
using PathSys;
using Microsoft.Xna.Framework;
using ContentSys;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._1B._Ptp._01_1Way多组
{
    public class Blt
    {
        /// <summary>
        /// Turns true the first frame Draw sees _isHp0 and never resets outside Init. After that no
        /// timer advances, so unspawned slots never spawn, while existing bullets keep being drawn.
        /// </summary>
        private bool isOver = false;

        private float fTime0 = 0;
        private float fTime1 = 0;
        private float fTime2 = 0;
        private float fTime3 = 0;
        private float fTime4 = 0;

        /// <summary>
        /// Ten slots per volley. A null slot means that bullet has not spawned yet, and Draw uses
        /// this to decide when the next volley's clock may start.
        /// </summary>
        public BltMov002_001Way[] blt0;
        public BltMov002_001Way[] blt1;
        public BltMov002_001Way[] blt2;
        public BltMov002_001Way[] blt3;
        public BltMov002_001Way[] blt4;

        /// <summary>
        /// Flags that outside code sets to stop drawing a bullet; this class only reads them, and
        /// Init clears them.
        /// </summary>
        public bool[] IsStorm0;
        public bool[] IsStorm1;
        public bool[] IsStorm2;
        public bool[] IsStorm3;
        public bool[] IsStorm4;

        Vector2 p0 = new Vector2(9999, 9999);
        Vector2 p1 = new Vector2(9999, 9999);
        Vector2 p2 = new Vector2(9999, 9999);
        Vector2 p3 = new Vector2(9999, 9999);
        Vector2 p4 = new Vector2(9999, 9999);

        private float spd = Spd.B190 * Res.W;
        /// <summary>
        /// itvBlt is the delay between bullets in a volley, and itvGrp is the extra delay before a
        /// chained volley's first bullet. Only the two-argument Init replaces them; the plain Init
        /// keeps their current values.
        /// </summary>
        private float itvBlt = 0.01f;
        private float itvGrp = 0.14f;

        #region Init ------------------------------------
        public void Init()
        {
            isOver = false;
            fTime0 = 0;
            blt0 = new BltMov002_001Way[10];
            p0 = new Vector2(9999, 9999);
            IsStorm0 = new bool[10];

            fTime1 = 0;
            blt1 = new BltMov002_001Way[10];
            p1 = new Vector2(9999, 9999);
            IsStorm1 = new bool[10];

            fTime2 = 0;
            blt2 = new BltMov002_001Way[10];
            p2 = new Vector2(9999, 9999);
            IsStorm2 = new bool[10];

            fTime3 = 0;
            blt3 = new BltMov002_001Way[10];
            p3 = new Vector2(9999, 9999);
            IsStorm3 = new bool[10];

            fTime4 = 0;
            blt4 = new BltMov002_001Way[10];
            p4 = new Vector2(9999, 9999);
            IsStorm4 = new bool[10];
        }

        public void Init(float _itvBlt, float _itvGrp)
        {
            isOver = false;
            fTime0 = 0;
            blt0 = new BltMov002_001Way[10];
            p0 = new Vector2(9999, 9999);
            IsStorm0 = new bool[10];

            fTime1 = 0;
            blt1 = new BltMov002_001Way[10];
            p1 = new Vector2(9999, 9999);
            IsStorm1 = new bool[10];

            fTime2 = 0;
            blt2 = new BltMov002_001Way[10];
            p2 = new Vector2(9999, 9999);
            IsStorm2 = new bool[10];

            fTime3 = 0;
            blt3 = new BltMov002_001Way[10];
            p3 = new Vector2(9999, 9999);
            IsStorm3 = new bool[10];

            fTime4 = 0;
            blt4 = new BltMov002_001Way[10];
            p4 = new Vector2(9999, 9999);
            IsStorm4 = new bool[10];

            itvBlt = _itvBlt;
            itvGrp = _itvGrp;
        }
        #endregion

        #region Draw ------------------------------------
        /// <summary>
        /// With the defaults, volley 0's bullet i spawns once fTime0 exceeds i * 0.01, so bullet 9
        /// needs more than 0.09. Only then does fTime1 start, and volley 1 needs more than 0.14 for
        /// its first bullet and 0.23 for its last.
        /// </summary>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0) isOver = true;

            //____________________________

            if (!isOver) fTime0 += MovTimeHlp.TElps;

            // Slot 0 needs fTime0 above zero, so it appears on the first frame that adds positive
            // time. Checking every index each frame both spawns the slots that are due and redraws
            // the live ones.
            for (int i = 0; i < blt0.Length; i++)
                if (fTime0 > i * itvBlt)
                    Draw_Grp0(i, _enyPos, _isHp0);

            //____________________________

            if (blt0[blt0.Length - 1] != null)
                if (!isOver) fTime1 += MovTimeHlp.TElps;

            // From this volley on, every threshold adds itvGrp, giving a pause after the previous
            // volley is complete.
            for (int i = 0; i < blt1.Length; i++)
                if (fTime1 > i * itvBlt + itvGrp)
                    Draw_Grp1(i, _enyPos, _isHp0);

            //____________________________

            if (blt1[blt1.Length - 1] != null)
                if (!isOver) fTime2 += MovTimeHlp.TElps;

            for (int i = 0; i < blt2.Length; i++)
                if (fTime2 > i * itvBlt + itvGrp)
                    Draw_Grp2(i, _enyPos, _isHp0);

            //____________________________

            if (blt2[blt2.Length - 1] != null)
                if (!isOver) fTime3 += MovTimeHlp.TElps;

            for (int i = 0; i < blt3.Length; i++)
                if (fTime3 > i * itvBlt + itvGrp)
                    Draw_Grp3(i, _enyPos, _isHp0);

            //____________________________

            if (blt3[blt3.Length - 1] != null)
                if (!isOver) fTime4 += MovTimeHlp.TElps;

            for (int i = 0; i < blt4.Length; i++)
                if (fTime4 > i * itvBlt + itvGrp)
                    Draw_Grp4(i, _enyPos, _isHp0);
        }

        #region Draw_Grp --------------------------------
        /// <summary>
        /// The bullet is built from the enemy position, Game1.Braver.PReal and spd as they stand on
        /// the frame it becomes due. Later frames reuse the same object, so these inputs are fixed
        /// at spawn.
        /// </summary>
        private void Draw_Grp0(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (blt0[_count] == null)
                blt0[_count]
                    = new BltMov002_001Way(_enyPos, Game1.Braver.PReal, spd);

            // A set IsStorm flag only skips drawing. The slot stays non-null, so the chaining to
            // the next volley is unaffected.
            if (!IsStorm0[_count])
                blt0[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        private void Draw_Grp1(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (blt1[_count] == null)
                blt1[_count]
                    = new BltMov002_001Way(_enyPos, Game1.Braver.PReal, spd);

            if (!IsStorm1[_count])
                blt1[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        private void Draw_Grp2(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (blt2[_count] == null) 
                blt2[_count]
                    = new BltMov002_001Way(_enyPos, Game1.Braver.PReal, spd);

            if (!IsStorm2[_count])
                blt2[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        private void Draw_Grp3(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (blt3[_count] == null) 
                blt3[_count]
                    = new BltMov002_001Way(_enyPos, Game1.Braver.PReal, spd);

            if (!IsStorm3[_count])
                blt3[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }

        private void Draw_Grp4(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (blt4[_count] == null)
                blt4[_count]
                    = new BltMov002_001Way(_enyPos, Game1.Braver.PReal, spd);

            if (!IsStorm4[_count])
                blt4[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
        }
        #endregion
        #endregion
    }
}
