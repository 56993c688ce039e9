/*
 * Launches 200 groups of 35 diamond bullets from the boss position, one group every 0.7 time units
 * after a 3-unit delay. Each bullet follows its own direction from the 45-entry table at its own
 * speed. Init fills in each bullet's random offset, speed and direction and marks every slot
 * unlaunched with an X of 9999. Draw then advances the shared clock and calls InitAndDrawBullet
 * for each group whose start time has passed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    public class Blt10_2
    {
        /// <summary>
        /// 1Waveのボスの表示時間
        /// </summary>
        private float fTimes;

        private const int intX = 240;
        private const int intY = 240;
        private const int intGNum = 200;
        private const int intRBNum = 35;
        private const int intInterval = 10;


        /// <summary>
        /// Current bullet positions per group and bullet; an X of 9999 marks a group not yet placed
        /// at the boss.
        /// </summary>
        private Vector2[,] v2BRPos = new Vector2[intGNum, intRBNum];

        private Vector2[,] v2BRAmend = new Vector2[intGNum, intRBNum];
        private int[,] intRanRSpeed = new int[intGNum, intRBNum];
        private int[,] intRanRo = new int[intGNum, intRBNum];

        public void Init()
        {
            fTimes = 0;

            for (int i = 0; i < intGNum; i++)
            {
                for (int j = 0; j < intRBNum; j++)
                {
                    v2BRPos[i, j].X = 9999;


                    // Horizontal spread grows with j (±0.35 * j), so later bullets in a group
                    // start farther apart; vertical spread is ±1.
                    v2BRAmend[i, j].X = AldeRen.RanHlp.Flt(
                        -j * 0.35f, j * 0.35f);
                    v2BRAmend[i, j].Y = AldeRen.RanHlp.Flt(
                        -1f, 1f);

                    intRanRSpeed[i, j] = AldeRen.RanHlp.Int(
                        150 - j, 150 - j);

                    intRanRo[i, j] = AldeRen.RanHlp.Int(0, 5, 39, 45);

                }
            }
        }

        public void Draw()
        {
            DrawBoss();

            fTimes += AldeRen.MovTimeHlp.TElps;


            for (int j = 0; j < intGNum; j++)
            {
                // Group j starts after 3 + 0.7 * j units of TElps; group 10 starts at 10 and the
                // last group, 199, at 142.3.
                if (fTimes > 3f + 0.7f * j)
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
            // Checking only bullet 0 is enough because the whole group is placed together here.
            if (v2BRPos[intGroupNum, 0].X == 9999)
            {
                for (int i = 0; i < intRBNum; i++)
                {
                    v2BRPos[intGroupNum, i] = Game1.BossPtc.PBoss + v2BRAmend[intGroupNum, i];
                }
            }

            //画面外の場合はなにもせず終了
            bool blnAllOut = true;
            // The group is skipped only when every bullet is below Y 600; a single bullet still
            // above that line keeps the whole group moving and drawn.
            for (int i = 0; i < intRBNum; i++)
            {
                if (v2BRPos[intGroupNum, i].Y <= 600f)
                    blnAllOut = false;
            }
            if (blnAllOut)
                return;

            for (int i = 0; i < intRBNum; i++)
            {


                v2BRPos[intGroupNum, i].X += AldeRen.Cir.c0045.x[intRanRo[intGroupNum, i]]
                    * AldeRen.MovTimeHlp.TElps * intRanRSpeed[intGroupNum, i];
                v2BRPos[intGroupNum, i].Y += AldeRen.Cir.c0045.y[intRanRo[intGroupNum, i]]
                    * AldeRen.MovTimeHlp.TElps * intRanRSpeed[intGroupNum, i];

                // The speed minus 70 is passed as the sprite's rotation argument.
                DrawBullet(v2BRPos[intGroupNum, i], intRanRSpeed[intGroupNum, i] - 70);

            }
        }

        private void DrawBoss()
        {
        }

        private void DrawBullet(Vector2 v2Pos, int intOrigin)
        {
            Game1.Ctt.c.draw菱形紫(v2Pos, intOrigin, Game1.sbBltA);
        }
    }
}
