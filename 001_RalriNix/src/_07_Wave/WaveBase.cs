/*
 * Holds the state every wave shares: hit points, a speed, an OTT, begin/end points, two completion
 * flags and tuning constants.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._07_Wave
{
    public class WaveBase
    {
        private const float value = 0.65f;

        public float hp;
        public Vector2 spd;
        public OTT ott;
        public const float prm04F = 0.4f;
        public const float prm05F = 0.5f;
        public const float prm06F = 0.6f;
        public const float prm07F = 0.7f;
        public const float prm075F = 0.75f;
        public const float prm08F = 0.8f;
        public const float prm085F = 0.85f;
        public const float prm09F = 0.9f;
        public const float prm095F = 0.95f;
        public Vector2 pBg = Vector2.Zero;
        public Vector2 pEd = Vector2.Zero;
        /// <summary>
        /// Subclasses multiply their _prm by this, turning 0.5 into 0.65.
        /// </summary>
        public const float nextPrm = 1.3f;
        public bool isCplt1;
        public bool isCplt2;

        /// <summary>
        /// Clears the points and both flags so a wave starts over; subclasses call it first in
        /// Init.
        /// </summary>
        protected void BaseInit()
        {
            this.pBg = Vector2.Zero;
            this.pEd = Vector2.Zero;
            this.isCplt1 = false;
            this.isCplt2 = false;
        }

        protected void BaseDraw(){}
    }
}
