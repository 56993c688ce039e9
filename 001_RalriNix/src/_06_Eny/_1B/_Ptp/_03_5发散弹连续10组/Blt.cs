/*
 * Fires one volley of four bullets from an enemy and moves them on each Draw call. Each bullet
 * gets a random spawn offset and spin factor once per object. Bullets become due one at a time as
 * an elapsed counter passes multiples of Itv. All four are created aiming at one shared point.
 * Init must run before Draw, which builds each mover the first time its bullet is due.
 */
using RalriNix._04_PtpHlp_Blt;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._03_5发散弹连续10组
{
  public class Blt
  {
    private float spd;
    private float tempX;
    private float tempY;
    private float fTimes;
    private const int BNum = 4;
    private float[] bltRo = new float[4];
    private const float Itv = 0.03f;
    private Vector2[] ranPosAmend;
    private float[] bltRoPrm;
    private const float bltRoPrm_Min = 35f;
    private const float bltRoPrm_Max = 45f;
    private Vector2 edPos;//子彈最終位置，過來也不用變化了。
    public BltMov003_005Way[] listBltMov;
    private bool isPlaySE;

    public Blt()
    {
      ranPosAmend = new Vector2[4];
      bltRoPrm = new float[4];
      for (int i = 0; i < ranPosAmend.Length; i++)
      {
        tempX = RanHlp.Flt(-5f, 5f);
        tempY = RanHlp.Flt(-5f, 5f);
        // Offsets lie in [-5, 5] on each axis before scaling by Res.W; they are rolled in the
        // constructor, so Init keeps the same offsets when the object is reused.
        ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;
        bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
      }
    }

    public void Init(float _spd)
    {
      fTimes = 0;
      spd = _spd;
      // 9999 marks the aim point as not yet taken; Draw fills it in once.
      edPos = new Vector2(9999, 9999);
      listBltMov = new BltMov003_005Way[4];
      for (int i = 0; i < 4; i++) bltRo[i] = 0;
      isPlaySE = false;
    }

    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      // The counter stops while HP is 0, so no further bullets become due, but bullets already due
      // keep drawing.
      if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

      for (int i = 0; i < listBltMov.Length; i++)
      {
        // Due times are 0, 0.03, 0.06 and 0.09; bullet 2 starts once fTimes passes 0.06.
        if (fTimes > i * Itv)
        {
          PlaySE();

          if (listBltMov[i] == null)
          {
            // Only the first bullet created records the player's position, so all four head for
            // the same point.
            if (edPos.X == 9999) edPos = Game1.Braver.PReal;
            listBltMov[i] = new BltMov003_005Way(_enyPos + ranPosAmend[i], edPos, spd, 5);
          }
          bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];

          //子彈繪圖(會進行移動動作)。
          listBltMov[i].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[i]);
        }
        else
        {
          // Later bullets have later due times, so none of them can be due either.
          return;
        }
      }
    }

    private void PlaySE()
    {
      // The flag makes the shot sound play once per Init, on the first frame any bullet is due.
      if (!isPlaySE) { isPlaySE = true; Game1.SE.PlaySE_EnyShot1(); }
    }
  }
}
