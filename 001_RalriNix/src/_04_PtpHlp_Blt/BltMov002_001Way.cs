/*
 * Moves one bullet in a straight line from a start point toward an end point. Each Draw call
 * advances it by Spd times the frame step in Cfg.ItvPlus, draws it into the bullet sprite batch
 * and runs an 8x8 collision check through Game1.coll at the new position. Setting IsStorm stops
 * movement, drawing and collision together.
 */
using RalriNix;
using ContentSys;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace RalriNix._04_PtpHlp_Blt
{
    //一发弹幕使用start_end，
    public class BltMov002_001Way
    {
        public float Spd;
        public Vector2 BeginPos;
        public Vector2 EndPos;
        public Vector2 RealPos;

        /// <summary>
        /// While true, Draw does nothing, so the bullet stays where it is and is neither shown nor
        /// checked for collisions.
        /// </summary>
        public bool IsStorm;
        
        private PtpOneTime ptp;
        
        public BltMov002_001Way(Vector2 _pBg, Vector2 _pEd, float _spd)
        {
            Init(_pBg, _pEd, _spd);
        }

        private void Init(Vector2 _pBg, Vector2 _pEd, float _spd)
        {
            IsStorm = false;

            BeginPos = _pBg;
            EndPos = _pEd;
            Spd = _spd;

            // The path helper gets only the two end points; the speed is passed in on every update
            // instead.
            ptp = new PtpOneTime(BeginPos, EndPos);
        }

        public void Draw(PicM_OnePic _m, float _ro)
        {
            if (IsStorm == false)
            {
                // Movement happens inside Draw, so calling Draw twice in one frame moves the
                // bullet twice as far.
                RealPos = ptp.Update_always(Spd, Cfg.ItvPlus);
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, RealPos, _m, _ro);
                Game1.coll._08x08_ForBraver(RealPos);
            }
        }

        public void Draw(PicM_OnePic _m, bool _isHp0)
        {
            if (IsStorm == false)
            {
                RealPos = ptp.Update_always(Spd, Cfg.ItvPlus);
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, RealPos, _m);
                Game1.coll._08x08_ForBraver(RealPos);
            }
        }

        public void Draw(PicM_OnePic _m)
        {
            if (IsStorm == false)
            {
                RealPos = ptp.Update_always(Spd, Cfg.ItvPlus);
                Game1.Ctt.c.drawpicModel(Game1.sbBltA, RealPos, _m);
                Game1.coll._08x08_ForBraver(RealPos);
            }
        }

    }
}
