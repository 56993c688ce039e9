/*
 * Sets up the same nine laser enemies and entry paths as Laser02_1, but releases all of them
 * together. The constructor allocates the enemies. Init resets the base wave and the timers, then
 * configures each enemy with a 2.7f delay, a fixed speed and score, and the stored hp. Draw
 * advances the timers but draws every enemy on each call regardless of them.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._07_Wave.G4_Laser
{
    public class Laser02_2 : WaveBase
    {

        /* 变量声明 */
        /// <summary> 怪物总数 </summary>
        public int EnyCount = 9;

        OTT ottNext0 = new OTT(0.3f);
        /// <summary>
        /// Every stage uses 2.7f; in Init, fNextDelay4 also covers w41 and the whole w50, w51, w52
        /// group.
        /// </summary>
        public _06_Eny._3C.G4.Laser._1_4Way.EN w00; const float fNextDelay0 = 2.7f;
        OTT ottNext1 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w01; const float fNextDelay1 = 2.7f;
        OTT ottNext2 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w02; const float fNextDelay2 = 2.7f;
        OTT ottNext3 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w03; const float fNextDelay3 = 2.7f;
        OTT ottNext4 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w40; const float fNextDelay4 = 2.7f;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w41;
        OTT ottNext5 = new OTT(0.3f);
        public _06_Eny._3C.G4.Laser._1_4Way.EN w50; const float fNextDelay5 = 0.1f;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w51;
        public _06_Eny._3C.G4.Laser._1_4Way.EN w52;

        /// <summary> 判断波是否存活：测试第一个 </summary>
        public bool IsFirstBegin { get { return w00.IsBegin; } }

        /// <summary> 判断波是否消失：测试第一个 </summary>
        public bool IsFirstEnd { get { return w00.IsOver; } }

        /// <summary> 判断波是否存活：测试最后一个飞机 </summary>
        public bool IsLastBegin { get { return w50.IsBegin; } }

        /// <summary> 判断波是否消失：测试最后一个飞机 </summary>
        public bool IsLastEnd { get { return w50.IsOver; } }

        /// <summary> 判断波是否时间到达 </summary>
        public bool TimeCheck_Last { get { return w50.TimeChk; } }

        /// <summary> 判断波是否消失：使用全部飞机判断 </summary>
        public bool IsOver { get { return w00.IsOver && w01.IsOver && w02.IsOver && w03.IsOver && w40.IsOver && w41.IsOver && w50.IsOver && w51.IsOver && w52.IsOver; } }

        /* 构造 */
        public Laser02_2(float _hp, Vector2 _spd, float _prm, int _score)
        {
            // hp is kept for Init, where every enemy receives it.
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
            // BaseInit runs before the timers and enemies are set up, in the same order as the
            // staged wave.
            BaseInit();
            { // 初始化 循环计时器
                ottNext0.Init();
                ottNext1.Init();
                ottNext2.Init();
                ottNext3.Init();
                ottNext4.Init();
                ottNext5.Init();
            }
            { // 敌机初始化 路径
                // The paths match Laser02_1: mirrored left and right pairs enter 20 units outside
                // WMin or WMax at y -20, 80, 180 and 280, and every vector is multiplied by Res.W.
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
                // w40 and w41 stop at a quarter and at three quarters of the WMin..WMax span; e.g.
                // WMin 0 and WMax 400 give x 100 and 300 before scaling.
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 1, 280) * Res.W;
                w40.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, 180) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 3, 280) * Res.W;
                w41.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMin - 20, 280) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 1, 380) * Res.W;
                // w50, w51 and w52 are configured with fNextDelay4, so every enemy in this wave
                // gets 2.7f.
                w50.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                vBegin = new Vector2(Res.WMax + 20, 280) * Res.W;
                vEnd = new Vector2(Res.WMin + (Res.WMax - Res.WMin) / 4 * 3, 380) * Res.W;
                w51.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
                // Only the vertical offset of the centre enemy is scaled by Res.W; ScrCenter.X is
                // used as is.
                vBegin = new Vector2(Res.ScrCenter.X, 0) + new Vector2(0, -20) * Res.W;
                vEnd = new Vector2(Res.ScrCenter.X, 0) + new Vector2(0, 100) * Res.W;
                w52.Init(fNextDelay4, Spd.E0270, vBegin, vEnd, Score.S00100, hp);
            }
        }

        /* 循环 */
        /// <summary> 波的循环 </summary>
        public void Draw(string _s)
        {
            BaseDraw();
            // Nothing gates the enemies here, so all nine are drawn on every call in this fixed
            // order and the wave appears at once. IsLastBegin, IsLastEnd and TimeCheck_Last read
            // w50 in this class rather than w52, while IsOver still waits for all nine.
            w00.Draw(_s);
            ottNext0.Update(Cfg.ItvPlus);
            w01.Draw(_s);
            ottNext1.Update(Cfg.ItvPlus);
            w02.Draw(_s);
            ottNext2.Update(Cfg.ItvPlus);
            w03.Draw(_s);
            ottNext3.Update(Cfg.ItvPlus);
            w40.Draw(_s);
            ottNext4.Update(Cfg.ItvPlus);
            w41.Draw(_s);
            w50.Draw(_s);
            ottNext5.Update(Cfg.ItvPlus);
            w51.Draw(_s);
            w52.Draw(_s);
        }
    }
}
