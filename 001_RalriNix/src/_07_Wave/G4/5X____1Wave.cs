/*
 * Defines wave classes that each own a fixed set of enemies, give the enemies their start and end
 * positions in Init, and draw them each frame in Draw. Every constructor takes hp, speed, a
 * parameter and score, and Init runs BaseInit before setting up the enemies that Draw then
 * renders. Most Draw methods chain their enemies: an enemy is drawn only once the one before it
 * reports TimeChk, so they enter one after another. The status properties read the first and last
 * enemy in that order so callers can tell when a wave has started or finished.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using static AldeRen.Res;

namespace RalriNix._07_Wave.G4
{
    /// <summary>
    /// Four enemies that cross diagonally in alternating directions: w01 and w03 go from left to
    /// right, w02 and w04 from right to left, and each drops from 30*H to 130*H on the way.
    /// </summary>
    public class 左右交替_4X星 : WaveBase
    {
        /// <summary>
        /// Equals the number of w fields below; change both together.
        /// </summary>
        public int EnyCount = 4;
        private int score;

        /// <summary>
        /// Each enemy object is created once with the wave; Init configures these same objects and
        /// does not create new ones.
        /// </summary>
        public RalriNix._06_Eny._3C.G4._4X星.EN w01 = new RalriNix._06_Eny._3C.G4._4X星.EN();
        public RalriNix._06_Eny._3C.G4._4X星.EN w02 = new RalriNix._06_Eny._3C.G4._4X星.EN();
        public RalriNix._06_Eny._3C.G4._4X星.EN w03 = new RalriNix._06_Eny._3C.G4._4X星.EN();
        public RalriNix._06_Eny._3C.G4._4X星.EN w04 = new RalriNix._06_Eny._3C.G4._4X星.EN();

        public 左右交替_4X星(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            score = _score;
        }

        public void Init()
        {
            // base
            BaseInit();

            // All four paths share these heights, so each enemy descends by 100*H while it
            // crosses.
            float YBgn = 30f * H;
            float YEnd = 130f * H;
            Vector2 SBgn;
            Vector2 SEnd;
            // WMin - 20 and WMax + 20 put both ends of the path 20 units outside the WMin..WMax
            // range, so the enemy starts and finishes beyond it.
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w01.Init(0.5f, SBgn, SEnd, score);
            // Mirrored path for the second enemy, from right to left; the left/right pair then
            // repeats for w03 and w04.
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w02.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w03.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w04.Init(0.5f, SBgn, SEnd, score);
        }

        /// <summary>
        /// The First properties read w01, the first enemy in the draw chain; the Last ones read
        /// w04, the last enemy to start drawing.
        /// </summary>
        public bool IsFirstBegin => w01.IsBegin;
        public bool IsFirstEnd => w01.IsOver;
        public bool IsLastBegin => w04.IsBegin;
        public bool IsLastEnd => w04.IsOver;
        public bool TimeCheck_Last => w04.TimeChk;
        /// <summary>
        /// True only when all four enemies are over, unlike the First and Last properties, which
        /// each look at a single enemy.
        /// </summary>
        public bool IsCplt2_IsOver => w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver;
        /// <summary>
        /// w01 is drawn every frame and each later enemy only while its predecessor's TimeChk is
        /// true; the first false check returns. Example: if w01.TimeChk is true and w02.TimeChk is
        /// false, only w01 and w02 are drawn that frame.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();

            w01.Draw(_s);

            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) { }
        }
    }

    /// <summary>
    /// Same paths, timing and status properties as the four-enemy crossing wave above, built on the
    /// 8X星 enemy type.
    /// </summary>
    public class 左右交替_8X星 : WaveBase
    {
        public int EnyCount = 4;
        private int score;

        public RalriNix._06_Eny._3C.G4._8X星.EN w01 = new RalriNix._06_Eny._3C.G4._8X星.EN();
        public RalriNix._06_Eny._3C.G4._8X星.EN w02 = new RalriNix._06_Eny._3C.G4._8X星.EN();
        public RalriNix._06_Eny._3C.G4._8X星.EN w03 = new RalriNix._06_Eny._3C.G4._8X星.EN();
        public RalriNix._06_Eny._3C.G4._8X星.EN w04 = new RalriNix._06_Eny._3C.G4._8X星.EN();

        public 左右交替_8X星(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            score = _score;
        }

        public void Init()
        {
            // base
            BaseInit();

            // Same alternating diagonal crossings from 30*H down to 130*H as the 4X星 wave.
            float YBgn = 30f * H;
            float YEnd = 130f * H;
            Vector2 SBgn;
            Vector2 SEnd;
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w01.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w02.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w03.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w04.Init(0.5f, SBgn, SEnd, score);
        }

        public bool IsFirstBegin => w01.IsBegin;
        public bool IsFirstEnd => w01.IsOver;
        public bool IsLastBegin => w04.IsBegin;
        public bool IsLastEnd => w04.IsOver;
        public bool TimeCheck_Last => w04.TimeChk;
        public bool IsCplt2_IsOver => w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver;
        /// <summary>
        /// Same staggered chain as the 4X星 wave: each enemy waits for the previous one's TimeChk.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw();

            w01.Draw(_s);

            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) { }
        }
    }

    /// <summary>
    /// Same alternating crossing layout and staggered draw as the two waves above, using the 直线向下一串
    /// enemy type.
    /// </summary>
    public class 左右交替_向下一串 : WaveBase
    {
        public int EnyCount = 4;
        private int score;

        public RalriNix._06_Eny._3C.G4.直线向下一串.EN w01 = new RalriNix._06_Eny._3C.G4.直线向下一串.EN();
        public RalriNix._06_Eny._3C.G4.直线向下一串.EN w02 = new RalriNix._06_Eny._3C.G4.直线向下一串.EN();
        public RalriNix._06_Eny._3C.G4.直线向下一串.EN w03 = new RalriNix._06_Eny._3C.G4.直线向下一串.EN();
        public RalriNix._06_Eny._3C.G4.直线向下一串.EN w04 = new RalriNix._06_Eny._3C.G4.直线向下一串.EN();

        public 左右交替_向下一串(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            score = _score;
        }

        public void Init()
        {
            // base
            BaseInit();

            // Start and end heights match the other crossing waves, so these enemies use the same
            // diagonal paths.
            float YBgn = 30f * H;
            float YEnd = 130f * H;
            Vector2 SBgn;
            Vector2 SEnd;
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w01.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w02.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMin - 20f, YBgn);
            SEnd = new Vector2(WMax + 20f, YEnd);
            w03.Init(0.5f, SBgn, SEnd, score);
            SBgn = new Vector2(WMax + 20f, YBgn);
            SEnd = new Vector2(WMin - 20f, YEnd);
            w04.Init(0.5f, SBgn, SEnd, score);
        }

        public bool IsFirstBegin => w01.IsBegin;
        public bool IsFirstEnd => w01.IsOver;
        public bool IsLastBegin => w04.IsBegin;
        public bool IsLastEnd => w04.IsOver;
        public bool TimeCheck_Last => w04.TimeChk;
        public bool IsCplt2_IsOver => w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver;
        public void Draw(string _s)
        {
            BaseDraw();

            w01.Draw(_s);

            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) { }
        }
    }

    /// <summary>
    /// Eighteen enemies in three groups of six (w0x, w1x, w2x) that move from Y = -10*H down to Y =
    /// 100*H along paths that cross one another; the groups enter one after another.
    /// </summary>
    public class 万岁冲锋1_分叉2组 : WaveBase
    {
        /// <summary>
        /// Six enemies in each of three groups gives the 18 stated here.
        /// </summary>
        public int EnyCount = 18;
        private int score;
        
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w01 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w02 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w03 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w04 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w05 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w06 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();

        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w11 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w12 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w13 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w14 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w15 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w16 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();

        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w21 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w22 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w23 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w24 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w25 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();
        public RalriNix._06_Eny._3C.G4.Ctrl025.EN w26 = new RalriNix._06_Eny._3C.G4.Ctrl025.EN();

        /// <summary>
        /// Passed only to the first group's enemies; the second and third groups receive a fixed
        /// 0.1 in its place.
        /// </summary>
        float prm;

        public 万岁冲锋1_分叉2组(
            float _hp, Vector2 _spd, float _prm, int _score )
        {
            hp = _hp;
            spd = _spd;
            score = _score;
            prm = _prm;
        }

        public void Init()
        {
            // base
            BaseInit();

            // Each Init_ method sets up its own six enemies, so the order of these three calls
            // does not change the result.
            Init_0();
            Init_1();
            Init_2();
        }

        private void Init_0()
        {
            float YBgn, YEnd;

            // Paths start at a negative Y, above the 0 line, and stop at 100*H.
            YBgn = -10f * H;
            YEnd = 100f * H;
            Vector2 BgnLeft, EndLeft;
            // X values are (WMin + offset) * W, and start and end offsets differ per enemy. For
            // example, w01 moves from offset 400 to 300 while w02 moves from 50 to 400, so their
            // paths cross.
            BgnLeft = new Vector2((WMin + 400) * W, YBgn);
            EndLeft = new Vector2((WMin + 300) * W, YEnd);
            w01.Init(hp, prm, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 50) * W, YBgn);
            EndLeft = new Vector2((WMin + 400) * W, YEnd);
            w02.Init(hp, prm, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 350) * W, YBgn);
            EndLeft = new Vector2((WMin + 300) * W, YEnd);
            w03.Init(hp, prm, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 100) * W, YBgn);
            EndLeft = new Vector2((WMin + 150) * W, YEnd);
            w04.Init(hp, prm, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 250) * W, YBgn);
            EndLeft = new Vector2((WMin + 280) * W, YEnd);
            w05.Init(hp, prm, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 290) * W, YBgn);
            EndLeft = new Vector2((WMin + 210) * W, YEnd);
            w06.Init(hp, prm, BgnLeft, EndLeft, spd, score);
        }

        private void Init_1()
        {
            float YBgn, YEnd;

            YBgn = -10f * H;
            YEnd = 100f * H;
            Vector2 BgnLeft, EndLeft;
            // This group's start offsets are each 10 more than the first group's (410 vs 400, 60
            // vs 50), so these enemies follow paths close to the first group's.
            BgnLeft = new Vector2((WMin + 410), YBgn);
            EndLeft = new Vector2((WMin + 290), YEnd);
            w11.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 60), YBgn);
            EndLeft = new Vector2((WMin + 410), YEnd);
            w12.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 360), YBgn);
            EndLeft = new Vector2((WMin + 290), YEnd);
            w13.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 110), YBgn);
            EndLeft = new Vector2((WMin + 140), YEnd);
            w14.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 260), YBgn);
            EndLeft = new Vector2((WMin + 270), YEnd);
            w15.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 300), YBgn);
            EndLeft = new Vector2((WMin + 200), YEnd);
            w16.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);
        }

        private void Init_2()
        {
            float YBgn, YEnd;

            YBgn = -10f * H;
            YEnd = 100f * H;
            Vector2 BgnLeft, EndLeft;
            // This group's start offsets are each 10 less than the first group's (390 vs 400, 40
            // vs 50), and its end offsets are each 10 more.
            BgnLeft = new Vector2((WMin + 390), YBgn);
            EndLeft = new Vector2((WMin + 310), YEnd);
            w21.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 40), YBgn);
            EndLeft = new Vector2((WMin + 410), YEnd);
            w22.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 340), YBgn);
            EndLeft = new Vector2((WMin + 310), YEnd);
            w23.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 90), YBgn);
            EndLeft = new Vector2((WMin + 160), YEnd);
            w24.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 240), YBgn);
            EndLeft = new Vector2((WMin + 290), YEnd);
            w25.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);

            BgnLeft = new Vector2((WMin + 280), YBgn);
            EndLeft = new Vector2((WMin + 220), YEnd);
            w26.Init(hp, 0.1f, BgnLeft, EndLeft, spd, score);
        }

        public bool IsFirstBegin => w01.IsBegin;
        public bool IsFirstEnd => w01.IsOver;
        public bool IsLastBegin => w26.IsBegin;
        public bool IsLastEnd => w26.IsOver;
        public bool TimeCheck_Last => w26.TimeChk;
        /// <summary>
        /// Completion comes from the third group alone, which is the last group to start drawing;
        /// the first two groups are not checked here.
        /// </summary>
        public bool IsOver => w21.IsOver && w22.IsOver && w23.IsOver && w24.IsOver && w25.IsOver && w26.IsOver;

        public void Draw(string _s)
        {
            BaseDraw();

            Draw_0(_s);
        }

        /// <summary>
        /// First group's chain; w01 is always drawn, and each later enemy only after its
        /// predecessor's TimeChk.
        /// </summary>
        private void Draw_0(string _s)
        {
            w01.Draw(_s);

            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) w06.Draw(_s); else return;
            // Passes on to the second group only while all six checks up to w06 hold, so the
            // second group enters after the first group has fully started.
            if (w06.TimeChk) Draw_0_1(_s);
        }

        private void Draw_0_1(string _s)
        {
            w11.Draw(_s);

            if (w11.TimeChk) w12.Draw(_s); else return;
            if (w12.TimeChk) w13.Draw(_s); else return;
            if (w13.TimeChk) w14.Draw(_s); else return;
            if (w14.TimeChk) w15.Draw(_s); else return;
            if (w15.TimeChk) w16.Draw(_s); else return;
            // Same handover to the third group once w16 reports TimeChk; the three chains nest, so
            // the third group is drawn only while every check in the first two groups holds.
            if (w16.TimeChk) Draw_0_1_2(_s);
        }

        private void Draw_0_1_2(string _s)
        {
            w21.Draw(_s);
    
            if (w21.TimeChk) w22.Draw(_s); else return;
            if (w22.TimeChk) w23.Draw(_s); else return;
            if (w23.TimeChk) w24.Draw(_s); else return;
            if (w24.TimeChk) w25.Draw(_s); else return;
            if (w25.TimeChk) w26.Draw(_s); else return;
            if (w26.TimeChk) { }
        }
    }

    /// <summary>
    /// Five enemies of one type on the same straight path, from beyond the left at 90*H to beyond
    /// the right at 230*H; the draw chain staggers them so they follow one another in a row.
    /// </summary>
    public class 一排_左上到右下 : WaveBase
    {
        public int EnyCount = 5;
        private int score;

        public RalriNix._06_Eny._3C.G4.直线3Way.EN w01 = new RalriNix._06_Eny._3C.G4.直线3Way.EN();
        public RalriNix._06_Eny._3C.G4.直线3Way.EN w02 = new RalriNix._06_Eny._3C.G4.直线3Way.EN();
        public RalriNix._06_Eny._3C.G4.直线3Way.EN w03 = new RalriNix._06_Eny._3C.G4.直线3Way.EN();
        public RalriNix._06_Eny._3C.G4.直线3Way.EN w04 = new RalriNix._06_Eny._3C.G4.直线3Way.EN();
        public RalriNix._06_Eny._3C.G4.直线3Way.EN w05 = new RalriNix._06_Eny._3C.G4.直线3Way.EN();

        float prm;

        public 一排_左上到右下(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            score = _score;
            prm = _prm;
        }

        public void Init()
        {
            // base
            BaseInit();

            float BgnX, BgnY;
            Vector2 Bgn;

            // (WMin - 40) * W places the start 40 units past WMin before scaling, and the end
            // mirrors it at (WMax + 40) * W.
            BgnX = (WMin - 40f) * W;
            BgnY = 90f * H;
            Bgn = new Vector2(BgnX, BgnY);

            float EndX, EndY;
            Vector2 End;

            EndX = (WMax + 40f) * W;
            EndY = 230f * H;
            End = new Vector2(EndX, EndY);

            // All five receive the same Bgn and End, so only their staggered start in Draw keeps
            // them apart. This enemy type's Init takes prm first and hp last.
            w01.Init(prm, Bgn, End, score, hp);
            w02.Init(prm, Bgn, End, score, hp);
            w03.Init(prm, Bgn, End, score, hp);
            w04.Init(prm, Bgn, End, score, hp);
            w05.Init(prm, Bgn, End, score, hp);
        }

        public bool IsFirstBegin => w01.IsBegin;
        public bool IsFirstEnd => w01.IsOver;
        public bool IsLastBegin => w05.IsBegin;
        public bool IsLastEnd => w05.IsOver;
        public bool TimeCheck_Last => w05.TimeChk;
        /// <summary>
        /// True only when all five enemies are over.
        /// </summary>
        public bool IsOver => w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver;
        public void Draw(string _s)
        {
            BaseDraw();

            w01.Draw(_s);

            if (w01.TimeChk) w02.Draw(_s); else return;
            if (w02.TimeChk) w03.Draw(_s); else return;
            if (w03.TimeChk) w04.Draw(_s); else return;
            if (w04.TimeChk) w05.Draw(_s); else return;
            if (w05.TimeChk) { }
        }

    }

    /// <summary>
    /// Eight enemies around ScrCenter with radius 400*W, each told its own index, and all eight
    /// drawn every frame without waiting on TimeChk.
    /// </summary>
    public class 圆周向圆心1 : WaveBase
    {
        public int EnyCount = 8;
        public List<RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter1_Type1.EN> listEN = new List<RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter1_Type1.EN>();

        /// <summary>
        /// Static initializers run once for the class, so r and center take the values of W and
        /// ScrCenter at that moment, are shared by every instance and do not follow later changes.
        /// </summary>
        private static float r = 400f * W;
        private static Vector2 center = ScrCenter;

        public 圆周向圆心1(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            // The enemies are built here, not in Init. hp is assigned above the loop, so each
            // enemy receives the new value. Each also receives its index as a string and as an int
            // (i = 3 gives "3" and 3), plus _prm scaled by nextPrm.
            for (int i = 0; i < EnyCount; i++)
            {
                listEN.Add(new RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter1_Type1.EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, i, _score));
            }
        }

        public void Init()
        {
            // base
            BaseInit();

            // Re-initializes the enemies built by the constructor without adding any, so the list
            // keeps its EnyCount entries.
            for (int i = 0; i < listEN.Count; i++)
            {
                listEN[i].Init();
            }
        }

        /// <summary>
        /// Index 0 and Count - 1 need a non-empty list, which the constructor provides by adding
        /// EnyCount (8) entries.
        /// </summary>
        public bool IsFirstBegin => listEN[0].IsBegin;
        public bool IsFirstEnd => listEN[0].IsOver;
        public bool IsLastBegin => listEN[listEN.Count - 1].IsBegin;
        public bool IsLastEnd => listEN[listEN.Count - 1].IsOver;
        public bool TimeCheck_Last => listEN[listEN.Count - 1].TimeChk;
        /// <summary>
        /// Checks only the last four entries, indices 7 down to 4 with eight enemies; with fewer
        /// than four entries the indexer would throw.
        /// </summary>
        public bool IsOver => listEN[listEN.Count - 1].IsOver && listEN[listEN.Count - 2].IsOver && listEN[listEN.Count - 3].IsOver && listEN[listEN.Count - 4].IsOver;
        public void Draw(string _s)
        {
            BaseDraw();

            // Every entry is drawn each frame; none waits for its predecessor's TimeChk.
            for (int i = 0; i < listEN.Count; i++)
            {
                listEN[i].Draw(_s);
            }
        }
    }

    /// <summary>
    /// Same ring of eight enemies and the same constructor as 圆周向圆心1, but with the GameCenter2
    /// enemy type and a staggered Draw.
    /// </summary>
    public class 圆周向圆心2 : WaveBase
    {
        public int EnyCount = 8;
        public List<RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter2_Type1.EN> listEN = new List<RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter2_Type1.EN>();

        private static float r = 400f * W;
        private static Vector2 center = ScrCenter;

        public 圆周向圆心2(
            float _hp, Vector2 _spd, float _prm, int _score)
        {
            hp = _hp;
            spd = _spd;
            for (int i = 0; i < EnyCount; i++)
            {
                listEN.Add(new RalriNix._06_Eny._3C.G4.屏中心圆环PTP_GameCenter2_Type1.EN(center, r, i.ToString(), hp, _prm * nextPrm, EBrkType.s1, spd, Vector2.Zero, i, _score));
            }
        }

        public void Init()
        {
            // base
            BaseInit();

            for (int i = 0; i < listEN.Count; i++)
            {
                listEN[i].Init();
            }
        }

        public bool IsFirstBegin => listEN[0].IsBegin;
        public bool IsFirstEnd => listEN[0].IsOver;
        public bool IsLastBegin => listEN[listEN.Count - 1].IsBegin;
        public bool IsLastEnd => listEN[listEN.Count - 1].IsOver;
        public bool TimeCheck_Last => listEN[listEN.Count - 1].TimeChk;
        /// <summary>
        /// Same rule as 圆周向圆心1: only the last four entries must be over.
        /// </summary>
        public bool IsOver => listEN[listEN.Count - 1].IsOver && listEN[listEN.Count - 2].IsOver && listEN[listEN.Count - 3].IsOver && listEN[listEN.Count - 4].IsOver;
        public void Draw(string _s)
        {
            BaseDraw();

            // The fixed indices 0 to 7 match the eight entries added in the constructor, so
            // changing EnyCount also means changing this chain.
            listEN[0].Draw(_s);

            if (listEN[0].TimeChk) listEN[1].Draw(_s); else return;
            if (listEN[1].TimeChk) listEN[2].Draw(_s); else return;
            if (listEN[2].TimeChk) listEN[3].Draw(_s); else return;
            if (listEN[3].TimeChk) listEN[4].Draw(_s); else return;
            if (listEN[4].TimeChk) listEN[5].Draw(_s); else return;
            if (listEN[5].TimeChk) listEN[6].Draw(_s); else return;
            if (listEN[6].TimeChk) listEN[7].Draw(_s); else return;
            if (listEN[7].TimeChk) { }
        }
    }
}
