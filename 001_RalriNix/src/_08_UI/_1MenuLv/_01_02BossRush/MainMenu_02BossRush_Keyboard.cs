/*
 * Declares an internal class with no members, so it holds no state or behavior.
 */
namespace RalriNix._08_UI._1MenuLv._01_02BossRush
{
    class MainMenu_02BossRush_Keyboard
    {
    }
}
