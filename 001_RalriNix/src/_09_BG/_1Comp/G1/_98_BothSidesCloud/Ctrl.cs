/*
 * Runs the two-sided cloud effect as a game component that owns a list of Cloud sets. Init resets
 * every set and starts the first one. Draw renders them in one sprite batch that uses a custom
 * effect and camera matrix.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._09_BG._1Comp.G1._98_BothSidesCloud
{
    public class Ctrl : BaseCtrl
    {

        /// <summary>
        /// Only one Cloud set is built, so listM has a single entry.
        /// </summary>
        const int count = 1;

        List<Cloud> listM;


        const float amend = 0.12f;
        Vector2 BraverPos { get { return Game1.Braver.PReal; } }
        Vector2 amendPos = Vector2.Zero;

        public Ctrl(Game game)
            : base(game)
        {
            listM = new List<Cloud>();
            for (int i = 0; i < count; i++) listM.Add(new Cloud());
        }

        public void Init()
        {
            BaseInit();
            for (int i = 0; i < count; i++) listM[i].Init();
            // The first set begins right away; later sets would start through IsBeginChk2.
            listM[0].IsBegin = true;
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (!Cfg.IsShowPlay_Bg) return;

            sb.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, null, null, null,
                Game1.G.effectPE1, Game1.G.cam._3D_PE1_Matrix);

            // Each pass draws listM[0]; with count 1 this is a single call. amendPos stays zero,
            // so no parallax is applied.
            for (int i = 0; i < count; i++) listM[0].Draw(sb, amendPos);
            sb.End();
        }

        /// <summary>
        /// Starts set _i + 1 once set _i reports IsDrawOver, and only when that next index exists
        /// in the list.
        /// </summary>
        private void IsBeginChk2(int _i)
        {
            if (listM[_i].IsDrawOver)
                if (_i + 1 < count)
                {
                    listM[_i + 1].IsBegin = true;
                    if (_i < 0) IsBeginChk2(_i + 1);
                }
        }
    }
}
