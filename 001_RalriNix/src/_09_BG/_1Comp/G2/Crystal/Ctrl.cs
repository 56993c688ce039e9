/*
 * Ctrl draws the crystal background. It owns one Crystal and two sprite batches, and each frame it
 * hands Crystal.Draw a normal batch and an additive, back-to-front batch. Ctrl also passes on the
 * guide path's real position and arrival flag. Two particle helpers sit alongside it.
 * Crystal_Ptc_Center draws a fixed column of FACtrl4 effects around a point, and Crystal_Ptc_Round
 * moves 360 particles around a circle at per-particle speeds.
 */
using System;
using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._043_FA.Ptc._4;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._09_BG._1Comp.G2.Crystal.Path;

namespace RalriNix._09_BG._1Comp.G2.Crystal
{
    /// <summary>
    /// A vertical column of 16 FACtrl4 effects through a given point: one at the point, seven above
    /// (u1–u7) and eight below (d1–d8), so it reaches one step further down than up.
    /// </summary>
    public class Crystal_Ptc_Center
    {
        FACtrl4 center;

        FACtrl4 u1;
        Vector2 u1_Pos;
        FACtrl4 u2;
        Vector2 u2_Pos;
        FACtrl4 u3;
        Vector2 u3_Pos;
        FACtrl4 u4;
        Vector2 u4_Pos;
        FACtrl4 u5;
        Vector2 u5_Pos;
        FACtrl4 u6;
        Vector2 u6_Pos;
        FACtrl4 u7;
        Vector2 u7_Pos;

        FACtrl4 d1;
        Vector2 d1_Pos;
        FACtrl4 d2;
        Vector2 d2_Pos;
        FACtrl4 d3;
        Vector2 d3_Pos;
        FACtrl4 d4;
        Vector2 d4_Pos;
        FACtrl4 d5;
        Vector2 d5_Pos;
        FACtrl4 d6;
        Vector2 d6_Pos;
        FACtrl4 d7;
        Vector2 d7_Pos;
        FACtrl4 d8;
        Vector2 d8_Pos;

        public Crystal_Ptc_Center()
        {
            center = new FACtrl4();

            u1 = new FACtrl4();
            // Offsets grow in steps of 10 * Res.H; with Res.H = 1.5, u1 sits 15 pixels above the
            // point and u7 sits 105 above it.
            u1_Pos = new Vector2(0, -10 * Res.H);
            u2 = new FACtrl4();
            u2_Pos = new Vector2(0, -20 * Res.H);
            u3 = new FACtrl4();
            u3_Pos = new Vector2(0, -30 * Res.H);
            u4 = new FACtrl4();
            u4_Pos = new Vector2(0, -40 * Res.H);
            u5 = new FACtrl4();
            u5_Pos = new Vector2(0, -50 * Res.H);
            u6 = new FACtrl4();
            u6_Pos = new Vector2(0, -60 * Res.H);
            u7 = new FACtrl4();
            u7_Pos = new Vector2(0, -70 * Res.H);

            d1 = new FACtrl4();
            d1_Pos = new Vector2(0, 10 * Res.H);
            d2 = new FACtrl4();
            d2_Pos = new Vector2(0, 20 * Res.H);
            d3 = new FACtrl4();
            d3_Pos = new Vector2(0, 30 * Res.H);
            d4 = new FACtrl4();
            d4_Pos = new Vector2(0, 40 * Res.H);
            d5 = new FACtrl4();
            d5_Pos = new Vector2(0, 50 * Res.H);
            d6 = new FACtrl4();
            d6_Pos = new Vector2(0, 60 * Res.H);
            d7 = new FACtrl4();
            d7_Pos = new Vector2(0, 70 * Res.H);
            d8 = new FACtrl4();
            d8_Pos = new Vector2(0, 80 * Res.H);

        }

        public void Init()
        {
            center.Init();

            u1.Init();
            u2.Init();
            u3.Init();
            u4.Init();
            u5.Init();
            u6.Init();
            u7.Init();

            d1.Init();
            d2.Init();
            d3.Init();
            d4.Init();
            d5.Init();
            d6.Init();
            d7.Init();
            d8.Init();

        }

