/*
 * Holds a set of fixed float values plus a per-instance break type and elapsed time; Init stores
 * the given type and resets the elapsed time to zero.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix
{
    public class InitBase
    {
        public const float 停00 = 0.0f;
        public const float 停07 = 0.7f;
        public const float 停24 = 2.4f;
        public const float 停28 = 2.8f;
        public const float 停55 = 5.5f;
        public const float 停1000 = 1000f;

        public EBrkType eBrkType;
        public void Init(EBrkType _brk)
        {
            eBrkType = _brk;
            ElpsTime = 0;
        }

        public float ElpsTime = 0f;
    }
}
