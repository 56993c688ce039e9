/*
 * Spawns a row of identical enemies on the same path and amend offset, each firing a 3Way2
 * emitter, released one by one. EN allocates the array in its constructor but fills it only in
 * Init. Init creates each Ctrl with hp G2_青蛙, break s1, and the Spd presets E0270 and B380. Draw
 * then releases members by elapsed time. Each Ctrl advances its path every frame it is drawn and
 * fires while BaseDraw() returns true.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.NoUse._02左上左下右下_3Way2 {
    public class Init : InitBase {
        public RalriNix._06_Eny._2Path._02左上左下右下 path;
        public float EnyItv = 0.15f;
        public RalriNix._06_Eny._1B._Ptp._06_3Way2.Ctrl blt = new _1B._Ptp._06_3Way2.Ctrl();
        public Init() { ; }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _bSpd
            , Vector2 _amend
        ) {
            this.Init(_brk);

            path = new _2Path._02左上左下右下(new _043_FA._1.FA1C(_hp, Game1.Ctt.c蝙蝠.Pic)
                , _spd
                , 0, _amend
            );
            blt.Init();
        }
    }
    public class Ctrl : CtrlBase {
        public Init init = new Init();
        public Ctrl() : base() { }
        public void Init(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , float _bSpd
            , Vector2 _amend
        ) {
            BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);
        }
        public void Draw() {
            // A member's clock stops once IsHp0 or its path's IsOver is true.
            if (!init.path.IsHp0 && !init.path.IsOver) { init.ElpsTime += AldeRen.MovTimeHlp.TElps; }
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            if (BaseDraw())
                init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
    public class EN : ENBase {
        float xAmend = 0f;
        /// <summary>
        /// The group reports over when its last member's emitter and path are over; earlier members
        /// are not checked.
        /// </summary>
        public bool IsOver_Blt { get { return listCtrl[listCtrl.Length - 1].init.blt.IsOver; } }
        public bool IsOver_Eny { get { return listCtrl[listCtrl.Length - 1].init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public Ctrl[] listCtrl;
        int EnyNum = 6;
        public float EnyItv = 0.018f;
        float amendX = 5 * AldeRen.Res.W;
        public EN(int _EnyNum, float _xAmend) : base(_EnyNum) {
            EnyNum = _EnyNum; xAmend = _xAmend;
            listCtrl = new Ctrl[EnyNum];
        }
        public void Init(float _nextLmt, Vector2 _amend) {
            BaseInit();
            NextLmt = _nextLmt;
            for (int c = 0; c < EnyNum; c++) {
                listCtrl[c] = new Ctrl();
                listCtrl[c].Init(AldeRen.Hp.G2_青蛙, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, AldeRen.Spd.B380, _amend);
            }
        }
        public void Draw(string _s) {
            BaseDraw(listCtrl[listCtrl.Length - 1].init.path.IsHp0, listCtrl[listCtrl.Length - 1].init.path.RealPos, _s);
            for (int c = 0; c < listCtrl.Length; c++)
                if (ElpsTime > c * NextTimeLmt_Sub) listCtrl[c].Draw();
        }
    }
}
