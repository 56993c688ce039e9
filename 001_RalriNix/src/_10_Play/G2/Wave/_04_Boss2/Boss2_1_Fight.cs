/*
 * Wraps the Appear, Back, Fight and Talk boss controllers, each with Init and Draw. During the
 * fight, Boss2_1_Fight reads boss HP from the controller branch for the current difficulty. While
 * HP is above zero, it feeds that HP to BossBreakFire and HPColorCtrl, and it always passes HP to
 * a timed escort spawner. When HP reaches zero, it adds a boss-down score.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._10_Play.G2.Wave._04_Boss2 {
public class Boss2_0_Appear {
  //====
  public _06_Eny._4Boss.G2.B2.Appear.EN bossCtrl
    = new _06_Eny._4Boss.G2.B2.Appear.EN ();
  public Boss2_0_Appear () {}
  public void Init () { bossCtrl.Init (0, Vector2.Zero); }
  public void Draw () { bossCtrl.Draw (bossCtrl.ctrl.init.enyPath0.eny1.HP.ToString ()); }
}


public class Boss2_0_Back {
  //====
  public _06_Eny._4Boss.G2.B2.Back.EN bossCtrl
    = new _06_Eny._4Boss.G2.B2.Back.EN ();
  public Boss2_0_Back () {}
  public void Init () { bossCtrl.Init (0, Vector2.Zero); }
  public void Draw () { bossCtrl.Draw (bossCtrl.ctrl.init.enyPath0.eny1.HP.ToString ()); }
}




public class Boss2_1_Fight {
  //========
  OTT ott_1 = new OTT (1.8f);
  //========
  float bossHp1 {
    // _3L reads the ctrlL branch of the controller; every other difficulty, including values not
    // listed, reads ctrl.
    get {
      switch (Cfg.eDifficulty) {
        case EDifficulty._1N: return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP;
        case EDifficulty._2H: return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP;
        case EDifficulty._3L: return bossCtrl.ctrlL.ctrl_EnyP1.init.p1.eny1.HP;
        default: return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP;
      }
    }
  }
  float bossHpMax1 {
    get {
      switch (Cfg.eDifficulty) {
        case EDifficulty._1N:
          return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HPMax;
        case EDifficulty._2H:
          return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HPMax;
        case EDifficulty._3L:
          return bossCtrl.ctrlL.ctrl_EnyP1.init.p1.eny1.HPMax;
        default:
          return bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HPMax;
        }
    }
  }
  public _06_Eny._4Boss.G2.B2.Fight.EN
    bossCtrl = new _06_Eny._4Boss.G2.B2.Fight.EN (1, 0, 0);
  ////====
  _043_FA.BossBreakFire fireCtrl1;
  _043_FA.HPColorCtrl cCtrl;
  Boss2_1_Fight_Eny eny = new Boss2_1_Fight_Eny ();
  public Boss2_1_Fight () {}
  public void Init () {
    ott_1.Init ();
    bossCtrl.Init (0, Vector2.Zero);
    // These thresholds are derived after bossCtrl.Init, so they use the HP values that call
    // leaves. With HPMax 1000, the four are 600, 500, 300 and 200.
    fireCtrl1 = new _043_FA.BossBreakFire (
      bossHpMax1 * 0.6f,
      bossHpMax1 * 0.5f,
      bossHpMax1 * 0.3f,
      bossHpMax1 * 0.2f
      );
    fireCtrl1.Init ();
    // These thresholds come from current HP, not HPMax, so they match fireCtrl1's only when HP
    // equals HPMax at this point.
    cCtrl = new _043_FA.HPColorCtrl (
      bossHp1 * 0.6f,
      bossHp1 * 0.5f,
      bossHp1 * 0.3f,
      bossHp1 * 0.2f
      );
    cCtrl.Init ();
    eny.Init ();
  }
  public void Draw () {
    if (Cfg.eDifficulty == EDifficulty._1N || Cfg.eDifficulty == EDifficulty._2H) {
      bossCtrl.Draw (bossCtrl.ctrl.ctrl_EnyP1.init.p1.eny1.HP.ToString ());
      if (bossHp1 > 0) { fireCtrl1.Draw (bossHp1, bossCtrl.ctrl.ctrl_EnyP1.init.p1.RealPos); cCtrl.Update (bossHp1); }
    } else {
      bossCtrl.Draw (bossCtrl.ctrlL.ctrl_EnyP1.init.p1.eny1.HP.ToString ());
      if (bossHp1 > 0) { fireCtrl1.Draw (bossHp1, bossCtrl.ctrlL.ctrl_EnyP1.init.p1.RealPos); cCtrl.Update (bossHp1); }
    }
    // The escort spawner is drawn whatever the HP, so it sees zero HP and stops its release clock.
    eny.Draw (bossHp1);
    // This is called on every Draw while HP is at or below zero, not just once.
    if (bossHp1 <= 0) Game1.score.AddBossDown_G2B2 (Cfg.BossScoreHit);
  }
}



public class Boss2_2_Talk {
  public _06_Eny._4Boss.G2.B2.Talk.EN boss
    = new _06_Eny._4Boss.G2.B2.Talk.EN (1, 0, 0);
  public Boss2_2_Talk () {}
  public void Init () { boss.Init (0, Vector2.Zero); }
  public void Draw () {
    boss.Draw ("ffff");
  }
}
}
