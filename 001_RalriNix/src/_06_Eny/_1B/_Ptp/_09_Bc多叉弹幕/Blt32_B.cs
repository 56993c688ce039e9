/*
 * Fires a turning fan of ten rows with five bullets each. The rows are chained, so each row
 * launches once the previous row's timer passes itv. The base angle turns every frame, and each
 * row fixes its start angle at launch, so rows leave at different angles. Movement uses a random
 * speed scaled by Cfg.ItvPlus, and a bullet swept into a storm stops moving and is no longer
 * drawn. IsArrayDone reports when all ten rows have launched.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._09_Bc多叉弹幕
{
  public class Blt32_B
  {
    #region Args
    private static int BGC = 10;
    private static int BC = 5;
    private static int spd = 300;
    private static int itv = 40;

    private int intAngle, temp;
    private float fAngle;
    private const float fAnglePrm = 80;

    public bool IsArrayDone;
    public Vector2[,] Pos = new Vector2[BGC, BC];
    public bool[,] IsStorm = new bool[BGC, BC];
    private int[] sttAngle = new int[BGC];
    private float[] fMovPrm = new float[BGC];
    private Vector2[,] ranPos = new Vector2[BGC, BC];
    private float[,] ranSpd = new float[BGC, BC];
    #endregion

    #region ctor
    /// <summary>
    /// 特別變數(BulletArray,移動子彈數)
    /// </summary>
    /// <param name="_angle">出場的角度</param>
    public Blt32_B(int _angle)
    {
      Init(_angle);
    }
    #endregion

    #region Init
    public void Init(int _angle)
    {
      IsArrayDone = false;
      fAngle = 0;
      intAngle = _angle;
      for (int i = 0; i < BGC; i++)
      {
        // Timers start at 10, so the previous row must gain 30 before the next one starts.
        fMovPrm[i] = 10;
        sttAngle[i] = 9999;
        for (int j = 0; j < BC; j++)
        {
          Pos[i, j].X = 9999;
          // Spawn offsets lie in [-11, 11] on each axis, and speeds fall between 200 and 220.
          ranPos[i, j].X = RanHlp.Flt(-11, 11);
          ranPos[i, j].Y = RanHlp.Flt(-11, 11);
          ranSpd[i, j] = RanHlp.Flt(2f, 2.2f) * 100f;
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

      // Row 0's timer runs regardless of HP; later rows need _isHp0 to be false and the previous
      // row's timer past itv.
      fMovPrm[0] += ((Cfg.ItvPlus / Res.W) * spd);

      for (int i = 1; i < BGC; i++)
        if (fMovPrm[i - 1] > itv)
          if (!_isHp0) fMovPrm[i] += ((Cfg.ItvPlus / Res.W) * spd);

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
        // Bullet j heads sttAngle + j degrees, and one 360 subtraction wraps it; for example, 357
        // + 4 = 361 gives 1.
        if (sttAngle[0] + j < 360) temp = sttAngle[0] + j; else temp = sttAngle[0] + j - 360;

        // Each step is the table direction × ranSpd × Cfg.ItvPlus; a swept bullet keeps its last
        // position.
        if (Pos[0, j].X == 9999) Pos[0, j] = _p + ranPos[0, j];
        else if (!IsStorm[0, j]) Pos[0, j] += Cir.c0360.cir[temp] * ranSpd[0, j] * Cfg.ItvPlus;

        if (!IsStorm[0, j]) DrawBullets(0, j);
      }

      //第2排開始
      for (int i = 1; i < BGC; i++)
        if (fMovPrm[i - 1] > itv)
        {
          // This is set when row 9 launches and stays true until Init.
          if (i == BGC - 1) IsArrayDone = true;

          if (sttAngle[i] == 9999) sttAngle[i] = intAngle + (int)fAngle;
          for (int j = 0; j < BC; j++)
          {
            // Integer division handles any overshoot: 725 / 360 = 2, so the index is 725 - 720 =
            // 5.
            if ((sttAngle[i] + j) / 360 == 0) temp = sttAngle[i] + j; else temp = sttAngle[i] + j - ((sttAngle[i] + j) / 360) * 360;

            if (Pos[i, j].X == 9999) Pos[i, j] = _p + ranPos[i, j];
            else if (!IsStorm[i, j]) Pos[i, j] += Cir.c0360.cir[temp] * ranSpd[i, j] * Cfg.ItvPlus;

            if (!IsStorm[i, j]) DrawBullets(i, j);
          }
        }
    }
    private void DrawBullets(int _BGC, int _BC)
    {
      // This method only draws the sprite; this class makes no player-collision call.
      Game1.Ctt.Blt1.Draw_Sub1(Game1.sbBltA, Pos[_BGC, _BC]);
    }
    #endregion
  }
}
