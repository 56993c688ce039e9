/*
 * Runs a wave of eight enemies of the 随机椭圆发散圆球 type, alternating its L and R variants and
 * activated one after another. Init resets the base state, Delay1, the eight IsNext flags and cb0,
 * then gives every enemy the same HP, score and scale of prm1 * fMax. Each frame, Draw stops once
 * IsOver is set. Otherwise it unlocks slots through each enemy's TimeChk, runs the closing check
 * when w07's TimeChk holds, and draws the active enemies as "1.0" to "1.7". Last, it feeds all
 * eight into cb0.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2 {
   using RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L;
   using RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R;
   using Microsoft.Xna.Framework;

   public class W01 : WaveBase {
      /// <summary>
      /// Sizes IsNext and cb0. It has to match the eight wNN fields and the eight index steps in
      /// _3_Draw and _4_ScoreCombo.
      /// </summary>
      const int EnyCount = 8;
      /// <summary>
      /// Init multiplies prm1 by fMax, so each of the eight enemies receives 0.18 * 1.3 = 0.234.
      /// </summary>
      const float fMin = 0.7f, fMax = 1.3f;
      /// <summary>
      /// Even slots use the L type and odd slots the R type, giving w00 L, w01 R and so on to w07
      /// R.
      /// </summary>
      public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w01 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w03 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w06 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
            public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
      RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);


      public W01() {
         CName = "1.";
         prm1 = 0.18f;   // 控制单机数量  又给Delay1提供001
         Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_11);
      }
      /// <summary>
      /// Each enemy is scored with S00500, while cb0 was built with S00200; IsNext comes back as
      /// eight false flags on every call.
      /// </summary>
      public void Init() {
         BaseInit();                         // 基础状态初始化
         Delay1.Init();
         IsNext = new bool[EnyCount];
         cb0.Init();
         w00.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w01.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w02.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w03.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w04.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w05.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w06.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
            w07.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * fMax, AldeRen.Score.S00500);
      }
      public void Draw() {
         if ( IsOver ) return;                     // 场上全灭 → 结束退出, 不然报空引用异常 连击爆了
         BaseDraw();                               // 基础状态 → 绘制 → 仰角计算
         _1_Chk1();                                // 检测是否激活下一个敌 直到最后一个
         // Delay1 and isCplt2 update only on frames where the last enemy, w07, reports TimeChk.
         _2_LastChk(w07.TimeChk);                  // 最后多做一轮连击检测 确保场上都灭了
         _3_Draw();
         _4_ScoreCombo();
      }
      void _0_ChkIsMiss() { RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
         , w00.IsHp0 , w01.IsHp0 , w02.IsHp0 , w03.IsHp0 , w04.IsHp0 , w05.IsHp0 , w06.IsHp0 , w07.IsHp0 ); }         // 非生成7*7这样有彻底遮挡体的不需要这8代码
      /// <summary>
      /// Slot 0 turns on at once. _1_Chk1_Sub then checks slots 1 to 7 against the TimeChk of w00
      /// to w06, and the first false result ends the pass for this frame.
      /// </summary>
      void _1_Chk1() {
         if ( IsBraverCollToStopWave() ) return;
         tmpI = 0; {
            if ( !IsNext[tmpI] ) IsNext[tmpI] = true; tmpI++;
         } if ( !_1_Chk1_Sub(tmpI , w00.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w01.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w02.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w03.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w04.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w05.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w06.TimeChk) ) return;
      }
      void _2_LastChk(bool _timeChk) {
         if ( !_timeChk ) return;
         isCplt1 = Delay1.Update(Cfg.ItvPlus);     // Wave后半周期
         // isCplt2 looks only at the last four enemies, w04 to w07.
         AldeRen.IsCplt.Chk(ref isCplt2 , w04.IsOver , w05.IsOver , w06.IsOver , w07.IsOver );
      }
      /// <summary>
      /// Stops at the first inactive slot, so only an unbroken run from slot 0 is drawn; slot 3,
      /// for example, is named "1.3".
      /// </summary>
      void _3_Draw() {
         tmpI = 0;   // 在调用之时 理论也不知道是否Draw了
         if (IsNext[tmpI]) { w00.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w01.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w02.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w03.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w04.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w05.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w06.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w07.Draw(CName + tmpI.ToString()); } else {  }
      }
      /// <summary>
      /// Visits all eight enemies every frame, active or not, passing the shared cb0 by ref with
      /// indices 0 to 7.
      /// </summary>
      void _4_ScoreCombo() {
         tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w07.ctrl.init.path.Combo(ref cb0, tmpI);
      }

   }
}
