/*
 * Wraps the IsOutScr margin checks so that a position whose X is exactly 9999f is never reported
 * as off screen. Each ChkN method first resets the shared IsOver flag and skips the test for that
 * X value. Otherwise it forwards to the IsOutScr method with the matching number, then returns the
 * flag.
 */
using Microsoft.Xna.Framework;

namespace AldeRen
{
    public static class ChkLastOutScreen
    {
        static bool IsOver = false;

        /// <summary>
        /// 指定的位置不在画面上返回true
        /// </summary>
        public static bool Chk150(Vector2 _p)
        {
            // The flag is reset on every call so that a true left by an earlier call never leaks
            // into this result.
            IsOver = false;

            // The comparison is exact, so an X of 9999.001 still goes to IsOutScr.
            if (_p.X != 9999f)
            {
                if (IsOutScr.Chk150(_p)) IsOver = true;
            }

            return IsOver;
        }

        /// <summary>
        /// 指定的位置不在画面上返回true 
        /// </summary>
        public static bool Chk300(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            {
                if (IsOutScr.Chk300(_p)) IsOver = true;
            }

            return IsOver;
        }

        public static bool Chk350(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            { 
                if(IsOutScr.Chk350(_p)) IsOver = true;  
            }

            return IsOver;
        }

        public static bool Chk200(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            {
                if (IsOutScr.Chk200(_p)) IsOver = true;
            }

            return IsOver;
        }

        public static bool Chk50(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            {
                // Chk50 forwards to IsOutScr.Chk050.
                if (IsOutScr.Chk050(_p)) IsOver = true;
            }

            return IsOver;
        }

        public static bool Chk500(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            {
                if (IsOutScr.Chk500(_p)) IsOver = true;
            }

            return IsOver;
        }

        public static bool Chk3000(Vector2 _p)
        {
            IsOver = false;

            if (_p.X != 9999f)
            {
                if (IsOutScr.Chk3000(_p)) IsOver = true;
            }

            return IsOver;
        }
    }
}
