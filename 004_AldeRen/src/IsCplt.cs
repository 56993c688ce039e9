/*
 * Latches a completion flag. Once _out is true, each Chk overload leaves it alone; otherwise it
 * sets _out to the AND of all its conditions, for one to nine conditions.
 */
namespace AldeRen
{
    /// <summary>
    /// 完成
    /// </summary>
    public static class IsCplt
    {
        /// <summary>
        /// For example, _out false with _1 false stays false. A later call with _1 true sets it
        /// true, and it then stays true even if _1 turns false, until the caller resets it.
        /// </summary>
        public static void Chk(ref bool _out, bool _1)
        {
            if (!_out) _out = _1;
        }
        public static void Chk(ref bool _out, bool _1, bool _2)
        {
            // Using & rather than && changes nothing here, since every argument is evaluated
            // before the call anyway.
            if (!_out) _out = _1 & _2;
        }
        public static void Chk(ref bool _out, bool _1, bool _2, bool _3)
        {
            if (!_out) _out = _1 & _2 & _3;
        }
        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4)
        {
            if (!_out) _out = _1 & _2 & _3 & _4;
        }

        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4, bool _5)
        {
            if (!_out) _out = _1 & _2 & _3 & _4 & _5;
        }

        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4, bool _5,
            bool _6)
        {
            if (!_out) _out = _1 & _2 & _3 & _4 & _5 & _6;
        }
        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4, bool _5,
            bool _6, bool _7)
        {
            if (!_out) _out = _1 & _2 & _3 & _4 & _5 & _6 & _7;
        }
        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4, bool _5,
            bool _6, bool _7, bool _8)
        {
            if (!_out) _out = _1 & _2 & _3 & _4 & _5 & _6 & _7 & _8;
        }
        public static void Chk(ref bool _out, bool _1, bool _2, bool _3, bool _4, bool _5,
            bool _6, bool _7, bool _8, bool _9)
        {
            if (!_out) _out = _1 & _2 & _3 & _4 & _5 & _6 & _7 & _8 & _9;
        }

    }
}
