using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4L
{
    /// <summary>
    /// The G4L patterns mark a bullet that has not been launched with X = 9999.
    /// </summary>
    public static class Vector2_Sta
    {
        public static bool IsNull(Vector2 _p) { return _p.X == 9999f; }
    }
}
