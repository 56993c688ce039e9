/*
 * Runs a speed-configured bullet pattern one frame per Draw call. With the HP flag false, only the
 * pattern's very last element is tested against the bounds. With it true, nearby bullets become
 * storm positions on the first frame, then storm and breakFA effects play while two timers grow by
 * MovTimeHlp.TElps. A timer at its limit, or that element out of bounds, sets IsOver and stops all
 * later work.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._4Boss.G1;

using Microsoft.Xna.Framework.Input;
using PathSys;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_扭曲自机狙
  {
  // 分家
  public class Blt : BltBase, IBlt
    {
    /// <summary>
    /// Pattern driven by this controller; its list holds groups whose m arrays are scanned element
    /// by element for position and IsStorm below.
    /// </summary>
    public G4.B2.Fight.Blt._0_扭曲自机狙.Blt blt;
    int tmpX;

    public Blt(float _bSpd)
      {
      blt = new G4.B2.Fight.Blt._0_扭曲自机狙.Blt(_bSpd);
      }

    public void Init()
      {
      BaseInit();
      blt.Init();
      }

    public void Draw(Vector2 _p, bool _isHp0)
      {
      if (IsOver)
        return;           //!重要(マップ外送り完了→非表示処置　経過時間を送信しない)
      if (_isHp0)
        {
        // Conversion runs on the first HP-zero frame only: hits go into storm.StormPos, that list
        // is handed to breakFA, and IsLoadPos stops the scan from repeating.
        if (!storm.IsLoadPos)
          {
          Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
          breakFA.ListPos = storm.StormPos;
          storm.IsLoadPos = true;
          }
        else
          {
          if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
            {
            storm.Draw();
            breakFA.Draw();
            }
          }
        // Each timer grows only while below its limit; e.g. with a limit of 1.0 and TElps of 0.3
        // it reads 0.3, 0.6, 0.9, 1.2 and then stays.
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
          isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
          isHp0_StormDeadCount += MovTimeHlp.TElps;
        }
      else
        {
        Draw_NoHp0_IsLastOutScreen();
        }
      // In both HP states a starting defense field converts bullets within Storm_Small of the
      // player's PReal into storm.BombPos.
      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
      }

    // 分家
    public void Draw(Vector2 _p, bool _isHp0, int _ro)
      {
      // Same sequence as the two-argument Draw; only the final pattern draw differs, receiving _ro
      // unchanged.
      if (IsOver)
        return;           //!重要(マップ外送り完了→非表示処置　経過時間を送信しない)
      if (_isHp0)
        {
        if (!storm.IsLoadPos)
          {
          Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
          breakFA.ListPos = storm.StormPos;
          storm.IsLoadPos = true;
          }
        else
          {
          if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
            {
            storm.Draw();
            breakFA.Draw();
            }
          }
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
          isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
          isHp0_StormDeadCount += MovTimeHlp.TElps;
        }
      else
        {
        Draw_NoHp0_IsLastOutScreen();
        }
      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0, _ro);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
      }

    /// <summary>
    ///  Playerの武器で消す
    /// </summary>
    private void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
      {
      if (blt == null) return; if (blt.list == null) return;
      // Every element of every group is visited; an X of 9999f is skipped, and setting IsStorm on
      // a hit means each element adds one gem and one position at most.
      for (int i2 = 0; i2 < blt.list.Length; i2++) for (int i = 0; i < blt.list[i2].m.Length; i++) if (blt.list[i2].m[i].p.X != 9999f)
              {
              distX = MathHelper.Distance(blt.list[i2].m[i].p.X, _p.X); distY = MathHelper.Distance(blt.list[i2].m[i].p.Y, _p.Y);
              if (!blt.list[i2].m[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                {
                _listP.Add(blt.list[i2].m[i].p); blt.list[i2].m[i].IsStorm = true;
                Game1.score.AddGem(1);
                }
              }
      }
    /// <summary>
    /// 弾追放送信用(外部弾の位置チェック）
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
      {
      if (blt == null) return; if (blt.list == null) return;
      // Only the final element of the final group is tested; with three groups of five elements
      // that is list[2].m[4].
      tmpX = blt.list.Length - 1;
      V2Temp = blt.list[tmpX].m[blt.list[tmpX].m.Length - 1].p;
      if (V2Temp.X == 9999f) return;
      IsLastSend = (V2Temp.X != 9999f);
      // IsOver is assigned Chk500's result directly rather than only ever being set to true.
      IsOver = AldeRen.IsOutScr.Chk500(V2Temp);
      }
    }
  }
