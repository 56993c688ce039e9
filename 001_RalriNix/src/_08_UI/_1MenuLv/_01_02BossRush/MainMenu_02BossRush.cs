/*
 * Both Init and Draw have empty bodies, so calling either one has no effect.
 */
namespace RalriNix._08_UI._1MenuLv._01_02BossRush
{
    public class MainMenu_02BossRush
    {
        public void Init() 
        {
            
        }
        public void Draw()
        {
            
        }
    }
}
