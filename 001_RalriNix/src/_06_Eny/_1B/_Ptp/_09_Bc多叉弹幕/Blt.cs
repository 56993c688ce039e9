/*
 * Builds four arms of the pattern, each a Blt32_B started at 45, 135, 225 or 315 degrees, and
 * draws them all from the same firing point on each call.
 */
using RalriNix._04_PtpHlp_Blt;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._09_Bc多叉弹幕
{
  public class Blt
  {
    private const int count = 4;
    private int[] grp1 = new int[count];
    private int[] grp2 = new int[count];
    public Blt32_B[] blt2 = new Blt32_B[count];

    public Blt() { }

    #region Init
    public void Init()
    {
      //0--360角度 (以第1個Grp為主)
      grp1[0] = 0; grp1[1] = 90; grp1[2] = 180; grp1[3] = 270;
      // Each arm is the quarter-turn base plus 45; for example, grp1[2] = 180 gives 225.
      grp2[0] = grp1[0] + 45; grp2[1] = grp1[1] + 45; grp2[2] = grp1[2] + 45; grp2[3] = grp1[3] + 45;

      for (int i = 0; i < count; i++)
      {
        blt2[i] = new Blt32_B(grp2[i]);
        blt2[i].Init(grp2[i]);
      }
    }
    #endregion

    #region Draw
    /// <summary>
    /// The arms are created in Init, so Draw must follow it.
    /// </summary>
    public void Draw(Vector2 _p, bool _isHp0)
    {
      for (int i = 0; i < count; i++)
      {
        blt2[i].Draw(_p, _isHp0);
      }
    }
    #endregion Draw
  }
}
