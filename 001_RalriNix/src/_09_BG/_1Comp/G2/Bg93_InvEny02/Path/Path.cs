/*
 * Builds an enemy path through a list of points around either an FA1C or an FA2 figure, and draws
 * it with a fixed translucent grey tint. Each constructor first creates the figure through the
 * base class, then resets segment state, speed and over delay, and last appends the point-to-point
 * segments.
 */
using RalriNix._043_FA;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Path
{
    public class Path:PathBase
    {
        Color c = new Color(80, 80, 80, 80);

        public Path(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, List<Vector2> _listP)
            : base()
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend, _listP);
        }
        public Path(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, List<Vector2> _listP)
            : base()
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend, _listP);
        }

        /// <summary>
        /// Adds one segment per consecutive pair, so n points give n-1 segments: for P0, P1, P2 the
        /// loop adds P0→P1 and P1→P2, and the test i &lt;= Count - 2 skips the last index.
        /// </summary>
        void makePath(Vector2 _amend, List<Vector2> _listP)
        {
            //_listP永遠比2個以上
            for (int i = 0; i < _listP.Count; i++)
                if (i <= _listP.Count - 2)
                    Path1.Add(new AldeRen.Ptp.PtpOneTime(_listP[i], _listP[i+ 1]), 0f);
        }

        /// <summary>
        /// Clears the reach flag and re-inits the Ptp of every segment Path1 holds at this moment,
        /// then passes speed and over delay to BaseInit.
        /// </summary>
        void Init(Vector2 _spd, float _overDelay)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }

            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _type)
        {
            Draw(_sb, _type, c);
        }

    }
}
