/*
 * Two menu choices with explicit values 0 and 1.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._08_UI._1MenuLv {
  enum EnumMenuStatus2 {
    Arcade_Easy = 0,
    Arcade_Normal = 1,
  }
}
