/*
 * Draws one dark particle burst with additive blending, gated by two OTT2 objects. Init clears the
 * time accumulator, puts ott01 into its close state and initialises the burst. While ott01 reports
 * close, each Draw adds Cfg.ItvPlus / Res.W to the accumulator and draws the burst once its delay
 * has passed. It then calls _2_SetOpen on ott01 and _1_SetClose on ott20.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using Ptc1 = RalriNix.BG.Comp.G4.Particles.DarkParticleBurst;

namespace RalriNix._09_BG._1Comp.G4._61_Ptc2
{
    public class Ctrl : BaseCtrl
    {
        private const int count = 1;
        private const int countBltMin = 25;
        private const int countBltMax = 25;
        private const float itvMin = 0.1f;
        private const float itvMax = 0.13f;
        /// <summary>
        /// Start delay for each burst, drawn from [0.1, 0.13]; with count 1 there is a single
        /// entry.
        /// </summary>
        private float[] itv = new float[count];

        private float fTime01 = 0;

	    Ptc1[] p01 = new Ptc1[count];

	    OTT2 ott01 = new OTT2();

        OTT2 ott20 = new OTT2();

        public Ctrl(Game _g)
            : base(_g)
        {
            for (int i = 0; i < count; i++)
            {
                itv[i] = RanHlp.Flt(itvMin, itvMax);
                p01[i] = new Ptc1(RanHlp.Int(countBltMin, countBltMax));
            }
        }

        public void Init()
        {
            base.BaseInit();
            fTime01 = 0;

            ott01.Init();
            ott20.Init();
            ott01._1_SetClose();

            for (int i = 0; i < count; i++)
            {
                p01[i].Init();
            }

        }


        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            sb.Begin(SpriteSortMode.Immediate, BlendState.Additive, SamplerState.AnisotropicClamp, null, null, null);
            Draw_Sub(ref fTime01, ref ott01, ref ott20, ref p01);
            sb.End();
        }

        /// <summary>
        /// Burst i draws once the accumulator exceeds i * itv[i], and the first burst not yet due
        /// ends the call before the state switch. With count 1 the only threshold is 0 * itv[0] =
        /// 0, so any positive step draws the burst and calls the two OTT2 methods on that same
        /// frame. The ref parameters keep the accumulator's growth in fTime01.
        /// </summary>
        private void Draw_Sub(
            ref float _fTime, ref OTT2 _ott1, ref OTT2 _ott2, ref Ptc1[] _ptc)
        {
            if (_ott1._1_GetIsClose)
            {
                _fTime += Cfg.ItvPlus / Res.W;
                for(int i=0;i<count;i++)
                {
                    if (_fTime > i * itv[i])
                    {
                        _ptc[i].Draw(sb);
                    }
                    else
                    {
                        return;
                    }
                }

                if(_fTime>0f*itv[0])
                {
                    _ott1._2_SetOpen();
                    _ott2._1_SetClose();
                }
            }
        }
    }
}
