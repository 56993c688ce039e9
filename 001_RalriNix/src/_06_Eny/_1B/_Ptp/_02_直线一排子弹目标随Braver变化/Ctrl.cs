/*
 * Fires four bullets one after another from points scattered around the enemy, each aimed at where
 * Braver is when that bullet is created, and spins them as they fly. Init must run before Draw,
 * because Draw indexes listBltMov. While HP is above zero, Draw times new bullets and ends the
 * pattern once the last bullet leaves the screen. Once HP is zero, Draw runs one storm collision
 * pass at the enemy, then draws the storm and breakFA effects while two dead counters climb to
 * their limits and set IsOver.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;
using AldeRen;

namespace RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化// 18:57 2020/1/18
{
  public class Ctrl : BltBase, IBlt // 气弹-直线一排子弹目标随Braver随机摆动-难
  {
    private float tempX, tempY;
    private float fTimes; // 读秒

    private const int    BNum = 4;
    private const float  Itv  = 0.5f; // 读秒间隔

    private       Vector2[] ranPosAmend; // 多线上随机修改下线位置
    private       float  [] bltRoPrm;    // 每个球旋转系数
    private const float   bltRoPrm_Min = 35;
    private const float   bltRoPrm_Max = 45;

    private float[] bltRo = new float[BNum];
    private float bSpd = Spd.B190;

  /// <summary>（拥有的）全部球的在非屏幕时的运动状态，有值null 的BltMov002_001Way</summary>
    public BltMov002_001Way[] listBltMov;

    public Ctrl()
    {
      // Offsets and spin factors are rolled once per instance, and Init does not reroll them, so a
      // restarted pattern reuses the same scatter and spin rates. Each offset component starts in
      // [-5, 5] before it is scaled by Res.V2.
      ranPosAmend = new Vector2[BNum];
      bltRoPrm    = new float[BNum];

      for (int c = 0; c < ranPosAmend.Length; c++) // c < 4, always 4
      {
        tempX = RanHlp.Flt(-5, 5);
        tempY = RanHlp.Flt(-5, 5);
        ranPosAmend[c] = new Vector2(tempX, tempY) * Res.V2;

        bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
      }
    }
    /// <summary>
    /// Same setup as the default constructor, except that the given speed replaces Spd.B190.
    /// </summary>
    public Ctrl(float _bspd)
    {
      bSpd = _bspd;

      ranPosAmend = new Vector2[BNum];
      bltRoPrm    = new float[BNum];

      for (int c = 0; c < ranPosAmend.Length; c++) // c < 4, always 4
      {
        tempX = RanHlp.Flt(-5, 5);
        tempY = RanHlp.Flt(-5, 5);
        ranPosAmend[c] = new Vector2(tempX, tempY) * Res.V2;

        bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
      }
    }

    public void Init()
    {
      BaseInit();

      fTimes = 0;
      // All four slots start null; a slot gets a bullet only when its time comes in Draw_Blt, so
      // null marks a bullet that has not spawned yet.
      listBltMov = new BltMov002_001Way[BNum];
      for (int c = 0; c < BNum; c++) bltRo[c] = 0;
    }
    public void Draw(Vector2 _enyPos, bool _isHp0) //0330 V
    {
      if (IsOver) return;

      if (_isHp0)   // 【必不是小兵球】
      {
        // IsLoadPos makes the enemy-centred collision pass run only on the first zero-HP frame.
        // The positions it collects feed breakFA, and later frames only draw the effects.
        if (!storm.IsLoadPos)   // 因本[特效玩家+小兵]子弹的碰撞，特殊调用`Draw_Hp0_StormColl`在主体最后。
        {
          Draw_Hp0_StormColl( _enyPos, Game1.Storm_Small, storm.StormPos );
          breakFA.ListPos     = storm.StormPos; // Init 里-有空判断可不用另外判断"null,first"
          storm.IsLoadPos     = true;
        }
        else   // Storm_Small 与 Braver为参考系相同，所以 _enyPos 为 Storm_Small 的中心。
        {
          if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
          {
            storm   .Draw();
            breakFA.Draw();
          }
        }
        if (isHp0_BltDeadCount   < IsHp0_BltDeadCount_Lmt) // isHp0_BltDeadCount 内置读时进位
          isHp0_BltDeadCount   += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) // isHp0_StormDeadCount 内置读时进位
          isHp0_StormDeadCount += MovTimeHlp.TElps;
      }
      else
      {
        Draw_NoHp0_IsLastOutScreen(); // BltMov_01Line03类 是自动调用的，所以要每帧调用`NoHp0IsOutScr`
      }

      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
        Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

      if (isHp0_BltDeadCount   < IsHp0_BltDeadCount_Lmt) Draw_Blt(_enyPos, _isHp0);
      // Either counter reaching its limit ends the whole pattern, storm effect included.
      if (isHp0_BltDeadCount   >= IsHp0_BltDeadCount_Lmt)   IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
    }

    private void Draw_Blt(Vector2 _enyPos, bool _isHp0)
    {
      // The clock freezes once HP is zero, so no new bullet spawns after that, while bullets
      // already fired keep moving.
      if (!_isHp0)
        fTimes += Cfg.ItvPlus / Res.W; // 读秒，应限于每次多写一次进位，所以Draw() 里-写。

      for (int c = 0; c < listBltMov.Length; c++)                 // 按时间每个球运动状态
        if (fTimes > c * Itv)
        {
          if (listBltMov[c] == null)
            listBltMov[c] = new BltMov002_001Way(_enyPos + ranPosAmend[c], Game1.Braver.PReal, bSpd);

          bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(
              Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[c];
          listBltMov[c].Draw(Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[c]);
        }
    }
    private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP) 
    { // 不分_isHp0, Init 里调用一次_listP.First 的 Visible 即可
      if (listBltMov == null) return;

      for (int c = 0; c < listBltMov.Length; c++)
        if (listBltMov[c] != null)
        {
          // An X of 9999 marks a position that is not live, so such bullets are skipped.
          if (listBltMov[c].RealPos.X != 9999f)
          {
            distX = MathHelper.Distance(listBltMov[c].RealPos.X, _pos.X);
            distY = MathHelper.Distance(listBltMov[c].RealPos.Y, _pos.Y);
            // IsStorm makes each bullet count once: it adds one position and one gem, then is
            // skipped on later passes.
            if (!listBltMov[c].IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
            { // 满足条件则开始并持续粉碎子弹
              _listP.Add(listBltMov[c].RealPos);
              listBltMov[c].IsStorm = true;

              Game1.score.AddGem(1);
            }
          }
        }
    }
    private void Draw_NoHp0_IsLastOutScreen()
    {
      // Only the last of the four bullets decides the end. Until it has spawned and crossed the
      // Chk200 bound, the pattern keeps running.
      if (listBltMov[listBltMov.Length-1] != null)
      {
        V2Temp = listBltMov[listBltMov.Length-1].RealPos;
        if (V2Temp.X != 9999f)
          if (IsOutScr.Chk200(V2Temp)) IsOver = true; // 在list里后面的那个球越出边界
      }
    }
  }
}