        public void Draw(SpriteBatch _sb, Vector2 _p)
        {
            // Each effect is drawn at the given point plus its fixed offset, so moving _p moves
            // the whole column; the offsets never change after construction.
            center.Draw(_p,_sb,true);

            u1.Draw(_p + u1_Pos, _sb,true);
            u2.Draw(_p + u2_Pos, _sb,true);
            u3.Draw(_p + u3_Pos, _sb, true);
            u4.Draw(_p + u4_Pos, _sb, true);
            u5.Draw(_p + u5_Pos, _sb, true);
            u6.Draw(_p + u6_Pos, _sb, true);
            u7.Draw(_p + u7_Pos, _sb, true);

            d1.Draw(_p + d1_Pos, _sb, true);
            d2.Draw(_p + d2_Pos, _sb, true);
            d3.Draw(_p + d3_Pos, _sb, true);
            d4.Draw(_p + d4_Pos, _sb, true);
            d5.Draw(_p + d5_Pos, _sb, true);
            d6.Draw(_p + d6_Pos, _sb, true);
            d7.Draw(_p + d7_Pos, _sb, true);
            d8.Draw(_p + d8_Pos, _sb, true);

        }

    }

    /// <summary>
    /// 360 dark particles orbiting a centre on a circle of radius RPrm (110) scaled by Res.V2, each
    /// with its own random speed and scale set at construction.
    /// </summary>
    public class Crystal_Ptc_Round
    {
        public const int Count = 360;

        const float RPrm = 110;

        private AldeRen.OTT ott_1 = new OTT(1);

        Vector2[] Poss = new Vector2[Count];
        float[] Poss_cir = new float[Count];
        float[] Poss_cir_RanSpdPrm = new float[Count];
        float[] Scales = new float[Count];
        float[] SpdPrms = new float[Count];

        public Crystal_Ptc_Round()
        {
            for (int i = 0; i < Count; i++)
            {
                // Particle i starts at angle index i, so the particles begin spread one per table
                // entry around the circle.
                Poss_cir[i] = i;
                Poss_cir_RanSpdPrm[i] = RanHlp.Flt(2, 4);
                Scales[i] = RanHlp.Flt(0.3f, 0.8f);
                SpdPrms[i] = RanHlp.Flt(30, 120);
            }
        }

        public void Init()
        {
            ott_1.Init();
            for (int i = 0; i < Count; i++ )
                Poss[i] = new Vector2(9999,9999);
        }


        public void Draw(SpriteBatch _sb,Vector2 _pos)
        {
            for (int i = 0; i < Count; i++)
            {
                // Advances each angle by elapsed time times its speed; speed 60 with TElps 0.02
                // takes 10 to 11.2. Once an angle reaches 359 it restarts at 0 and the excess is
                // dropped, so 358.6 plus 1.6 becomes 0, not 0.2.
                Poss_cir[i] += MovTimeHlp.TElps * SpdPrms[i];
                if (Poss_cir[i] >= 359)
                    Poss_cir[i] = 0;
            }

            // Init leaves (9999,9999) as a marker; while Poss[0] still holds it, each particle is
            // put at the circle point of its own index i.
            if (Poss[0].X == 9999 &&
                Poss[0].Y == 9999)
            {
                for (int i = 0; i < Count; i++)
                    Poss[i] = _pos
                              + Cir.c0360.cir[i]
                              * RPrm
                              * Res.V2;
            }

            // Positions are rebuilt from the angles on every frame. Convert.ToInt32 rounds to the
            // nearest index, so 11.2 reads entry 11, and because angles stay below 359 the index
            // stays within 0..359.
            for (int i = 0; i < Count; i++)
                Poss[i] = _pos +
                Cir.c0360.cir[Convert.ToInt32(Poss_cir[i])]
                * RPrm
                * Res.V2;

            for (int i = 0; i < Count; i++)
                Game1.Ctt.c.DrawDarkPtc(_sb,Poss[i], Scales[i]);
        }
    }

    public class Ctrl : BaseCtrl
    {
        public Vector2 RealPos 
        { 
            get
            {
                return bg.path_引导水晶.RealPos;
            }
        }

        public bool IsReach
        {
            get
            {
                return bg.path_引导水晶.Path1.IsReach[0]; 
            }
        }

        Crystal bg;

        public SpriteBatch sbNM;
        public SpriteBatch sbAtv;

        public Ctrl(Game game) : base(game)
        { 
            bg = new Crystal();
            // bg is initialised here and again in Init, so it can be used before Init is first
            // called.
            bg.Init();

            sbNM = new SpriteBatch(game.GraphicsDevice);
            sbAtv = new SpriteBatch(game.GraphicsDevice);
        }

        public void Init()
        {
            BaseInit();
            bg.Init();
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            base.Draw(_t);

            // Both batches are open at the same time, which SpriteBatch allows outside Immediate
            // mode because drawing waits until End. sbNM ends first, so the normal sprites reach
            // the screen before the additive ones, which then blend on top, sorted back to front.
            sbAtv.Begin(SpriteSortMode.BackToFront, BlendState.Additive);
            sbNM.Begin();
            bg.Draw(sbNM,sbAtv);
            sbNM.End();
            sbAtv.End();
        }
    }
}
