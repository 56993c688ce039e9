using Microsoft.Xna.Framework;

namespace ContentSys.ContentCtrl
{
    /// <summary>
    /// Cut tables, pivots, scales and turns for the sheets that Ctt2D and the effects draw. The
    /// frame tables hold the top-left corner of each frame, laid out row by row; they feed
    /// StctFrmAnime2 and StctFrameAnime3. The laser values are read from Ctt2D's loaded texture,
    /// so they are built per instance.
    /// </summary>
    public class Ctt2DPrmDefine
    {
        #region 菱形弹 table1

        /// <summary>
        /// Eight 16x16 rhombus colours side by side in the bullet sheet: 0 red … 6 purple.
        /// </summary>
        public static Rectangle[] TexTable1_Rhombus_Rec = Row(8, 0, 16, 16, 16);
        public static Vector2 TexTable1_Rhombus_Center = new Vector2(8, 8);

        // 子弹破碎，16x16 八帧
        public static int[] X_BltBreak2 = Xs(8, 8, 16), Y_BltBreak2 = Ys(8, 8, 16, 0);

        #endregion

        #region 一图所有帧 192x192

        public static int[] X_ExplA_rb_10F_xp = Xs(10, 5, 192), Y_ExplA_rb_10F_xp = Ys(10, 5, 192, 0);
        public static int[] X_Wave01_bw_xp = Xs(10, 5, 192), Y_Wave01_bw_xp = Ys(10, 5, 192, 0);
        public static int[] X_LaserA_xp = Xs(10, 5, 192), Y_LaserA_xp = Ys(10, 5, 192, 0);
        public static int[] X_BossDestory = Xs(20, 5, 192), Y_BossDestory = Ys(20, 5, 192, 0);

        #endregion

        #region bit

        // 105帧 64x64 ，32帧 32x64
        public static int[] X_琪露诺 = Xs(105, 15, 64), Y_琪露诺 = Ys(105, 15, 64, 0);
        public static int[] X_咲夜 = Xs(32, 8, 32), Y_咲夜 = Ys(32, 8, 64, 0);

        #endregion

        #region Braver 32x48，一行一个方向

        public static int[] X_FABraverNormal = Xs(4, 4, 32), Y_FABraverNormal = Ys(4, 4, 48, 0);
        public static int[] X_FABraverLeft = Xs(4, 4, 32), Y_FABraverLeft = Ys(4, 4, 48, 48);
        public static int[] X_FABraverRight = Xs(4, 4, 32), Y_FABraverRight = Ys(4, 4, 48, 96);

        #endregion

        #region 击破 虎雷 192x192

        public static int[] X_FAToraikiBreak1 = Xs(10, 5, 192), Y_FAToraikiBreak1 = Ys(10, 5, 192, 0);
        public static int[] X_FAToraikiBreak2 = Xs(10, 5, 192), Y_FAToraikiBreak2 = Ys(10, 5, 192, 0);
        public static Vector2 Center_ToraikiBreak1 = new Vector2(96, 96);
        public static Vector2 Center_ToraikiBreak2 = new Vector2(96, 96);
        public static Vector2 Scale_ToraikiBreak1 = Vector2.One;
        public static Vector2 Scale_ToraikiBreak2 = Vector2.One;

        #endregion

        #region 击破 散落战术 200x170，一行一种烟雾

        public static int[] X_FABreakFT_1 = Xs(5, 5, 200), Y_FABreakFT_1 = Ys(5, 5, 170, 0 * 170);
        public static int[] X_FABreakFT_2 = Xs(5, 5, 200), Y_FABreakFT_2 = Ys(5, 5, 170, 1 * 170);
        public static int[] X_FABreakFT_6 = Xs(5, 5, 200), Y_FABreakFT_6 = Ys(5, 5, 170, 5 * 170);
        public static int[] X_FABreakFT_7 = Xs(5, 5, 200), Y_FABreakFT_7 = Ys(5, 5, 170, 6 * 170);
        public static int[] X_FABreakFT_8 = Xs(5, 5, 200), Y_FABreakFT_8 = Ys(5, 5, 170, 7 * 170);
        public static Vector2 BrkCenter = new Vector2(100, 85);
        public static Vector2 BrkScale = Vector2.One;
        /// <summary>
        /// Each smoke is turned its own way, so the five drawn at one point do not lie on top of
        /// each other.
        /// </summary>
        public static float Ro_BreakFT_1 = 0,
            Ro_BreakFT_2 = MathHelper.TwoPi / 5,
            Ro_BreakFT_6 = MathHelper.TwoPi * 2 / 5,
            Ro_BreakFT_7 = MathHelper.TwoPi * 3 / 5,
            Ro_BreakFT_8 = MathHelper.TwoPi * 4 / 5;

        #endregion

        #region Eny02 32x32

        public static Vector2 Center_Eny02 = new Vector2(16, 16);
        public static Vector2 Scale_Eny02 = Vector2.One;

        #endregion

        #region 方块激光 (Ctt2D.SquareLaser)

        /// <summary>
        /// The whole laser texture. The pivot is the middle of its top edge, so a laser drawn at
        /// rotation -Cir.c3600.ro[i] runs from the draw point along (Cir.c3600.x[i], Cir.c3600.y[i]).
        /// </summary>
        public Rectangle recLaser;
        public Vector2 pLaserCenter;
        /// <summary>
        /// Scale: X is the width, Y stretches the texture to 1200 pixels (the field's width) at the
        /// resolution scale, so a laser crosses the whole screen.
        /// </summary>
        public Vector2 pLaserOg;

        #endregion

        public Ctt2DPrmDefine(Ctt2D _c)
        {
            recLaser = new Rectangle(0, 0, _c.SquareLaser.Width, _c.SquareLaser.Height);
            pLaserCenter = new Vector2(_c.SquareLaser.Width / 2f, 0);
            pLaserOg = new Vector2(1, 1200f / _c.SquareLaser.Height) * _c.ResScale_V2;
        }

        /// <summary>
        /// X of _count frames, _cols to a row, each _w wide.
        /// </summary>
        static int[] Xs(int _count, int _cols, int _w)
        {
            int[] x = new int[_count];
            for (int n = 0; n < _count; n++) x[n] = n % _cols * _w;
            return x;
        }
        /// <summary>
        /// Y of the same frames, starting at _y0, each row _h high.
        /// </summary>
        static int[] Ys(int _count, int _cols, int _h, int _y0)
        {
            int[] y = new int[_count];
            for (int n = 0; n < _count; n++) y[n] = _y0 + n / _cols * _h;
            return y;
        }
        static Rectangle[] Row(int _count, int _x0, int _y, int _w, int _h)
        {
            Rectangle[] r = new Rectangle[_count];
            for (int n = 0; n < _count; n++) r[n] = new Rectangle(_x0 + n * _w, _y, _w, _h);
            return r;
        }
    }
}
