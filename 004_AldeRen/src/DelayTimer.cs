namespace AldeRen
{
    /// <summary>
    /// 计时器: the name 001 uses for OTT.
    /// </summary>
    public class DelayTimer : OTT
    {
        public DelayTimer(float _lmt) : base(_lmt) { }
    }
}
