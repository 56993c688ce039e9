namespace RalriNix._00_Hlp
{
    public static class Define
    {
        /// <summary>
        /// Button indices of the game pad that InputChk_GamePad reads, in the order DirectInput
        /// reports an Xbox-style pad's buttons.
        /// </summary>
        public enum EnumGamepad { A, B, X, Y, TopL, TopR, Back, Start }
    }
}
