/*
 * Fires 26 groups of ten bullets in sequence from the enemy, each group flying toward a point
 * fixed when its first bullet appears. Every group has its own clock t, slot array b, target point
 * p and IsStorm flag array, all reset by Init, which must run before Draw. Group 0's clock starts
 * at once, and each later group's clock starts only after the previous group's last bullet exists,
 * so the groups follow one another. Once HP reaches zero the clocks freeze until the next Init,
 * which stops new bullets while existing ones keep drawing.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;
using AldeRen;

namespace RalriNix._06_Eny._1B._Ptp._05_
{
  public class Blt
  {
    /// <summary>
    /// Set when HP reaches zero and cleared only by Init; while it is set, no clock advances.
    /// </summary>
    private bool isOver;
    private const int count2 = 10;

    /// <summary>
    /// Per-group clocks: tNN decides when the bullets of group NN are created.
    /// </summary>
    private float t00, t01, t02, t03, t04, t05, t06, t07, t08, t09; // 读时
    private float t10, t11, t12, t13, t14, t15, t16, t17, t18, t19;
    private float t20, t21, t22, t23, t24, t25;

    /// <summary>
    /// itvBlt spaces the bullets within a group, and itvGrp delays a group's first bullet after its
    /// clock starts.
    /// </summary>
    private float spd, itvBlt = .009f, itvGrp = .08f;

    public BltMov002_001Way[] b00, b01, b02, b03, b04, b05, b06, b07, b08, b09;
    public BltMov002_001Way[] b10, b11, b12, b13, b14, b15, b16, b17, b18, b19;
    public BltMov002_001Way[] b20, b21, b22, b23, b24, b25;
    
    /// <summary>
    /// Per-slot flags: a true flag makes Draw_Grp neither create nor draw that slot.
    /// </summary>
    public bool[] IsStorm00, IsStorm01, IsStorm02, IsStorm03, IsStorm04, IsStorm05, IsStorm06, IsStorm07, IsStorm08, IsStorm09;
    public bool[] IsStorm10, IsStorm11, IsStorm12, IsStorm13, IsStorm14, IsStorm15, IsStorm16, IsStorm17, IsStorm18, IsStorm19;
    public bool[] IsStorm20, IsStorm21, IsStorm22, IsStorm23, IsStorm24, IsStorm25;

    /// <summary>
    /// Target point of each group; (9999, 9999) means no target has been chosen yet.
    /// </summary>
    private Vector2 p00, p01, p02, p03, p04, p05, p06, p07, p08, p09; // 各自显示方向
    private Vector2 p10, p11, p12, p13, p14, p15, p16, p17, p18, p19;
    private Vector2 p20, p21, p22, p23, p24, p25;

    public Blt() { spd = Spd.B540; } // The intial step size

    public void Init()
    {
      isOver = false;
      // 9999 is the unset marker tested in Draw_Grp, so the target is picked on the group's first
      // spawn.
      t00 = 0; b00 = new BltMov002_001Way[count2]; p00 = new Vector2(9999f); IsStorm00 = new bool[count2];
      t01 = 0; b01 = new BltMov002_001Way[count2]; p01 = new Vector2(9999f); IsStorm01 = new bool[count2];
      t02 = 0; b02 = new BltMov002_001Way[count2]; p02 = new Vector2(9999f); IsStorm02 = new bool[count2];
      t03 = 0; b03 = new BltMov002_001Way[count2]; p03 = new Vector2(9999f); IsStorm03 = new bool[count2];
      t04 = 0; b04 = new BltMov002_001Way[count2]; p04 = new Vector2(9999f); IsStorm04 = new bool[count2];
      t05 = 0; b05 = new BltMov002_001Way[count2]; p05 = new Vector2(9999f); IsStorm05 = new bool[count2];
      t06 = 0; b06 = new BltMov002_001Way[count2]; p06 = new Vector2(9999f); IsStorm06 = new bool[count2];
      t07 = 0; b07 = new BltMov002_001Way[count2]; p07 = new Vector2(9999f); IsStorm07 = new bool[count2];
      t08 = 0; b08 = new BltMov002_001Way[count2]; p08 = new Vector2(9999f); IsStorm08 = new bool[count2];
      t09 = 0; b09 = new BltMov002_001Way[count2]; p09 = new Vector2(9999f); IsStorm09 = new bool[count2];

      t10 = 0; b10 = new BltMov002_001Way[count2]; p10 = new Vector2(9999f); IsStorm10 = new bool[count2];
      t11 = 0; b11 = new BltMov002_001Way[count2]; p11 = new Vector2(9999f); IsStorm11 = new bool[count2];
      t12 = 0; b12 = new BltMov002_001Way[count2]; p12 = new Vector2(9999f); IsStorm12 = new bool[count2];
      t13 = 0; b13 = new BltMov002_001Way[count2]; p13 = new Vector2(9999f); IsStorm13 = new bool[count2];
      t14 = 0; b14 = new BltMov002_001Way[count2]; p14 = new Vector2(9999f); IsStorm14 = new bool[count2];
      t15 = 0; b15 = new BltMov002_001Way[count2]; p15 = new Vector2(9999f); IsStorm15 = new bool[count2];
      t16 = 0; b16 = new BltMov002_001Way[count2]; p16 = new Vector2(9999f); IsStorm16 = new bool[count2];
      t17 = 0; b17 = new BltMov002_001Way[count2]; p17 = new Vector2(9999f); IsStorm17 = new bool[count2];
      t18 = 0; b18 = new BltMov002_001Way[count2]; p18 = new Vector2(9999f); IsStorm18 = new bool[count2];
      t19 = 0; b19 = new BltMov002_001Way[count2]; p19 = new Vector2(9999f); IsStorm19 = new bool[count2];

      t20 = 0; b20 = new BltMov002_001Way[count2]; p20 = new Vector2(9999f); IsStorm20 = new bool[count2];
      t21 = 0; b21 = new BltMov002_001Way[count2]; p21 = new Vector2(9999f); IsStorm21 = new bool[count2];
      t22 = 0; b22 = new BltMov002_001Way[count2]; p22 = new Vector2(9999f); IsStorm22 = new bool[count2];
      t23 = 0; b23 = new BltMov002_001Way[count2]; p23 = new Vector2(9999f); IsStorm23 = new bool[count2];
      t24 = 0; b24 = new BltMov002_001Way[count2]; p24 = new Vector2(9999f); IsStorm24 = new bool[count2];
      t25 = 0; b25 = new BltMov002_001Way[count2]; p25 = new Vector2(9999f); IsStorm25 = new bool[count2];
    }
    public void Draw(Vector2 _enyPos, bool _isHp0)
    {
      // HP reaching zero latches isOver. The timers stop, but the loops below still run, so
      // bullets already in flight keep moving and receive _isHp0.
      if (_isHp0) isOver = true;
      if (!isOver)
      {
        t00 += Cfg.ItvPlus / Res.W;
        // Group 1's clock waits until slot 9 of group 0 is filled. Each following line links a
        // group to the one before it the same way, so group n starts only after group n−1 has
        // fully spawned.
        if (b00[b00.Length - 1] != null) t01 += Cfg.ItvPlus / Res.W;
        if (b01[b01.Length - 1] != null) t02 += Cfg.ItvPlus / Res.W;
        if (b02[b02.Length - 1] != null) t03 += Cfg.ItvPlus / Res.W;
        if (b03[b03.Length - 1] != null) t04 += Cfg.ItvPlus / Res.W;
        if (b04[b04.Length - 1] != null) t05 += Cfg.ItvPlus / Res.W;
        if (b05[b05.Length - 1] != null) t06 += Cfg.ItvPlus / Res.W;
        if (b06[b06.Length - 1] != null) t07 += Cfg.ItvPlus / Res.W;
        if (b07[b07.Length - 1] != null) t08 += Cfg.ItvPlus / Res.W;
        if (b08[b08.Length - 1] != null) t09 += Cfg.ItvPlus / Res.W;
        if (b09[b09.Length - 1] != null) t10 += Cfg.ItvPlus / Res.W;

        if (b10[b10.Length - 1] != null) t11 += Cfg.ItvPlus / Res.W;
        if (b11[b11.Length - 1] != null) t12 += Cfg.ItvPlus / Res.W;
        if (b12[b12.Length - 1] != null) t13 += Cfg.ItvPlus / Res.W;
        if (b13[b13.Length - 1] != null) t14 += Cfg.ItvPlus / Res.W;
        if (b14[b14.Length - 1] != null) t15 += Cfg.ItvPlus / Res.W;
        if (b15[b15.Length - 1] != null) t16 += Cfg.ItvPlus / Res.W;
        if (b16[b16.Length - 1] != null) t17 += Cfg.ItvPlus / Res.W;
        if (b17[b17.Length - 1] != null) t18 += Cfg.ItvPlus / Res.W;
        if (b18[b18.Length - 1] != null) t19 += Cfg.ItvPlus / Res.W;
        if (b19[b19.Length - 1] != null) t20 += Cfg.ItvPlus / Res.W;

        if (b20[b20.Length - 1] != null) t21 += Cfg.ItvPlus / Res.W;
        if (b21[b21.Length - 1] != null) t22 += Cfg.ItvPlus / Res.W;
        if (b22[b22.Length - 1] != null) t23 += Cfg.ItvPlus / Res.W;
        if (b23[b23.Length - 1] != null) t24 += Cfg.ItvPlus / Res.W;
        if (b24[b24.Length - 1] != null) t25 += Cfg.ItvPlus / Res.W;
      }

      // Group 0 has no itvGrp delay: bullet c spawns once t00 > c × 0.009, so all ten bullets have
      // appeared once t00 > 0.081.
      for (int c = 0; c < b00.Length; c++) if (t00 > c * itvBlt) Draw_Grp(ref b00, ref p00, _enyPos, c, _isHp0, IsStorm00);
      // Later groups add itvGrp. In group 1, bullet 0 needs t01 > 0.08 and bullet 9 needs t01 >
      // 0.161, both counted from when group 0 finished spawning.
      for (int c = 0; c < b01.Length; c++) if (t01 > c * itvBlt + itvGrp) Draw_Grp(ref b01, ref p01, _enyPos, c, _isHp0, IsStorm01);
      for (int c = 0; c < b02.Length; c++) if (t02 > c * itvBlt + itvGrp) Draw_Grp(ref b02, ref p02, _enyPos, c, _isHp0, IsStorm02);
      for (int c = 0; c < b03.Length; c++) if (t03 > c * itvBlt + itvGrp) Draw_Grp(ref b03, ref p03, _enyPos, c, _isHp0, IsStorm03);
      for (int c = 0; c < b04.Length; c++) if (t04 > c * itvBlt + itvGrp) Draw_Grp(ref b04, ref p04, _enyPos, c, _isHp0, IsStorm04);
      for (int c = 0; c < b05.Length; c++) if (t05 > c * itvBlt + itvGrp) Draw_Grp(ref b05, ref p05, _enyPos, c, _isHp0, IsStorm05);
      for (int c = 0; c < b06.Length; c++) if (t06 > c * itvBlt + itvGrp) Draw_Grp(ref b06, ref p06, _enyPos, c, _isHp0, IsStorm06);
      for (int c = 0; c < b07.Length; c++) if (t07 > c * itvBlt + itvGrp) Draw_Grp(ref b07, ref p07, _enyPos, c, _isHp0, IsStorm07);
      for (int c = 0; c < b08.Length; c++) if (t08 > c * itvBlt + itvGrp) Draw_Grp(ref b08, ref p08, _enyPos, c, _isHp0, IsStorm08);
      for (int c = 0; c < b09.Length; c++) if (t09 > c * itvBlt + itvGrp) Draw_Grp(ref b09, ref p09, _enyPos, c, _isHp0, IsStorm09);

      for (int c = 0; c < b10.Length; c++) if (t10 > c * itvBlt + itvGrp) Draw_Grp(ref b10, ref p10, _enyPos, c, _isHp0, IsStorm10);
      for (int c = 0; c < b11.Length; c++) if (t11 > c * itvBlt + itvGrp) Draw_Grp(ref b11, ref p11, _enyPos, c, _isHp0, IsStorm11);
      for (int c = 0; c < b12.Length; c++) if (t12 > c * itvBlt + itvGrp) Draw_Grp(ref b12, ref p12, _enyPos, c, _isHp0, IsStorm12);
      for (int c = 0; c < b13.Length; c++) if (t13 > c * itvBlt + itvGrp) Draw_Grp(ref b13, ref p13, _enyPos, c, _isHp0, IsStorm13);
      for (int c = 0; c < b14.Length; c++) if (t14 > c * itvBlt + itvGrp) Draw_Grp(ref b14, ref p14, _enyPos, c, _isHp0, IsStorm14);
      for (int c = 0; c < b15.Length; c++) if (t15 > c * itvBlt + itvGrp) Draw_Grp(ref b15, ref p15, _enyPos, c, _isHp0, IsStorm15);
      for (int c = 0; c < b16.Length; c++) if (t16 > c * itvBlt + itvGrp) Draw_Grp(ref b16, ref p16, _enyPos, c, _isHp0, IsStorm16);
      for (int c = 0; c < b17.Length; c++) if (t17 > c * itvBlt + itvGrp) Draw_Grp(ref b17, ref p17, _enyPos, c, _isHp0, IsStorm17);
      for (int c = 0; c < b18.Length; c++) if (t18 > c * itvBlt + itvGrp) Draw_Grp(ref b18, ref p18, _enyPos, c, _isHp0, IsStorm18);
      for (int c = 0; c < b19.Length; c++) if (t19 > c * itvBlt + itvGrp) Draw_Grp(ref b19, ref p19, _enyPos, c, _isHp0, IsStorm19);

      for (int c = 0; c < b20.Length; c++) if (t20 > c * itvBlt + itvGrp) Draw_Grp(ref b20, ref p20, _enyPos, c, _isHp0, IsStorm20);
      for (int c = 0; c < b21.Length; c++) if (t21 > c * itvBlt + itvGrp) Draw_Grp(ref b21, ref p21, _enyPos, c, _isHp0, IsStorm21);
      for (int c = 0; c < b22.Length; c++) if (t22 > c * itvBlt + itvGrp) Draw_Grp(ref b22, ref p22, _enyPos, c, _isHp0, IsStorm22);
      for (int c = 0; c < b23.Length; c++) if (t23 > c * itvBlt + itvGrp) Draw_Grp(ref b23, ref p23, _enyPos, c, _isHp0, IsStorm23);
      for (int c = 0; c < b24.Length; c++) if (t24 > c * itvBlt + itvGrp) Draw_Grp(ref b24, ref p24, _enyPos, c, _isHp0, IsStorm24);
      for (int c = 0; c < b25.Length; c++) if (t25 > c * itvBlt + itvGrp) Draw_Grp(ref b25, ref p25, _enyPos, c, _isHp0, IsStorm25);
    }
    /// <summary>
    /// _p is passed by ref so the target chosen for slot 0 is written back to the group's field and
    /// reused by the group's other nine slots.
    /// </summary>
    private void Draw_Grp(ref BltMov002_001Way[] _blt, ref Vector2 _p, Vector2 _enyPos, int _count, bool _isHp0, bool[] _IsStorm)
    {
      // A slot whose storm flag is set is skipped entirely, even while it is still null, so it is
      // never created.
      if (_IsStorm[_count]) return;

      if (_blt[_count] == null)
      {
        // Only the first slot picks the target: 100 units along +Y from the enemy's position at
        // that moment. For example, an enemy at (400, 200) gives (400, 300). Later slots start
        // from the enemy's current position toward that same fixed point, so an enemy that moves
        // changes the direction of the line.
        if (_count == 0)
        { // _p 不作 0，显示有图形差异更美。
          if (_p.X == 9999) { _p.X = _enyPos.X; _p.Y = _enyPos.Y + 100; }
        }
        // A new bullet is only created on this call; it is first drawn on the next call.
        _blt[_count] = new BltMov002_001Way(_enyPos, _p, spd);
      }
      else _blt[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
    }
  }
}
