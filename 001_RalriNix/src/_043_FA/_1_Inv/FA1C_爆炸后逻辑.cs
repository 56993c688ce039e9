/*
 * Declares FA1C_爆炸后逻辑, a class holding only an empty constructor.
 */
namespace RalriNix._043_FA._1_Inv
{
    class FA1C_爆炸后逻辑
    {
        public FA1C_爆炸后逻辑()
        { }
    }
}
