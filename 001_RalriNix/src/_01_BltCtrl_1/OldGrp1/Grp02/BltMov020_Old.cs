/*
 * Fires three arms of red diamond bullets from the enemy position, 150 bullets per arm, each arm
 * aimed by its own rotating angle counter so that together they turn as a spiral. Init must run
 * first: it parks every bullet at the X = 9999 sentinel and turns its draw flag on. Each Draw call
 * advances the release clock and the three angle counters, then passes every released bullet to
 * MovBullet1, MovBullet2 or MovBullet3 to be moved, drawn and collision-checked. Once bullet 149
 * has been released, Draw counts fNeedDrawFinal up to fNeedDrawFinalLimit and then stops drawing
 * until the next Init.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp02
{
  /// <summary>
  /// 三相位子弹
  ///顺时针。逆时针。 
  ///
  ///恐怕要打到 90血之后显示。
  ///
  ///三相螺旋 2013-09-20
  /// </summary>
  public class 三相螺旋
  {
    #region 参数

    #endregion
    #region 私有成员

    /// <summary>
    /// Release clock: grows by ten times TElps per Draw call, and bullet i is released once it
    /// exceeds i * itv.
    /// </summary>
    float fTimes;
    float itv = 0.3F;
    float spd = 130F * AldeRen.Res.W;
    /// <summary>
    /// Added to all three angle counters each call, after scaling by the bomb-dependent factor from
    /// MovFctPerSec_RoSpd_EnyBlt.
    /// </summary>
    float roSpd = 2800F;
    const int BNum = 150;

    Vector2[] v2Pos1 = new Vector2[150];
    float[] fRo1 = new float[150];
    int[] intRo1 = new int[150];
    bool[] isNeedDraw1 = new bool[150];

    Vector2[] v2Pos2 = new Vector2[150];
    float[] fRo2 = new float[150];
    int[] intRo2 = new int[150];
    bool[] isNeedDraw2 = new bool[150];

    Vector2[] v2Pos3 = new Vector2[150];
    float[] fRo3 = new float[150];
    int[] intRo3 = new int[150];
    bool[] isNeedDraw3 = new bool[150];

    /// <summary>
    /// Angle counters kept in 0..3599 so that their truncated value can index c3600; Init sets them
    /// 1200 apart, so the arms stay a third of that range apart.
    /// </summary>
    float fRoTimes1;
    float fRoTimes2;
    float fRoTimes3;

    private bool isNeedDrawFinalSmall;
    private bool isNeedDrawFinal;
    private float fNeedDrawFinal = 0F;
    /// <summary>
    /// Amount fNeedDrawFinal must reach, in TElps units, after the last bullet is released before
    /// Draw stops drawing.
    /// </summary>
    private float fNeedDrawFinalLimit = 4.2F;

    #endregion
    #region 成员属性

    internal bool IsNeedDrawFinal
    {
      get
      {
        return isNeedDrawFinal;
      }
    }

    public float FNeedDrawFinal
    {
      get
      {
        return fNeedDrawFinal;
      }
    }

    #endregion

    #region 旧变量

    public bool IsBossHPOver
    {
      get
      {
        return isBossHPOver;
      }
    }
    private bool isBossHPOver = false;
    private bool isOver = false;

    #endregion

    #region Init

    public void Init()
    {
      isBossHPOver = false;

      fTimes = 0;
      fRoTimes1 = 0;
      fRoTimes2 = 1200;
      fRoTimes3 = 2400;

      isOver = false;

      fNeedDrawFinal = 0F;
      isNeedDrawFinal = true;
      isNeedDrawFinalSmall = true;

      for (int i = 0; i < BNum; i++)
      {
        // 9999 in X marks a bullet that has not spawned yet; the MovBullet methods place it at the
        // enemy on their first call for it.
        v2Pos1[i].X = 9999F;
        v2Pos2[i].X = 9999F;
        v2Pos3[i].X = 9999F;
        isNeedDraw1[i] = true;
        isNeedDraw2[i] = true;
        isNeedDraw3[i] = true;
      }
    }

    #endregion

    #region Draw

    public void Draw(Vector2 v2APos, bool _isCheckColl)
    {
      // After the final countdown ends, nothing is moved, drawn or checked again until Init.
      if (!isNeedDrawFinal) return;
      if (!isNeedDrawFinalSmall)
      {
        if (fNeedDrawFinal < fNeedDrawFinalLimit)
        {
          // Final countdown: this branch runs only once every bullet has been released.
          fNeedDrawFinal += AldeRen.MovTimeHlp.TElps;
        }
        else
        {
          isNeedDrawFinal = false;
        }
      }

      if (!isOver)
      {
        fTimes += AldeRen.MovTimeHlp.TElps * 10F;

        // 2013-10-01 修改 能量放大器 3 弹幕变快。
        fRoTimes1 += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
        // Reset rather than wrapped, so any overshoot past 3599 is dropped and the (int) cast in
        // the MovBullet methods never goes above 3599.
        if (fRoTimes1 > 3599) fRoTimes1 = 0;

        fRoTimes2 += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
        if (fRoTimes2 > 3599) fRoTimes2 = 0;

        fRoTimes3 += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
        if (fRoTimes3 > 3599) fRoTimes3 = 0;
      }

      // Release thresholds rise with i, so the first unreleased bullet ends the call; e.g. with
      // fTimes = 3.1, bullets 0 to 10 are processed (10 * 0.3 = 3 < 3.1) and the loop returns at
      // 11.
      for (int i = 0; i < BNum; i++)
      {
        if (fTimes > i * itv)
        {
          if (isNeedDraw1[i]) MovBullet1(i, v2APos, _isCheckColl);
          if (isNeedDraw2[i]) MovBullet2(i, v2APos, _isCheckColl);
          if (isNeedDraw3[i]) MovBullet3(i, v2APos, _isCheckColl);
        }
        else
        {
          return;
        }

        // Reached only when all 150 bullets are released, which starts the final countdown on the
        // next call; 149 is tied to BNum.
        if (i == 149) isNeedDrawFinalSmall = false;
      }
    }

    #endregion

    #region Draw2

    // 随着 i 增大而增大
    void MovBullet1(int i, Vector2 v2APos, bool _isCheckColl)
    {
      // First call for this bullet: spawn at the enemy and freeze its heading and sprite rotation
      // from the current counter, so later bullets of the arm leave at newer angles.
      if (v2Pos1[i].X == 9999F)
      {
        v2Pos1[i] = v2APos;
        fRo1[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes1] + AldeRen.Cir.c0360.ro[90]);
        intRo1[i] = (int)fRoTimes1;
      }

      // Checked before this call's step, so a bullet found off screen is still moved and drawn
      // once more and is skipped from the next Draw on.
      isNeedDraw1[i] = AldeRen.IsOutScr.Chk050(v2Pos1[i]) ? false : true;

      v2Pos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * AldeRen.MovTimeHlp.TElps * spd; // +=
      v2Pos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * AldeRen.MovTimeHlp.TElps * spd;

      Game1.Ctt.c.draw菱形红(v2Pos1[i], fRo1[i], Game1.sbBltA);
      // Collision with the player runs only when the caller asks for it and isOver is false.
      if (!isOver) if (_isCheckColl) Game1.coll._04x04_ForBraver(v2Pos1[i]);
    }

    void MovBullet2(int i, Vector2 v2APos, bool _isCheckColl)
    {
      if (v2Pos2[i].X == 9999F)
      {
        v2Pos2[i] = v2APos;
        fRo2[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes2] + AldeRen.Cir.c0360.ro[90]);
        intRo2[i] = (int)fRoTimes2;
      }

      isNeedDraw2[i] = AldeRen.IsOutScr.Chk050(v2Pos2[i]) ? false : true;

      v2Pos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * AldeRen.MovTimeHlp.TElps * spd; // +=
      v2Pos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * AldeRen.MovTimeHlp.TElps * spd;

      Game1.Ctt.c.draw菱形红(v2Pos2[i], fRo2[i], Game1.sbBltA);
      if (!isOver) if (_isCheckColl) Game1.coll._04x04_ForBraver(v2Pos2[i]);
    }

    void MovBullet3(int i, Vector2 v2APos, bool _isCheckColl)
    {
      if (v2Pos3[i].X == 9999F)
      {
        v2Pos3[i] = v2APos;
        fRo3[i] = -(AldeRen.Cir.c3600.ro[(int)fRoTimes3] + AldeRen.Cir.c0360.ro[90]);
        intRo3[i] = (int)fRoTimes3;
      }

      isNeedDraw3[i] = AldeRen.IsOutScr.Chk050(v2Pos3[i]) ? false : true;

      // Unlike the other two arms, this arm steps by Cfg.ItvPlus instead of TElps and draws into
      // Game1.sbNM.
      v2Pos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * Cfg.ItvPlus * spd; // +=
      v2Pos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * Cfg.ItvPlus * spd;

      Game1.Ctt.c.draw菱形红(v2Pos3[i], fRo3[i], Game1.sbNM);
      if (!isOver) if (_isCheckColl) Game1.coll._04x04_ForBraver(v2Pos3[i]);
    }

    #endregion
  }
}
