/*
 * Runs a laser wave of nine enemies that are released in stages from both sides of the play area
 * and from the top centre. The constructor only allocates the enemies. Init resets the base wave
 * and the six OTT timers, then gives each enemy its entry and stop points, delay, speed, score and
 * hp. Draw opens the stages in order: each stage is drawn and advances the next timer, and the
 * following stage waits until that timer reports IsOK.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._07_Wave.G4_Laser
{
    public class Laser02_1 : WaveBase
    {

        /* 变量声明 */
        /// <summary> 怪物总数 </summary>
        public int EnyCount = 9;

        /// <summary>
        /// There is one OTT per stage, all built with 0.3f; ottNext0 gates w01, ottNext1 gates w02,
        /// and so on up to ottNext4, which gates the group w50, w51 and w52.
        /// </summary>
        OTT ottNext0 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w00; const float fNextDelay0 = 2.2f;
        OTT ottNext1 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w01; const float fNextDelay1 = 2.2f;
        OTT ottNext2 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w02; const float fNextDelay2 = 2.2f;
        OTT ottNext3 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w03; const float fNextDelay3 = 2.2f;
        OTT ottNext4 = new OTT(0.3f);
        /// <summary>
        /// w40 and w41 form one stage and share fNextDelay4; likewise w50, w51 and w52 share
        /// fNextDelay5, which is 1.2f instead of the 2.2f of the earlier stages.
        /// </summary>
        public _06_Eny._3C.G4.Laser._1_4Way.EN w40; const float fNextDelay4 = 2.2f;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w41;
        OTT ottNext5 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w50; const float fNextDelay5 = 1.2f;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w51;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w52;

        /// <summary> 判断波是否存活：测试第一个 </summary>
        public bool IsFirstBegin { get { return w00.IsBegin; } }

        /// <summary> 判断波是否消失：测试第一个 </summary>
        public bool IsFirstEnd { get { return w00.IsOver; } }

        /// <summary> 判断波是否存活：测试最后一个飞机 </summary>
        public bool IsLastBegin { get { return w52.IsBegin; } }

        /// <summary> 判断波是否消失：测试最后一个飞机 </summary>
        public bool IsLastEnd { get { return w52.IsOver; } }

        /// <summary> 判断波是否时间到达 </summary>
        public bool TimeCheck_Last { get { return w52.TimeChk; } }

        /// <summary> 判断波是否消失：使用全部飞机判断 </summary>
        public bool IsOver { get { return w00.IsOver && w01.IsOver && w02.IsOver && w03.IsOver && w40.IsOver && w41.IsOver && w50.IsOver && w51.IsOver && w52.IsOver; } }

        /* 构造 */
        public Laser02_1(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // hp is stored here and handed to every enemy in Init.
            hp = _hp;
            spd = _spd;
            w00 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w01 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w02 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w03 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w40 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w41 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w50 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w51 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
            w52 = new _06_Eny._3C.G4.Laser._1_4Way.EN();
        }

        /* 初始化 */
        /// <summary> 波的初始化 </summary>
        public void Init()
        {
            BaseInit();
            { // 初始化 循环计时器
                // The timers are initialised together with the enemies, before any Draw call gates
                // on them.
                ottNext0.Init();
                ottNext1.Init();
                ottNext2.Init();
                ottNext3.Init();
                ottNext4.Init();
                ottNext5.Init();
            }
            { // 敌机初始化 路径
                // Enemies come in mirrored pairs: one enters 20 units left of WMin and moves
                // inward, and its partner enters 20 units right of WMax. The rows enter at y -20,
                // 80, 180 and 280 and stop at y 100, 200, 280 and 380. The whole vector, including
                // the WMin or WMax term, is multiplied by Res.W.
                Vector2 vBegin = new Vector2(Res.WMin - 20, -20) * Res.W;
                Vector2 vEnd = new Vector2(Res.WMin + 100, 100) * Res.W;
                w00.Init(fNextDelay0, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, -20) * Res.W; ;
                vEnd = new Vector2(Res.WMax - 100, 100) * Res.W; ;
                w01.Init(fNextDelay1, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMin - 20, 80) * Res.W;
                vEnd = new Vector2(Res.WMin + 100, 200) * Res.W;
                w02.Init(fNextDelay2, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, 80) * Res.W;
                vEnd = new Vector2(Res.WMax - 100, 200) * Res.W;
                w03.Init(fNextDelay3, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMin - 20, 180) * Res.W;
                // w40 and w41 stop at a quarter and at three quarters of the WMin..WMax span
                // rather than 100 units in; e.g. WMin 0 and WMax 400 give x 100 and 300 before
                // scaling by Res.W.
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 1, 280) * Res.W;
                w40.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, 180) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 3, 280) * Res.W;
                w41.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMin - 20, 280) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 1, 380) * Res.W;
                w50.Init(fNextDelay5, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, 280) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 3, 380) * Res.W;
                w51.Init(fNextDelay5, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                // The centre enemy works differently: ScrCenter.X is added unscaled, and only the
                // vertical offset of -20 or 100 is multiplied by Res.W.
                vBegin = new Vector2(Res.ScrCenter.X, 0) + new Vector2(0, -20) * Res.W;
                vEnd = new Vector2(Res.ScrCenter.X, 0) + new Vector2(0, 100) * Res.W;
                w52.Init(fNextDelay5, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
            }
        }

        /* 循环 */
        /// <summary> 波的循环 </summary>
        public void Draw(string _s)
        {
            BaseDraw();
            w00.Draw(_s);
            // ottNext0 advances by Cfg.ItvPlus on each call once w00 has been drawn. w01 appears
            // only after ottNext0 reports IsOK, and every later stage also returns early while its
            // gate is false.
            ottNext0.Update(Cfg.ItvPlus);
            if (ottNext0.IsOK)
            {
                w01.Draw(_s);
                ottNext1.Update(Cfg.ItvPlus);
            }
            else return;
            if (ottNext1.IsOK)
            {
                w02.Draw(_s);
                ottNext2.Update(Cfg.ItvPlus);
            }
            else return;
            if (ottNext2.IsOK)
            {
                w03.Draw(_s);
                ottNext3.Update(Cfg.ItvPlus);
            }
            else return;
            if (ottNext3.IsOK)
            {
                // w40 and w41 start together on one gate.
                w40.Draw(_s);
                ottNext4.Update(Cfg.ItvPlus);
                w41.Draw(_s);
            }
            else return;
            if (ottNext4.IsOK)
            {
                // w50, w51 and w52 start together once ottNext4 is OK.
                w50.Draw(_s);
                ottNext5.Update(Cfg.ItvPlus);
                w51.Draw(_s);
                w52.Draw(_s);
            }
        }
    }
}
