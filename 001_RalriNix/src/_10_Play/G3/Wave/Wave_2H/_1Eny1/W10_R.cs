/*
 * Runs a chain of 10 wave objects, all built from the same hp, speed, parameter and score,
 * revealed in a fixed order. Each Draw call advances the chain through _1_Chk1_Sub, starts the
 * completion checks once w25's first entry reports TimeChk, draws the leading run of unlocked
 * objects, and reports all 10 paths to the combo counter cb0. The chain index 0 to 9 names the
 * same object in IsNext, in its drawn name and in its combo slot. Init allocates IsNext and
 * Delay1, so it must run before Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._10_Play.G3.Wave.Wave_2H._1Eny1
{
    public class W10_R : WaveBase
    {
        /// <summary>
        /// Indices follow declaration order, not the digits in the field names: w01 is index 0, w06
        /// index 3, w11 index 4 and w25 index 9.
        /// </summary>
        RalriNix._07_Wave.G3.圆._02_1逆 w01;
        RalriNix._07_Wave.G3.圆._03_1逆 w03;
        RalriNix._07_Wave.G3.圆._05_1逆 w04;
        RalriNix._07_Wave.G3.圆._08_1逆 w06;

        RalriNix._07_Wave.G3.圆._02_2顺 w11;
        RalriNix._07_Wave.G3.圆._05_2顺 w14;
        RalriNix._07_Wave.G3.圆._07_2顺 w15;

        RalriNix._07_Wave.G3.圆._05_2顺 w21;
        RalriNix._07_Wave.G3.圆._02_2顺 w22;
        RalriNix._07_Wave.G3.圆._08_1逆 w25;
        /// <summary>
        /// Combo counter shared by the chain. Its size of 10 must equal the IsNext length and the
        /// number of Combo calls.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0;
        




        /// <summary>
        /// The first flags come from w01 at the head of the chain and the last flags from w25 at
        /// its tail.
        /// </summary>
        public bool IsFirstBegin { get { return w01.IsFirstBegin; } }
        public bool IsFirstEnd { get { return w01.IsFirstEnd; } }

        public bool IsLastBegin { get { return w25.IsLastBegin; } }
        public bool IsLastEnd { get { return w25.IsLastEnd; } }




        public W10_R(
            float _hp, Vector2 _spd, float _prm, int _score
        )
        {
            // Each drawn name is this prefix plus the chain index, from "8.0" for w01 to "8.9" for
            // w25.
            CName = "8.";

            w01 = new RalriNix._07_Wave.G3.圆._02_1逆(_hp, _spd, _prm, 1, _score);
            w03 = new RalriNix._07_Wave.G3.圆._03_1逆(_hp, _spd, _prm, 1, _score);
            w04 = new RalriNix._07_Wave.G3.圆._05_1逆(_hp, _spd, _prm, 1, _score);
            w06 = new RalriNix._07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);

            w11 = new RalriNix._07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w14 = new RalriNix._07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w15 = new RalriNix._07_Wave.G3.圆._07_2顺(_hp, _spd, _prm, 1, _score);

            w21 = new RalriNix._07_Wave.G3.圆._05_2顺(_hp, _spd, _prm, 1, _score);
            w22 = new RalriNix._07_Wave.G3.圆._02_2顺(_hp, _spd, _prm, 1, _score);
            w25 = new RalriNix._07_Wave.G3.圆._08_1逆(_hp, _spd, _prm, 1, _score);

            // Changing the number of objects means changing this 10, the IsNext length and the
            // Combo calls together.
            cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(_score, 10);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new OTT(0.2f);
            Delay1.Init();
            // A new all-false array on every Init clears any earlier progress.
            IsNext = new bool[10];
            
            Init_0(); Init_1(); Init_2();

            cb0.Init();
        }
        void Init_0()
        {
            w01.Init();
            w03.Init();
            w04.Init();
            w06.Init();
        }
        void Init_1()
        {
            w11.Init();
            w14.Init();
            w15.Init();
        }
        void Init_2()
        {
            w21.Init(); w22.Init(); w25.Init();
        }

        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();

            // The chain is advanced before drawing, so the draw pass sees this frame's IsNext
            // changes.
            _1_Chk1();
            _2_LastChk(w25.list[0].TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        void _0_ChkIsMiss()
        {
            _00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                 w01.IsHp0, w03.IsHp0, w04.IsHp0, w06.IsHp0,
                 w11.IsHp0, w14.IsHp0, w15.IsHp0,
                 w21.IsHp0, w22.IsHp0, w25.IsHp0
            );
        }
        void _1_Chk1()
        {
            // A true result only freezes the chain for this frame; drawing and scoring still run.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            tmpI++;
            // Index 1 is paired with w01's TimeChk and index 9 with w22's, each one step behind.
            // The walk stops at the first false result, and w25's TimeChk is read only by
            // _2_LastChk.
            if (!_1_Chk1_Sub(tmpI, w01.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w03.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w04.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w06.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w11.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w14.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w15.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w21.list[0].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w22.list[0].TimeChk)) return;
        }

        void _2_LastChk(bool _timeChk)
        {
            // The end checks start only once w25's first entry reports TimeChk.
            if (!_timeChk) return;

            // After that, Delay1 (0.2, set in Init) advances by Cfg.ItvPlus every frame into
            // isCplt1.
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 depends on w25.IsLastEnd alone.
            AldeRen.IsCplt.Chk(
                ref isCplt2,
                w25.IsLastEnd
            );
        }

        void _3_Draw()
        {
            tmpI = 0;
            // Drawing returns at the first false flag, so only a leading run is drawn. For
            // example, with flags 0 and 1 set, w01 and w03 are drawn as "8.0" and "8.1".
            if (IsNext[tmpI]) { w01.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w03.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w04.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w06.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w11.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w14.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w15.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w21.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w22.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
            if (IsNext[tmpI]) { w25.list[0].Draw(CName + tmpI.ToString()); } else return;
            tmpI++;
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every object is scored every frame, whatever its IsNext flag.
            w01.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w03.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w04.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w06.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w11.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w14.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w15.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w21.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w22.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++;
            w25.list[0].ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }
}
