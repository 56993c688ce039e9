//爆炸其实没有
namespace RalriNix._043_FA._3_Inv
{
    /// <summary>
    /// Has no fields or logic; constructing it does nothing.
    /// </summary>
    class FA3C_爆炸后逻辑
    {
        public FA3C_爆炸后逻辑() { }
    }
}
