/*
 * Controls a pattern of thirty-nine fixed groups, m01 to m39, each paired with an IsStorm flag
 * array, and exposes the pattern's fTimes while keeping the pattern itself private. With the HP
 * flag false, Draw checks whether the last position of m01 has left the bounds. With it true, the
 * first frame turns bullets near the given position into storm positions, after which storm and
 * breakFA effects play until a timer limit. A starting defense field converts bullets near the
 * player too. IsOver, once set, makes each later Draw return immediately.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._06_Eny._4Boss.G1;

using Microsoft.Xna.Framework.Input;
using PathSys;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._0_甩
  {
  public class Blt2L : BltBase, IBlt
    {
    /// <summary>
    /// Read-only pass-through so callers can read fTimes without access to the private pattern.
    /// </summary>
    public float fTimes { get { return blt.fTimes; } }

    private G4.B2.Fight.Blt._0_甩.Blt2L blt;

    public Blt2L()
      {
      blt = new G4.B2.Fight.Blt._0_甩.Blt2L();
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
        // On the first HP-zero frame, hits are collected into storm.StormPos and that same list is
        // given to breakFA; IsLoadPos keeps the scan from repeating.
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
        // Timers grow only below their limits; e.g. a limit of 0.5 with TElps 0.2 gives 0.2, 0.4,
        // 0.6, after which the counter stops and IsOver is set below.
        if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
          isHp0_BltDeadCount += MovTimeHlp.TElps;
        if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
          isHp0_StormDeadCount += MovTimeHlp.TElps;
        }
      else
        {
        Draw_NoHp0_IsLastOutScreen();
        }
      // The defense-field pass runs in both HP states, using Storm_Small around the player's PReal
      // and filling storm.BombPos.
      if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
      if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);
      if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
      if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
      }

    /// <summary>
    ///  Playerの武器で消す
    /// </summary>
    private void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
      {
      // Only m01 and its p array are checked; the other thirty-eight groups and all thirty-nine
      // flag arrays must be non-null whenever m01 is.
      if (blt == null) return; if (blt.m01 == null) return; if (blt.m01.p == null) return;
      Draw_Hp0_StormColl1(blt.m01, _p, _dist, _listP, blt.IsStorm01);
      Draw_Hp0_StormColl1(blt.m02, _p, _dist, _listP, blt.IsStorm02);
      Draw_Hp0_StormColl1(blt.m03, _p, _dist, _listP, blt.IsStorm03);
      Draw_Hp0_StormColl1(blt.m04, _p, _dist, _listP, blt.IsStorm04);
      Draw_Hp0_StormColl1(blt.m05, _p, _dist, _listP, blt.IsStorm05);
      Draw_Hp0_StormColl1(blt.m06, _p, _dist, _listP, blt.IsStorm06);
      Draw_Hp0_StormColl1(blt.m07, _p, _dist, _listP, blt.IsStorm07);
      Draw_Hp0_StormColl1(blt.m08, _p, _dist, _listP, blt.IsStorm08);
      Draw_Hp0_StormColl1(blt.m09, _p, _dist, _listP, blt.IsStorm09);
      Draw_Hp0_StormColl1(blt.m10, _p, _dist, _listP, blt.IsStorm10);
      Draw_Hp0_StormColl1(blt.m11, _p, _dist, _listP, blt.IsStorm11);
      Draw_Hp0_StormColl1(blt.m12, _p, _dist, _listP, blt.IsStorm12);
      Draw_Hp0_StormColl1(blt.m13, _p, _dist, _listP, blt.IsStorm13);
      Draw_Hp0_StormColl1(blt.m14, _p, _dist, _listP, blt.IsStorm14);
      Draw_Hp0_StormColl1(blt.m15, _p, _dist, _listP, blt.IsStorm15);
      Draw_Hp0_StormColl1(blt.m16, _p, _dist, _listP, blt.IsStorm16);
      Draw_Hp0_StormColl1(blt.m17, _p, _dist, _listP, blt.IsStorm17);
      Draw_Hp0_StormColl1(blt.m18, _p, _dist, _listP, blt.IsStorm18);
      Draw_Hp0_StormColl1(blt.m19, _p, _dist, _listP, blt.IsStorm19);
      Draw_Hp0_StormColl1(blt.m20, _p, _dist, _listP, blt.IsStorm20);
      Draw_Hp0_StormColl1(blt.m21, _p, _dist, _listP, blt.IsStorm21);
      Draw_Hp0_StormColl1(blt.m22, _p, _dist, _listP, blt.IsStorm22);
      Draw_Hp0_StormColl1(blt.m23, _p, _dist, _listP, blt.IsStorm23);
      Draw_Hp0_StormColl1(blt.m24, _p, _dist, _listP, blt.IsStorm24);
      Draw_Hp0_StormColl1(blt.m25, _p, _dist, _listP, blt.IsStorm25);
      Draw_Hp0_StormColl1(blt.m26, _p, _dist, _listP, blt.IsStorm26);
      Draw_Hp0_StormColl1(blt.m27, _p, _dist, _listP, blt.IsStorm27);
      Draw_Hp0_StormColl1(blt.m28, _p, _dist, _listP, blt.IsStorm28);
      Draw_Hp0_StormColl1(blt.m29, _p, _dist, _listP, blt.IsStorm29);
      Draw_Hp0_StormColl1(blt.m30, _p, _dist, _listP, blt.IsStorm30);
      Draw_Hp0_StormColl1(blt.m31, _p, _dist, _listP, blt.IsStorm31);
      Draw_Hp0_StormColl1(blt.m32, _p, _dist, _listP, blt.IsStorm32);
      Draw_Hp0_StormColl1(blt.m33, _p, _dist, _listP, blt.IsStorm33);
      Draw_Hp0_StormColl1(blt.m34, _p, _dist, _listP, blt.IsStorm34);
      Draw_Hp0_StormColl1(blt.m35, _p, _dist, _listP, blt.IsStorm35);
      Draw_Hp0_StormColl1(blt.m36, _p, _dist, _listP, blt.IsStorm36);
      Draw_Hp0_StormColl1(blt.m37, _p, _dist, _listP, blt.IsStorm37);
      Draw_Hp0_StormColl1(blt.m38, _p, _dist, _listP, blt.IsStorm38);
      Draw_Hp0_StormColl1(blt.m39, _p, _dist, _listP, blt.IsStorm39);
      }

    /// <summary>
    /// The flag array is indexed with the same i as _m.p and must be at least as long; an X of
    /// 9999f is skipped, and a set flag stops repeat gems.
    /// </summary>
    private void Draw_Hp0_StormColl1(G4.B2.Fight.Blt._0_甩.Model _m, Vector2 _p, float _dist, List<Vector2> _listP, bool[] _isStorm)
      {
      for (int i = 0; i < _m.p.Length; i++) if (_m.p[i].X != 9999f)
          {
          // distX and distY are the absolute per-axis gaps handed to IsInStorm with radius _dist.
          distX = MathHelper.Distance(_m.p[i].X, _p.X); distY = MathHelper.Distance(_m.p[i].Y, _p.Y);
          if (!_isStorm[i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
            _listP.Add(_m.p[i]); _isStorm[i] = true;
            Game1.score.AddGem(1);
            }
          }
      }
    /// <summary>
    /// 弾追放送信用(外部弾の位置チェック）
    /// </summary>
    private void Draw_NoHp0_IsLastOutScreen()
      {
      if (blt == null) return; if (blt.m01 == null) return; if (blt.m01.p == null) return;
      // Only the last position of m01 is checked; e.g. a length of 20 tests p[19].
      V2Temp = blt.m01.p[blt.m01.p.Length - 1];
      if (V2Temp.X == 9999f) return;
      IsLastSend = (V2Temp.X != 9999f);
      // IsOver takes Chk500's result directly rather than only ever being set to true here.
      IsOver = AldeRen.IsOutScr.Chk500(V2Temp);
      }
    }
  }
