/*
 * Declares a single draw call taking a Vector2 and a bool.
 */
using Microsoft.Xna.Framework;

namespace RalriNix {
  public interface IBlt {
    void Draw(Vector2 _enyPos, bool _isHp0);
  }
}
