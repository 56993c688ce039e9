/*
 * Declares three update types: LToR, RToL and NoUpdate.
 */
namespace ContentSys.FA
{
    public enum EFrmAnimeUpdateType
    {
        LToR,
        RToL,
        NoUpdate,
    };

}
