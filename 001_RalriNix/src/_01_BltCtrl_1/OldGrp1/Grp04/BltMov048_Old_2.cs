/*
 * Drives four floating emitters that start at the screen centre, each carrying 20 thin lasers
 * spread evenly around it, through three timed phases. Draw first waits out a short buffer; after
 * that each call runs Draw_UpdateStatic to advance the phase clock (and, in phase 1, the laser
 * angles) and then Draw_ArrowLaser, which draws every emitter with its lasers and moves it or
 * fires the wide lasers according to the phase. Phase 1 rotates the lasers and moves the emitters,
 * phase 2 holds still, and phase 3 plays the wide-laser animation once per emitter before
 * returning to phase 1. Init must run before Draw to create the emitters and reset the phases.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Cir = AldeRen.Cir;

namespace RalriNix._01_BltCtrl_1.OldGrp1.Grp04
{
  /// <summary>
  /// 2013-10-23 不错的弹幕。
  /// </summary>
  public class BltMov048_Old_2
  {
    #region 私有成员订制

    /// <summary>
    /// Degrees per radian; Init divides a random degree value by it to get each emitter's starting
    /// heading in radians.
    /// </summary>
    private float fRadianToAngle = 180F / MathHelper.Pi;

    #endregion
    #region 参数

    private const int ANum = 4;
    private const int ALaserNum = 20;
    // 光束折射率 lmt
    private const float fBreakTimeLmt = 0.5F;  // 注意 可能会和  fBufferTime 冲突
    // 动画阶段1 持续的参数（等待BOSS动画完成）
    private const float fMovPrmLmt1 = 5F;
    // 动画阶段2 持续的参数（第二阶段动画）
    private const float fMovPrmLmt2 = 3F;
    // 动画阶段3 持续的参数（销毁光束）
    private const float fMovPrmLmt3 = 5F;


    #endregion
    #region 成员

    #region

    // 这四种光束射击的所有数据。
    private float[,] fLaserRo = new float[ANum, ALaserNum];
    private bool[] isTurnLOrR = new bool[ANum];   // 光束偏转是向左还是向右，true 是向左反之。
    private float[] fTempRo = new float[ANum];
    private bool[] isBeginDrawLaserFA = new bool[ANum];   // 是否在画放大版的光束。

    #endregion
    #region 大光束

    Rectangle recBigLaser = new Rectangle(
      Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosX[7],
      Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].PosY[7],
      Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].W,
      Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[0].H);

    #endregion

    Microsoft.Xna.Framework.Color[] cBLaser = new Color[256];

    #region 动画阶段相关成员

    /// <summary>
    /// Buffer counted in fixed steps of 0.8 per Draw call, not in elapsed time: the first seven
    /// calls only raise it to 5.6, and the phases start on the eighth call.
    /// </summary>
    private float fBufferTime = 0;
    private float fBufferTimeLmt = 5F;

    #endregion
    #region 四个Ptc 相关成员

    private int[] intASttRadius = new int[ANum];
    // 参考的项目中的资料的建议，用发射器。
    private RalriNix._00_Hlp.Effect2D.Ptc.Ptc2D[] ptcA = new _00_Hlp.Effect2D.Ptc.Ptc2D[ANum];

    #endregion

    #region 动画阶段

    // 默认的初始化位置
    float intInitPos = 120F * AldeRen.Res.W;
    // 位移速度（非常快）
    float fAMovSpdPrm = 5000F;
    private float fMovPrm1 = 0;
    private float fMovPrm2 = 0;
    private float fMovPrm3 = 0;
    /// <summary>
    /// Current phase (1 rotate and move, 2 hold, 3 fire the wide lasers); Draw_UpdateStatic changes
    /// it before Draw_ArrowLaser reads it in the same call.
    /// </summary>
    private int movStatus = 1;

    #endregion

    #endregion

    /// <summary>
    /// 构造函数。
    /// </summary>
    public BltMov048_Old_2()
    {
      int intDistortion = 10;
      // Start values placed intDistortion either side of 0 (written as 3600) and of 450.
      intASttRadius[0] = 3600 - intDistortion;
      intASttRadius[1] = intDistortion;

      intASttRadius[2] = 450 - intDistortion;
      intASttRadius[3] = 450 + intDistortion;

      for (int i = 0; i < 256; i++)
      {
        // Alpha runs from 255 down to 0 across the 256 entries, fully opaque at index 0.
        cBLaser[i] = new Color(255, 255, 255, 255 - i);
      }
    }

    /// <summary>
    /// 初始化方法。
    /// </summary>
    public void Init()
    {
      // 成员初始化。
      fBufferTime = 0;
      fMovPrm1 = 0;
      fMovPrm2 = 0;
      fMovPrm3 = 0;
      movStatus = 1;

      // 其他必须的初始化工作。
      for (int i = 0; i < ANum; i++)
      {
        // Rewinds each emitter's wide-laser animation so that phase 3 starts from frame 0.
        Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
        isBeginDrawLaserFA[i] = false;

        if (AldeRen.RanHlp.Int(0, 100) < 50)
        {
          isTurnLOrR[i] = true;
        }
        else
        {
          isTurnLOrR[i] = false;
        }

        // Every emitter starts at the screen centre with a random heading; Init builds new
        // emitters each time, so earlier positions are dropped.
        ptcA[i] = new _00_Hlp.Effect2D.Ptc.Ptc2D(
          AldeRen.Res.ScrCenter,
          (float)AldeRen.RanHlp.Int(360) / fRadianToAngle);

        // Emitter sprite rotation, fixed until the next Init.
        fTempRo[i] = AldeRen.RanHlp.Int(3600);
        for (int j = 0; j < ALaserNum; j++)
        {
          // Spreads the 20 lasers 180 apart, covering 0 to 3420 of the 0..3599 range used to index
          // c3600.
          fLaserRo[i, j] = Convert.ToInt32(180) * j;
        }
      }
    }

    /// <summary>
    /// 通用的绘制方法。
    /// </summary>
    public void Draw()
    {
      if (fBufferTime < fBufferTimeLmt)
      {
        fBufferTime += 0.8F;
      }
      else
      {
        Draw_UpdateStatic();

        Draw_ArrowLaser();
      }
    }

    /// <summary>
    /// 为什么会进入这个方法这个是为了控制 移动的速度。
    /// </summary>
    void Draw_UpdateStatic()
    {
      switch (movStatus)
      {
        case 1:
          // Each phase clock grows by ten times TElps and resets once it passes its limit; with
          // TElps = 0.02 it gains 0.2 per call, so phase 1 lasts about 26 calls.
          fMovPrm1 += (AldeRen.MovTimeHlp.TElps * 10F);
          if (fMovPrm1 > fMovPrmLmt1)
          {
            fMovPrm1 = 0;
            movStatus = 2;
          }
          // Laser angles turn only in phase 1 and stay frozen through phases 2 and 3.
          Draw_UpdateStatic_Ro();
          break;
        case 2:
          fMovPrm2 += (AldeRen.MovTimeHlp.TElps * 10F);
          if (fMovPrm2 > fMovPrmLmt2)
          {
            fMovPrm2 = 0;
            movStatus = 3;
          }
          break;
        case 3:
          fMovPrm3 += (AldeRen.MovTimeHlp.TElps * 10F);
          if (fMovPrm3 > fMovPrmLmt3)
          {
            fMovPrm3 = 0;

            movStatus = 1;

            // 销毁的条件。
            for (int i = 0; i < ANum; i++)
            {
              // Clears the per-emitter done flags so the wide lasers can play again in the next
              // phase 3.
              isBeginDrawLaserFA[i] = false;
            }
          }
          break;
      }
    }

    /// <summary>
    /// 更新角度的方法
    /// </summary>
    void Draw_UpdateStatic_Ro()
    {
      for (int i = 0; i < ANum; i++)
      {
        for (int j = 0; j < ALaserNum; j++)
        {
          fLaserRo[i, j] += ((AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) * 100F);

          // Compared after the same rounding that is used when indexing c3600, so a value such as
          // 3599.6, which rounds to 3600, is reset to 0; every index Draw_ArrowLaser uses stays
          // below 3600.
          if (!(Convert.ToInt32(fLaserRo[i, j]) < 3600))
          {
            fLaserRo[i, j] = 0;
          }
        }
      }
    }

    /// <summary>
    /// 箭窗。
    /// </summary>
    void Draw_ArrowLaser()
    {
      for (int i = 0; i < ANum; i++)
      {
        // Emitter and small lasers are drawn in every phase.
        Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, ptcA[i].Pos, Convert.ToInt32(fTempRo[i]));

        // 上 前端 中心 呆毛
        Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, ptcA[i].Pos, Cfg.ArrowPtcScalePrm, 2);

        // 小光束
        for (int j = 0; j < ALaserNum; j++)
        {
          Game1.Ctt.c.DrawSLaser(Game1.sbBltA, ptcA[i].Pos, -Cir.c3600.ro[Convert.ToInt32(fLaserRo[i, j])],
            cSmallLaser, v2SmallOg, Game1.Ctt.cPrm.recLaser, Game1.Ctt.cPrm.pLaserCenter);
        }

        switch (movStatus)
        {
          case 1:  // 开始蓄力，还有开始续力。
            // Emitters move only in phase 1, by TElps * fAMovSpdPrm per call.
            ptcA[i].Move(AldeRen.MovTimeHlp.TElps * fAMovSpdPrm);
            break;
          case 2:  // 静止状态。
            break;
          case 3: // 销毁。

            // 创建大光束
            // 这里使用一个开始绘制的布尔值，是为了让光束可以流畅的画完。
            if (!(isBeginDrawLaserFA[i]))
            {
              Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].Update(AldeRen.MovTimeHlp.TElps * 1500F);
              if (Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm >=
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].FrmCount - 1)
              {
                // When the animation reaches its last frame the emitter is marked done and
                // rewound; its wide lasers are still drawn in this call and then skipped until
                // phase 3 ends.
                isBeginDrawLaserFA[i] = true;
                Game1.Ctt.c.anime1图所有帧.stctFALaserA_xp[i].CrtFrm = 0;
              }

              for (int j = 0; j < ALaserNum; j++)
              {
                Game1.Ctt.c.DrawBLaserFA(Game1.sbBltA, ptcA[i].Pos, -Cir.c3600.ro[Convert.ToInt32(fLaserRo[i, j])],
                  v2BLaserOg, i);
              }
            }
            break;
        }
      }
    }

    #region 私有创建

    static Vector2 v2BLaserOg = new Vector2(0.7F, 7F);
    static Color cSmallLaser = new Color(255, 255, 0, 150);
    /// <summary>
    /// Small-laser origin: a quarter of the shared laser origin's X, with the same Y.
    /// </summary>
    static Vector2 v2SmallOg = new Vector2(Game1.Ctt.cPrm.pLaserOg.X / 4F, Game1.Ctt.cPrm.pLaserOg.Y);
    static Vector2 v2BigLaserOg = new Vector2(0.4F, 7F);

    #endregion
  }
}
