/*
 * Launches 200 groups of 40 bullets from the boss, group j after 3 + 0.4 * j units of TElps, and
 * moves every launched group each frame until its first bullet passes Y 600. Init sets the
 * unlaunched marker and a random offset that widens with the bullet index; InitAndDrawBullet
 * places a group at the boss on its first call and then moves it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_3
    {
        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;


        private const int intX = 240;
        private const int intY = 240;
        private const int intGNum = 200;
        private const int intRBNum = 40;
        private const float itv = 0.4f;
        private const int spdPrm = 100;

        private Vector2[,] v2BRPos = new Vector2[intGNum, intRBNum];
        private Vector2[,] v2BRAmend = new Vector2[intGNum, intRBNum];

        public void Init()
        {
            fTimes = 0;

            for (int i = 0; i < intGNum; i++)
            {
                for (int j = 0; j < intRBNum; j++)
                {
                    v2BRPos[i, j].X = 9999;

                    //実は完全な円運動ではないので、少し散らす
                    v2BRAmend[i, j].X = AldeRen.RanHlp.Flt(
                        -j * 0.45f, j * 0.45f);
                    v2BRAmend[i, j].Y = AldeRen.RanHlp.Flt(
                        -1f, 1f);


                }
            }
        }

        public void Draw()
        {
            DrawBoss();

            fTimes += AldeRen.MovTimeHlp.TElps;


            for (int j = 0; j < intGNum; j++)
            {
                if (fTimes > 3f + itv * j)
                {
                    InitAndDrawBullet(j);
                }
            }
        }

        /// <summary>
        /// 弾の生成・再設定
        /// </summary>
        /// <param name="intGroupNum"></param>
        public void InitAndDrawBullet(int intGroupNum)
        {
            // The whole group is placed together, so bullet 0's X alone tells whether the group
            // has launched.
            if (v2BRPos[intGroupNum, 0].X == 9999)
            {
                for (int i = 0; i < intRBNum; i++)
                {
                    v2BRPos[intGroupNum, i] = Game1.BossPtc.PBoss + v2BRAmend[intGroupNum, i];
                }
            }

            //画面外の場合はなにもせず終了
            if (v2BRPos[intGroupNum, 0].Y > 600f)
                return;

            for (int i = 0; i < intRBNum; i++)
            {


                // X uses each bullet's own entry i of the 45-entry table, while Y uses entry 0 for
                // every bullet, so the whole group moves at one vertical speed and spreads
                // sideways; each step is scaled by TElps * 100.
                v2BRPos[intGroupNum, i].X += AldeRen.Cir.c0045.x[i]
                    * AldeRen.MovTimeHlp.TElps * spdPrm;

                v2BRPos[intGroupNum, i].Y += AldeRen.Cir.c0045.y[0]
                    * AldeRen.MovTimeHlp.TElps * spdPrm;

                DrawBullet(v2BRPos[intGroupNum, i]);

            }
        }

        private void DrawBoss()
        {
        }

        private void DrawBullet(Vector2 v2Pos)
        {
            Game1.Ctt.Blt1.Draw_Sub2(Game1.sbBltA, v2Pos);
        }
    }

}
