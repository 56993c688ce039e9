/*
 * Declares FA2C_爆炸后逻辑, a class holding only an empty constructor.
 */
namespace RalriNix._043_FA._2_Inv
{
    class FA2C_爆炸后逻辑
    {
        public FA2C_爆炸后逻辑()
        { }
    }
}
