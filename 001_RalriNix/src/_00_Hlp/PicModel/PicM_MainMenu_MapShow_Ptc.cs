/*
 * Sets up and runs one meteor-style particle emitter, a Ptc2D_Meteor2, at a given position. Init
 * stores the position and configures the emitter; Draw and Update do nothing until that has
 * happened. Update advances the emitter at half of MovTimeHlp.TElps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.PicModel;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;

namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MainMenu_MapShow_Ptc
    {
        private const int pctCount1 = 1;

        private Ptc2D_Meteor2 ptc_Meter1;

        private Vector2 pos;
        private Vector2 v2Temp = Vector2.Zero;


        public void Init(Vector2 _pos)
        {
            pos = _pos;
            Init_ConfigMeteor();
        }
        private void Init_ConfigMeteor()
        {
            // Ten big particles and 10 × 110 = 1100 small particles; every per-small-particle
            // array below is sized to IntSPCount so that indexes line up across them.
            ptc_Meter1 = new Ptc2D_Meteor2(0);
            ptc_Meter1.FSPOriginPrm = 0.1f;
            ptc_Meter1.FSPGPrm = 0.0008f;
            ptc_Meter1.IntBPCount = 10;
            ptc_Meter1.IntSPCount = ptc_Meter1.IntBPCount * 110;
            ptc_Meter1.ColorSP = new Color(100, 100, 100, 150);
            ptc_Meter1.ColorBP = new Color(255, 255, 255, 150);
            // Movement factors vary by ±20%: X lands in 64..96 and Y in 36..54.
            ptc_Meter1.FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
            ptc_Meter1.FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);


            //  add 方块并配置 相应 有关基础的
            ptc_Meter1.FSPScale = new float[ptc_Meter1.IntSPCount];
            ptc_Meter1.IntSPRanRo = new int[ptc_Meter1.IntSPCount];
            ptc_Meter1.FSPRanSpd = new float[ptc_Meter1.IntSPCount];
            ptc_Meter1.V2SpRanPos = new Vector2[ptc_Meter1.IntSPCount];
            ptc_Meter1.FSPRanInertiaX = new float[ptc_Meter1.IntSPCount];

            //  基础坐标
            ptc_Meter1.V2SPStartPos = new Vector2[ptc_Meter1.IntSPCount];
            ptc_Meter1.V2BPStartPos = new Vector2[ptc_Meter1.IntBPCount];

            ptc_Meter1.FSPG = new float[ptc_Meter1.IntSPCount];
            // Each small particle gets its own random scale 0.3..0.5, rotation 250..290, speed
            // 5..15, offset ±15 per axis and inertia 0.1..0.3.
            for (int i = 0; i < ptc_Meter1.IntSPCount; i++)
            {
                ptc_Meter1.FSPScale[i] = RanHlp.Flt(0.3f, 0.5f);
                ptc_Meter1.IntSPRanRo[i] = RanHlp.Int(250, 290);
                ptc_Meter1.FSPRanSpd[i] = RanHlp.Flt(5f, 15f);
                ptc_Meter1.V2SpRanPos[i] = new Vector2(RanHlp.Flt(-15, 15), RanHlp.Flt(-15, 15));
                ptc_Meter1.FSPRanInertiaX[i] = RanHlp.Flt(0.1f, 0.3f);
            }

            for (int i = 0; i < ptc_Meter1.IntBPCount; i++)
            {
                // All ten big particles start at the same point: pos with both axes scaled by
                // Res.W.
                ptc_Meter1.V2BPStartPos[i].X = pos.X * Res.W;
                ptc_Meter1.V2BPStartPos[i].Y = pos.Y * Res.W;
            }

            // V2BPStartPosPrm keeps a copy of the first start point.
            ptc_Meter1.V2BPStartPosPrm = ptc_Meter1.V2BPStartPos[0];
        }

        public void Draw()
        {
            if (ptc_Meter1 != null) ptc_Meter1.Draw(Game1.sbBltA);
        }
        public void Update()
        {
            // Half the elapsed time makes this emitter move at half speed.
            if (ptc_Meter1 != null) ptc_Meter1.Update(MovTimeHlp.TElps / 2f);
        }
    }
}
