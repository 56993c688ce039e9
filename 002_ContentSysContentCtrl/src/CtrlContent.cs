/*
 * Anime_1图所有帧 sets up a group of StctFrmAnime2 animations with fixed intervals and frame sizes. It
 * reads their position tables from static arrays on Ctt2DPrmDefine. Each origin or centre is half
 * its frame size, so drawing with it centres the frame on the draw position. Callers advance these
 * by calling Update on the fields themselves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using ContentSys.FA;

namespace ContentSys.ContentCtrl
{
    public class Anime_1图所有帧
    {
        public StctFrmAnime2 stctFAExplA_rb_10F_xp;
        public Vector2 v2ExplA_rb_10F_xp_Origin;

        public StctFrmAnime2 stctFAWave01_bw_xp;
        public Vector2 v2Wave01_bw_xp_Origin;

        /// <summary>
        /// Sixteen elements built from the same position arrays. Each struct has its own timer and
        /// frame, so the sixteen can play out of step.
        /// </summary>
        public StctFrmAnime2[] stctFALaserA_xp = new StctFrmAnime2[16];
        public Vector2 v2LaserA_xp_Origin;
   
        public StctFrmAnime2 stct琪露诺bit;
        public Vector2 v2琪露诺BitCenter;

        public StctFrmAnime2 stct咲夜bit;
        public Vector2 v2咲夜BitCenter;

        public Anime_1图所有帧()
        {
            this.InitExplosionA_rb_10F_xp();
            this.InitWave01_bw_xp();
            this.InitLaserA_xp();
            this.Init琪露诺();
            this.Init咲夜();
        }

        void InitExplosionA_rb_10F_xp()
        {
            // 192x192 frames with the origin at (96, 96), advancing after more than 25 time units.
            stctFAExplA_rb_10F_xp = new StctFrmAnime2(25f, Ctt2DPrmDefine.X_ExplA_rb_10F_xp, Ctt2DPrmDefine.Y_ExplA_rb_10F_xp,192,192);
            v2ExplA_rb_10F_xp_Origin = new Vector2(96, 96);
        }

        void InitWave01_bw_xp()
        {
            stctFAWave01_bw_xp = new StctFrmAnime2(20f, Ctt2DPrmDefine.X_Wave01_bw_xp, Ctt2DPrmDefine.Y_Wave01_bw_xp,192,192);
            v2Wave01_bw_xp_Origin = new Vector2(96, 96);
        }


        void InitLaserA_xp()
        {
            for (int n = 0; n < stctFALaserA_xp.Length; n++)
                stctFALaserA_xp[n] = new StctFrmAnime2(40f, Ctt2DPrmDefine.X_LaserA_xp, Ctt2DPrmDefine.Y_LaserA_xp, 192, 192);
            v2LaserA_xp_Origin = new Vector2(96, 96);
        }

        void Init琪露诺()
        {
            // 7500 / 105 ≈ 71.43 per frame, on 64x64 frames centred at (32, 32).
            stct琪露诺bit = new StctFrmAnime2(7500f / 105, Ctt2DPrmDefine.X_琪露诺, Ctt2DPrmDefine.Y_琪露诺, 64, 64);
            v2琪露诺BitCenter = new Vector2(32, 32);
        }
        void Init咲夜()
        {
            // 4000 / 32 = 125 per frame. The frames are 32 wide and 64 high, so the centre is (16,
            // 32).
            stct咲夜bit = new StctFrmAnime2(4000f / 32, Ctt2DPrmDefine.X_咲夜, Ctt2DPrmDefine.Y_咲夜, 32, 64);
            v2咲夜BitCenter = new Vector2(16, 32);
        }


        void InitBreakToraiki()
        {
        }

        void InitBreakFalloutTactics1()
        {
        }

    }


}
