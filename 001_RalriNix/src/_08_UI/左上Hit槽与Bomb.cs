/*
 * Keeps the hit gauge and the bomb stock during play. The gauge value lives in the shared Cfg.Hit.
 * AddHit and AddHit_Gem raise it up to Cfg.Hit_Max, and Draw draws it as an outlined bar whose
 * filled width follows the value. Draw also turns a full gauge into one bomb while the stock is
 * below its maximum, then empties the gauge and starts the ptc2 burst at menuR's last bomb
 * position. CalScoreHit maps the gauge value to a score multiplier from 1 to 10.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._00_Hlp;
namespace RalriNix._08_UI
{
    public class 左上Hit槽与Bomb
    {
        float HB_x1, HB_y1, HB_x2, HB_y2;
        float B_x1, B_y1, B_x2, B_y2;
        float x1_Origin, y1_Origin, x2_Origin, y2_Origin;
        float x1_Down, y1_Down, x2_Down, y2_Down;
        static Color c空心框 = new Color(255, 255, 0, 255);
        static Color c实心spd0 = Color.LightGray;
        static Color c实心spd1 = new Color(0, 255, 0, 255);
        static Color c实心spd2 = new Color(255, 0, 0, 255);
        Color c实心 = Color.White;
        float scrBoxLength = 0;
        public float GetHit
        {
            get
            {
                return Cfg.Hit;
            }
        }
        public void IncreaseBomb()
        {
            // Adds a bomb only while the stock is below Cfg.BombCount_Max.
            if (bombCount < Cfg.BombCount_Max) bombCount++;
        }
        public void DecreaseBomb()
        {
            if (!(bombCount < 0))
            {
                bombCount--;
            }
        }
        public int GetBombCount
        {
            get { return bombCount; }
        }

        左上Hit槽与Bomb_Ptc ptc = new 左上Hit槽与Bomb_Ptc();
        左上Hit槽与Bomb_Ptc2 ptc2 = new 左上Hit槽与Bomb_Ptc2();
        #region 构造与初始化

        public 左上Hit槽与Bomb()
        {
            HB_x1 = 10 * Res.W; HB_y1 = 10 * Res.H;
            HB_x2 = Res.ScrW - 10 * Res.W; HB_y2 = 20 * Res.H;
            B_x1 = 10 * Res.W; B_y1 = 10 * Res.H;
            B_x2 = 100 * (Game1.BossHPPrm / 480f) * 4.7f * Res.W; B_y2 = 20 * Res.H;
            scrBoxLength = Math.Abs(HB_x2 - HB_x1);
            // A new instance starts with Cfg.BombCount_Begin bombs, while Reset sets the stock to
            // 0.
            bombCount = Cfg.BombCount_Begin;
        }
        public void Init()
        {
            // Coordinates are given in design units and then scaled by Res.W and Res.H. The gauge
            // outline spans 218 to 328 across and 10 to 30 down before scaling.
            x1_Origin = 650; y1_Origin = 15;
            x2_Origin = 750; y2_Origin = y1_Origin + 20;
            x1_Origin *= Res.W; y1_Origin *= Res.H; x2_Origin *= Res.W; y2_Origin *= Res.H;

            x1_Down = 218; y1_Down = 10;
            x2_Down = 328; y2_Down = y1_Down + 20;
            x1_Down *= Res.W; y1_Down *= Res.H; x2_Down *= Res.W; y2_Down *= Res.H;

            ptc.Init();
            ptc2.Init();
        }
        #endregion
        public void Draw()
        {
            // Nothing is drawn or converted unless play is on and the current stage is not G5.
            if (!(Cfg.IsOnPlay == true) || Cfg.IsOnPlay_G5) return;
            if (Cfg.IsShowPlay_MenuR) Draw_左上Hit槽();
            // Negative gauge values are clamped to 0 here before the full-gauge check.
            if (Cfg.Hit <= 0) Cfg.Hit = 0;
            // The gauge-to-bomb conversion runs inside Draw, so it happens only on frames when
            // Draw is called. With the stock already at maximum, Hit stays full.
            if (Cfg.Hit >= Cfg.Hit_Max) if (bombCount < Cfg.BombCount_Max)
                {
                    ptc2.SetBegin();
                    bombCount++;
                    Cfg.Hit = 0;
                }
            // An X of 9999 in menuR.pBombLast means no bomb position is set, so the burst is not
            // drawn.
            if (Game1.UI.menuR.pBombLast.X != 9999) ptc2.Draw(Game1.UI.menuR.pBombLast);

        }
        void Draw_左上Hit槽()
        {
            DrawLine2D.HollowBox(x1_Down, y1_Down, x2_Down, y2_Down, c空心框);
            // The bar is gray while gain is stopped, green at the base rate and red at any other
            // rate.
            if (Cfg.IsHit_IncreaseStop) c实心 = c实心spd0;
            else c实心 = Cfg.Hit_IncreaseSpdPrm == Cfg.Hit_IncreaseSpdPrm_0 ? c实心spd1 : c实心spd2;
            DrawLine2D.Box(x1_Down, y1_Down, 实心框ED_x, 实心框ED_y, c实心);
        }
        /// <summary>
        /// The filled bar's right edge is x1_Down plus Hit scaled by Res.W; for example, Hit 50
        /// fills 50 design units of width.
        /// </summary>
        float 实心框ED_x { get { return x1_Down + Cfg.Hit * Res.W; } }
        /// <summary>
        /// The filled bar stops one pixel above the outline's bottom edge.
        /// </summary>
        float 实心框ED_y { get { return y2_Down - 1; } }
        static float hit_Increase_Gem_PerFrm = 1;
        public void AddHit_Gem()
        {
            // A gem adds 1 per call, capped at Hit_Max.
            Cfg.Hit += hit_Increase_Gem_PerFrm;
            if (Cfg.Hit >= Cfg.Hit_Max) Cfg.Hit = Cfg.Hit_Max;
        }
        public void AddHit()
        {
            // No gauge gain happens while the bomb stock is full.
            if (!(bombCount < Cfg.BombCount_Max)) return;
            if (!Cfg.IsHit_IncreaseStop) Cfg.Hit += Cfg.ItvPlus * Cfg.Hit_IncreaseSpdPrm;
            if (Cfg.Hit >= Cfg.Hit_Max) Cfg.Hit = Cfg.Hit_Max;
            // The two-argument particle overload draws only when the rate equals
            // Hit_IncreaseSpdPrm_1, and it follows the bar's moving end.
            ptc.Draw(实心框ED_x, 实心框ED_y);
        }
        public void CalScoreHit(int _baseScore, ref int _val, ref int _hit)
        {
            // Each band of 10 gives one more multiplier step, and _val is _baseScore times _hit.
            // For example, Hit 25 gives _hit 3, so a base of 100 scores 300. Because Hit is a
            // float, 9.5 falls in the second band. Hit above 89 gives 10, and a negative Hit
            // reaches the final else, which gives 10 and 9999.
            if (0 <= Cfg.Hit & Cfg.Hit <= 9)
            { _hit = 1; _val = _baseScore * _hit; }
            else if (9 < Cfg.Hit & Cfg.Hit <= 19)
            { _hit = 2; _val = _baseScore * _hit; }
            else if (19 < Cfg.Hit & Cfg.Hit <= 29)
            { _hit = 3; _val = _baseScore * _hit; }
            else if (29 < Cfg.Hit & Cfg.Hit <= 39)
            { _hit = 4; _val = _baseScore * _hit; }
            else if (39 < Cfg.Hit & Cfg.Hit <= 49)
            { _hit = 5; _val = _baseScore * _hit; }
            else if (49 < Cfg.Hit & Cfg.Hit <= 59)
            { _hit = 6; _val = _baseScore * _hit; }
            else if (59 < Cfg.Hit & Cfg.Hit <= 69)
            { _hit = 7; _val = _baseScore * _hit; }
            else if (69 < Cfg.Hit & Cfg.Hit <= 79)
            { _hit = 8; _val = _baseScore * _hit; }
            else if (79 < Cfg.Hit & Cfg.Hit <= 89)
            { _hit = 9; _val = _baseScore * _hit; }
            else if (89 < Cfg.Hit)
            { _hit = 10; _val = _baseScore * _hit; }
            else
            { _hit = 10; _val = 9999; }
        }
        int bombCount;
        /// <summary>
        /// It empties both the bomb stock and the shared gauge.
        /// </summary>
        public void Reset()
        {
            bombCount = 0;
            Cfg.Hit = 0;
        }

    }
}
