/*
 * Runs a wave of twenty circling enemies that enter one after another. The enemies alternate
 * between the L and R variants of the 绕圈 enemy type, and each is shifted by its own random start
 * offset. Init resets the base state, the Delay1 timer, the IsNext activation flags and the shared
 * combo tracker, then sets up every enemy with the same stats. Each frame, Draw does nothing once
 * IsOver is set. Otherwise it lets each enemy's TimeChk unlock the next slot, runs the closing
 * check, draws the active enemies in slot order and feeds all twenty into cb0.
 */
namespace RalriNix._10_Play.G2.Wave.Wave_1N._2Eny2 {
   using Microsoft.Xna.Framework;
   using Microsoft.Xna.Framework.Graphics;

   public class W00 : WaveBase {
      /// <summary>
      /// Sizes IsNext in Init. It has to match the twenty wNN fields, the twenty index steps in
      /// _3_Draw and _4_ScoreCombo, and the literal 20 handed to cb0, or the indexing goes out of
      /// step.
      /// </summary>
      const int EnyCount = 20;
      const float x = 0;                     // x为平衡调整值  方便调整参数
      /// <summary>
      /// Because x is zero, every amendNN is the zero vector, so an enemy's start offset comes only
      /// from its amendNN_1 partner.
      /// </summary>
      Microsoft.Xna.Framework.Vector2 amend00   = new Microsoft.Xna.Framework.Vector2(x, x);
      /// <summary>
      /// RanHlp.Flt runs once, when the W00 object is built, because this is a field initializer.
      /// Later Init calls reuse the same offset, with each axis between -20 and 20; for example
      /// (0,0) + (12.5,-3) gives (12.5,-3).
      /// </summary>
      Microsoft.Xna.Framework.Vector2 amend00_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
      /// <summary>
      /// Even slots use the 绕圈L type and odd slots the 绕圈R type, so the enemies run w00 L, w01 R
      /// and so on to w19 R. Slot k takes its offset from amendkk plus amendkk_1.
      /// </summary>
      public RalriNix._06_Eny._3C.G2.绕圈L.EN w00 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend01   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend01_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w01 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend02   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend02_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w02 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend03   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend03_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w03 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend04   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend04_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w04 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend05   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend05_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w05 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend06   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend06_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w06 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend07   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend07_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w07 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend08   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend08_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w08 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend09   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend09_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w09 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend10   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend10_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w10 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend11   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend11_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w11 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend12   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend12_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w12 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend13   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend13_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w13 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend14   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend14_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w14 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend15   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend15_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w15 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend16   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend16_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w16 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend17   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend17_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w17 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
            Microsoft.Xna.Framework.Vector2 amend18   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend18_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈L.EN w18 = new RalriNix._06_Eny._3C.G2.绕圈L.EN();
            Microsoft.Xna.Framework.Vector2 amend19   = new Microsoft.Xna.Framework.Vector2(x, x);
            Microsoft.Xna.Framework.Vector2 amend19_1 = new Microsoft.Xna.Framework.Vector2(AldeRen.RanHlp.Flt(-20, 20), AldeRen.RanHlp.Flt(-20, 20));
            public RalriNix._06_Eny._3C.G2.绕圈R.EN w19 = new RalriNix._06_Eny._3C.G2.绕圈R.EN();
      /// <summary>
      /// Combo tracker built with score S00200 and a count of twenty. Init resets it, and
      /// _4_ScoreCombo hands it by ref to every enemy each frame.
      /// </summary>
      RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, 20);


