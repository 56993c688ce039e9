/*
 * Fires a turning fan of bullets in two rows of four, where each row launches after the previous
 * row's timer passes itv. The base angle drifts every frame, and each row fixes its start angle
 * when it launches, so later rows leave at a turned angle. Each bullet takes adjacent whole-degree
 * directions from a 360-entry circle table, plus a random spawn offset and speed. Bullets are
 * drawn and tested against the player until swept into a storm.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._09_Bc多叉弹幕
{
  public class Blt32_A
  {
    #region Args
    private static int BGC = 2;
    private static int BC = 4;//每一組的發射粒子數。
    private static int spd = 100;
    private static int itv = 40;

    private int intAngle, temp;
    private float fAngle;
    private const float fAnglePrm = 80;

    public bool IsArrayDone;
    public Vector2[,] Pos = new Vector2[BGC, BC];
    public bool[,] IsStorm = new bool[BGC, BC]; 
    private int[] sttAngle = new int[BGC];
    private float[] fTimes = new float[BGC];
    private Vector2[,] ranPos = new Vector2[BGC, BC];
    private float[,] ranSpd = new float[BGC, BC];
    #endregion

    #region ctor
    /// <summary>
    /// 特別變數(BulletArray,移動子彈數)
    /// </summary>
    /// <param name="_angle">出場的角度</param>
    public Blt32_A(int _angle)
    {
      Init(_angle);
    }
    #endregion

    #region Init
    public void Init(int _angle)
    {
      IsStorm = new bool[BGC, BC];
      IsArrayDone = false;
      fAngle = 0;
      intAngle = _angle;
      for (int i = 0; i < BGC; i++)
      {
        // Row timers start at 10, so a row must gain 30 more before the next row launches.
        fTimes[i] = 10;
        // 9999 marks a row's start angle as not yet fixed; positions use the same marker for
        // bullets not yet spawned.
        sttAngle[i] = 9999;
        for (int j = 0; j < BC; j++)
        {
          Pos[i, j].X = 9999;
          ranPos[i, j].X = RanHlp.Flt(-8, 8);
          ranPos[i, j].Y = RanHlp.Flt(-8, 8);
          // The per-bullet step lies between 5 and 5.25.
          ranSpd[i, j] = RanHlp.Flt(1, 1.05f) * 5;
        }
      }
    }
    #endregion

    #region Update
    /// <summary>
    /// 繪製子彈
    /// </summary>
    /// <param name="_p">發射位置</param>
    /// <param name="_isHp0">HP是否為0</param>
    public void Draw(Vector2 _p, bool _isHp0)
    {
      fAngle += ((Cfg.ItvPlus / Res.W) * fAnglePrm);

      // Row 0's timer uses MovTimeHlp.TElps and keeps running while HP is 0; later rows advance
      // only while _isHp0 is false.
      fTimes[0] += MovTimeHlp.TElps * spd;

      // A row's timer starts only once the previous row's passes itv, which chains the launches.
      for (int i = 1; i < BGC; i++)
        if (fTimes[i - 1] > itv)
          if (!_isHp0) fTimes[i] += ((Cfg.ItvPlus / Res.W) * spd);

      DrawBullet(_p);
    }
    #endregion

    #region Update 子弹
    private void DrawBullet(Vector2 _p)
    {
      //第一排
      if (sttAngle[0] == 9999) sttAngle[0] = intAngle + (int)fAngle;
      for (int j = 0; j < BC; j++)
      {
        // Bullet j heads sttAngle + j degrees, wrapped by one 360 subtraction; for example, a
        // start of 358 with j = 3 gives 361, so index 1.
        if (sttAngle[0] + j < 360) temp = sttAngle[0] + j; else temp = sttAngle[0] + j - 360;

        // The first call places the bullet at the firing point plus its offset; later calls add a
        // fixed step per call that is not scaled by Cfg.ItvPlus.
        if (Pos[0, j].X == 9999) Pos[0, j] = _p + ranPos[0, j];
        else Pos[0, j] += Cir.c0360.cir[temp] * ranSpd[0, j];

        // Swept bullets still move, but they are not drawn or collided.
        if (!IsStorm[0, j]) DrawBullets(0, j);
      }

      //第2排開始
      for (int i = 1; i < BGC; i++)
        if (fTimes[i - 1] > itv)
        {
          // IsArrayDone turns true once the last row has launched.
          if (i == BGC - 1) IsArrayDone = true;

          if (sttAngle[i] == 9999) sttAngle[i] = intAngle + (int)fAngle;
          for (int j = 0; j < BC; j++)
          {
            // Integer division wraps any multiple of 360: 725 / 360 = 2, so the index is 725 - 720
            // = 5.
            if ((sttAngle[i] + j) / 360 == 0) temp = sttAngle[i] + j;
            else temp = sttAngle[i] + j - ((sttAngle[i] + j) / 360) * 360;

            if (Pos[i, j].X == 9999) Pos[i, j] = _p + ranPos[i, j];
            else Pos[i, j] += Cir.c0360.cir[temp] * ranSpd[i, j];
             
            if (!IsStorm[i, j]) DrawBullets(i, j);
          }
        }
    }
    private void DrawBullets(int _BGC, int _BC)
    {
      Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, Pos[_BGC, _BC]);
      // Each drawn bullet is also checked against the player.
      Game1.coll._04x04_ForBraver(Pos[_BGC, _BC]);
    }
    #endregion
  }
}
