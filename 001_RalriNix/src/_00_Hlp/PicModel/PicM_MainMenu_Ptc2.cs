/*
 * Two meteor emitters that start at one given point and move with speeds supplied by the caller.
 * Init stores the speeds before configuring the emitters, because Init_ConfigMeteor copies XSpd
 * and YSpd into each one. It then sets every big-particle start to _pos and fills the
 * small-particle arrays with random values. Draw renders each emitter with Draw_Circle_Dark on the
 * sbBltA batch and has no end condition.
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
    public class PicM_MainMenu_Ptc2
    {
        private const int ptcCount1 = 2;

        private Ptc2D_Meteor[] ptc_Meter1;

        private int XSpd;
        private int YSpd;

        private float fPtcItv;
        private const float fPtcItvPrm = 0.15f;

        private Vector2 v2Temp = Vector2.Zero;


        public void Init(int _xSpd, int _ySpd, Vector2 _pos)
        {
            // These must be set before the Init_ConfigMeteor loop, which reads them.
            XSpd = _xSpd;
            YSpd = _ySpd;
            fPtcItv = 0f;

            //------------------------------------
            ptc_Meter1 = new Ptc2D_Meteor[ptcCount1];

            for (int i = 0; i < ptc_Meter1.Length; i++)
                Init_ConfigMeteor(i);

            // Runs after configuration, so the start positions chosen in Init_ConfigMeteor are
            // replaced with _pos.
            for (int x = 0; x < ptc_Meter1.Length; x++)
            {
                for (int i = 0; i < ptc_Meter1[x].BPCount; i++)
                    switch (x)
                    {
                        case 0:
                            ptc_Meter1[0].PBPStart[i].X = _pos.X;
                            ptc_Meter1[0].PBPStart[i].Y = _pos.Y;
                            break;
                        case 1:
                            ptc_Meter1[1].PBPStart[i].X = _pos.X;
                            ptc_Meter1[1].PBPStart[i].Y = _pos.Y;
                            break;
                        case 2:
                            ptc_Meter1[2].PBPStart[i].X = _pos.X;
                            ptc_Meter1[2].PBPStart[i].Y = _pos.Y;
                            break;
                        case 3:
                            ptc_Meter1[3].PBPStart[i].X = _pos.X;
                            ptc_Meter1[3].PBPStart[i].Y = _pos.Y;
                            break;
                    }

                // PBPStartPrm keeps a copy of the first start point, which is now _pos.
                ptc_Meter1[x].PBPStartPrm = ptc_Meter1[x].PBPStart[0];


                for (int i = 0; i < ptc_Meter1[x].SPCount; i++)
                {
                    // Small particles here are larger and faster than in the main-menu rain: scale
                    // 0.8..1 and speed 50..100, with the same rotation, offset and inertia ranges.
                    ptc_Meter1[x].FSPScale[i] = RanHlp.Flt(0.8f, 1f);
                    ptc_Meter1[x].SPRanRo[i] = RanHlp.Int(250, 290);
                    ptc_Meter1[x].FSPRanSpd[i] = RanHlp.Flt(50f, 100f);
                    ptc_Meter1[x].PSPRan[i] = new Vector2(RanHlp.Flt(-15, 15), RanHlp.Flt(-15, 15));
                    ptc_Meter1[x].FSPRanInertiaX[i] = RanHlp.Flt(0.1f, 0.3f);
                }
            }
        }

        private void Init_ConfigMeteor(int _grp)
        {
            ptc_Meter1[_grp] = new Ptc2D_Meteor();
            ptc_Meter1[_grp].FSPOgPrm = 0.1f;
            ptc_Meter1[_grp].FSPGPrm = 0.0008f;
            // Ten big particles give 10 × 110 = 1100 small ones; every small-particle array below
            // is sized to that count.
            ptc_Meter1[_grp].BPCount = 10;        //  只确定了初始的 ptc_Meter1.BPCount
            ptc_Meter1[_grp].SPCount = ptc_Meter1[_grp].BPCount * 110;
            ptc_Meter1[_grp].CSP = new Color(100, 100, 100, 150);
            ptc_Meter1[_grp].CBP = new Color(255, 255, 255, 150);
            ptc_Meter1[_grp].FBPMovePrmX = XSpd;
            ptc_Meter1[_grp].FBPMovePrmY = YSpd;

            //  add 方块并配置 相应 有关基础的
            ptc_Meter1[_grp].FSPScale = new float[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].SPRanRo = new int[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].FSPRanSpd = new float[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].PSPRan = new Vector2[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].FSPRanInertiaX = new float[ptc_Meter1[_grp].SPCount];

            //  基础坐标
            ptc_Meter1[_grp].PSPStart = new Vector2[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].PBPStart = new Vector2[ptc_Meter1[_grp].BPCount];

            ptc_Meter1[_grp].FSPG = new float[ptc_Meter1[_grp].SPCount];
            for (int i = 0; i < ptc_Meter1[_grp].BPCount; i++)
            {
                // Spreads the big particles across the screen at X = Res.ScrW / 20 × (i + 1) and Y
                // = 0.9 of the centre Y times Res.H. Init then moves them all to _pos.
                ptc_Meter1[_grp].PBPStart[i].X = (Res.ScrW / 20) * (i + 1);
                ptc_Meter1[_grp].PBPStart[i].Y = (Res.ScrCenter.Y * 0.9f) * Res.H;
            }

        }

        public void Draw()
        {
            fPtcItv += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < ptc_Meter1.Length; i++)
                ptc_Meter1[i].Draw_Circle_Dark(Game1.sbBltA);
        }
        public void Update()
        {
        }
    }
}