      /// <summary>
      /// Sets only fixed wave data. CName becomes the prefix of each enemy's draw name, prm1 is
      /// scaled by nextPrm in Init, and Delay1 is a timer built from g2_N_10 that _2_LastChk steps.
      /// </summary>
      public W00() {
         CName = "0.";
         prm1 = 0.23f;   // 控制单机数量  又给Delay1提供001
         Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_N_10);
      }
      /// <summary>
      /// All twenty enemies get the same HP, break type, speed, score and prm1 * nextPrm value
      /// (0.23 when nextPrm is 1); only the offset differs per slot.
      /// </summary>
      public void Init() {
         BaseInit();                         // 基础状态初始化
         Delay1.Init();
         // A fresh array of twenty false flags, so calling Init again puts every slot back to
         // inactive before any enemy is unlocked.
         IsNext = new bool[EnyCount];
         cb0.Init();
         w00.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend00 +amend00_1, AldeRen.Score.S00200);
     w01.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend01 +amend01_1, AldeRen.Score.S00200);
     w02.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend02 +amend02_1, AldeRen.Score.S00200);
     w03.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend03 +amend03_1, AldeRen.Score.S00200);
     w04.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend04 +amend04_1, AldeRen.Score.S00200);
     w05.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend05 +amend05_1, AldeRen.Score.S00200);
     w06.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend06 +amend06_1, AldeRen.Score.S00200);
     w07.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend07 +amend07_1, AldeRen.Score.S00200);
     w08.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend08 +amend08_1, AldeRen.Score.S00200);
     w09.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend09 +amend09_1, AldeRen.Score.S00200);
     w10.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend10 +amend10_1, AldeRen.Score.S00200);
     w11.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend11 +amend11_1, AldeRen.Score.S00200);
     w12.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend12 +amend12_1, AldeRen.Score.S00200);
     w13.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend13 +amend13_1, AldeRen.Score.S00200);
     w14.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend14 +amend14_1, AldeRen.Score.S00200);
     w15.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend15 +amend15_1, AldeRen.Score.S00200);
     w16.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend16 +amend16_1, AldeRen.Score.S00200);
     w17.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend17 +amend17_1, AldeRen.Score.S00200);
     w18.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend18 +amend18_1, AldeRen.Score.S00200);
     w19.Init(AldeRen.Hp.G2_转圈, prm1 * nextPrm, AldeRen.EBrkType.s3, AldeRen.Spd.E0270, amend19 +amend19_1, AldeRen.Score.S00200);
      }
      /// <summary>
      /// The order inside a frame matters. _1_Chk1 updates IsNext before _3_Draw reads it, so a
      /// slot unlocked this frame is also drawn this frame. _4_ScoreCombo runs last, after every
      /// active enemy has drawn.
      /// </summary>
      public void Draw() {
         if ( IsOver ) return;                     // 场上全灭 → 结束退出, 不然报空引用异常 连击爆了
         BaseDraw();                               // 基础状态 → 绘制 → 仰角计算
         _1_Chk1();                                // 检测是否激活下一个敌 直到最后一个
         // Delay1 and isCplt2 change only on frames where w02.TimeChk is true; on any other frame
         // this call returns at once.
         _2_LastChk(w02.TimeChk);                       // 最后多做一轮连击检测 确保场上都灭了
         _3_Draw();
         _4_ScoreCombo();
      }
      /// <summary>
      /// Hands the miss tracker ott2ChkIsMissWhenIsOver by ref to IsMissChk.Chk, together with the
      /// IsHp0 flag of each of the twenty enemies in slot order.
      /// </summary>
      void _0_ChkIsMiss() { RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver
         , w00.IsHp0 , w01.IsHp0 , w02.IsHp0 , w03.IsHp0 , w04.IsHp0 , w05.IsHp0 , w06.IsHp0 , w07.IsHp0 , w08.IsHp0 , w09.IsHp0 , w10.IsHp0 , w11.IsHp0 , w12.IsHp0 , w13.IsHp0 , w14.IsHp0 , w15.IsHp0 , w16.IsHp0 , w17.IsHp0 , w18.IsHp0 , w19.IsHp0 ); }         // 非生成7*7这样有彻底遮挡体的不需要这8代码
      /// <summary>
      /// Unlocks the enemies as a chain. Slot 0 turns on at once, then _1_Chk1_Sub checks slot k
      /// against the TimeChk of slot k-1, from (1, w00) through (19, w18). The first false result
      /// ends the pass, so later slots wait at least until the next frame.
      /// </summary>
      void _1_Chk1() {
         // While this stop condition holds, no slot is touched, so the set of active enemies stays
         // frozen; enemies already active still draw in _3_Draw.
         if ( IsBraverCollToStopWave() ) return;
         // tmpI is not a local here. _3_Draw and _4_ScoreCombo reset it to 0 before walking the
         // slots, so no count carries over between the three passes.
         tmpI = 0; {
            if ( !IsNext[tmpI] ) IsNext[tmpI] = true; tmpI++;
         } if ( !_1_Chk1_Sub(tmpI , w00.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w01.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w02.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w03.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w04.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w05.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w06.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w07.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w08.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w09.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w10.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w11.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w12.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w13.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w14.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w15.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w16.TimeChk) ) return; tmpI++;
         if ( !_1_Chk1_Sub(tmpI , w17.TimeChk) ) return; tmpI++;
         // Slot 19 is the last slot, so w19's own TimeChk unlocks nothing here.
         if ( !_1_Chk1_Sub(tmpI , w18.TimeChk) ) return;
      }
      /// <summary>
      /// On frames where the passed flag is true, Delay1 is stepped by Cfg.ItvPlus and the result
      /// is stored in isCplt1. isCplt2 is then updated from the IsOver flags of only the last six
      /// enemies, w14 to w19.
      /// </summary>
      void _2_LastChk(bool _timeChk) {
         if ( !_timeChk ) return;
         isCplt1 = Delay1.Update(Cfg.ItvPlus);     // Wave后半周期
         AldeRen.IsCplt.Chk(ref isCplt2 , w14.IsOver , w15.IsOver , w16.IsOver , w17.IsOver , w18.IsOver , w19.IsOver );
      }
      /// <summary>
      /// Draws the slots from 0 upward and returns at the first inactive one, so an enemy is drawn
      /// only if every earlier slot is active too. Each enemy's name is CName plus its index; for
      /// example, slot 7 is drawn as "0.7".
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
         if (IsNext[tmpI]) { w07.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w08.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w09.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w10.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w11.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w12.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w13.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w14.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w15.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w16.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w17.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         if (IsNext[tmpI]) { w18.Draw(CName + tmpI.ToString()); } else return; tmpI++;
         // w19 is the final slot, so if it is inactive the method simply ends.
         if (IsNext[tmpI]) { w19.Draw(CName + tmpI.ToString()); } else {  }
      }
      /// <summary>
      /// Unlike _3_Draw, this walks all twenty slots every frame, whether or not IsNext marks them
      /// active. It passes each enemy's path the shared cb0 by ref along with the slot index, 0 to
      /// 19.
      /// </summary>
      void _4_ScoreCombo() {
         tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w01.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w02.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w03.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w04.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w05.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w06.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w07.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w08.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w09.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w10.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w11.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w12.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w13.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w14.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w15.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w16.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w17.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w18.ctrl.init.path.Combo(ref cb0, tmpI); tmpI++;
         w19.ctrl.init.path.Combo(ref cb0, tmpI);
      }

   }
}
