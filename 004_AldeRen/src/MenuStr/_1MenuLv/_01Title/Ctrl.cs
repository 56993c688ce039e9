/*
 * Routes every text request to the ArcTitle class that matches the ELang value, passing the
 * remaining arguments through. Six languages, _1Ch to _6Es, have a case in each method, and any
 * other ELang value returns "Err" without reading a table. The chosen class then makes its own
 * play-type and level choices and indexes its arrays, so a bad level can also come back as "Err"
 * and a bad index still throws there. Adding a language means adding a case to every method here.
 */
namespace AldeRen.MenuStr._1MenuLv._01Title
{
    /// <summary>
    /// The class is static and stateless; every method is a pure switch on language.
    /// </summary>
    public static class Ctrl
    {
        //--------------------------------------------------
        public static string Get_Title(ELang _lang, int _count)
        {
            // For example, Get_Title(ELang._4Jp, 2) forwards to ArcTitleJp.Get_Title(2), which
            // returns that class's third Title row.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.Get_Title(_count);
                case ELang._2En:
                    return ArcTitleEn.Get_Title(_count);
                case ELang._3Fr:
                    return ArcTitleFr.Get_Title(_count);
                case ELang._4Jp:
                    return ArcTitleJp.Get_Title(_count);
                case ELang._5Ru:
                    return ArcTitleRu.Get_Title(_count);
                case ELang._6Es:
                    return ArcTitleEs.Get_Title(_count);
                default:
                    // An unlisted language gives "Err". Because the per-language getters also
                    // return "Err" for unknown levels, the same text can come from either layer.
                    return "Err";
            }
        }
        //--------------------------------------------------
        public static string Get_GameOver(ELang _lang, EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // The language is resolved here and the level inside the chosen class. For example,
            // (_2En, _1Arc, G4, 1) reaches ArcTitleEn's gameOver_G4 row 1, "The    lost    savior
            // twins".
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.Get_GameOver(_ePlayType, _eLv, _count);
                case ELang._2En:
                    return ArcTitleEn.Get_GameOver(_ePlayType, _eLv, _count);
                case ELang._3Fr:
                    return ArcTitleFr.Get_GameOver(_ePlayType, _eLv, _count);
                case ELang._4Jp:
                    return ArcTitleJp.Get_GameOver(_ePlayType, _eLv, _count);
                case ELang._5Ru:
                    return ArcTitleRu.Get_GameOver(_ePlayType, _eLv, _count);
                case ELang._6Es:
                    return ArcTitleEs.Get_GameOver(_ePlayType, _eLv, _count);
                default:
                    // Any language outside the six cases returns "Err".
                    return "Err";
            }
        }
        public static string Get_GameComplete(ELang _lang, EPlayType _ePlayType, ELv _eLv, int _count)
        {
            // With the arc play type, the En, Es, Fr, Jp and Ru classes return text only for G4
            // and G4L. Other levels come back as "Err" from whichever class is chosen.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.Get_GameComplete(_ePlayType, _eLv, _count);
                case ELang._2En:
                    return ArcTitleEn.Get_GameComplete(_ePlayType, _eLv, _count);
                case ELang._3Fr:
                    return ArcTitleFr.Get_GameComplete(_ePlayType, _eLv, _count);
                case ELang._4Jp:
                    return ArcTitleJp.Get_GameComplete(_ePlayType, _eLv, _count);
                case ELang._5Ru:
                    return ArcTitleRu.Get_GameComplete(_ePlayType, _eLv, _count);
                case ELang._6Es:
                    return ArcTitleEs.Get_GameComplete(_ePlayType, _eLv, _count);
                default:
                    // An unmatched language gives "Err" before any level is considered.
                    return "Err";
            }
        }
        //--------------------------------------------------
        public static string Get_PlaceNameG1_1(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // In the En, Es, Fr, Jp and Ru classes, row 0 is the only non-empty row of
            // placeName_G1_1, so _num 1 to 5 returns "".
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G1_1(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G1_1(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G1_1(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G1_1(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G1_1(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G1_1(_num);
                default:
                    // Unknown languages return "Err".
                    return "Err";
            }
        }
        public static string Get_PlaceNameG1_2(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // In the En, Es, Fr, Jp and Ru classes, rows 0 and 1 of placeName_G1_2 hold the area
            // name and subtitle.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G1_2(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G1_2(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G1_2(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G1_2(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G1_2(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G1_2(_num);
                default:
                    return "Err";
            }
        }
        public static string Get_PlaceNameG2(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // This forwards only _num to the chosen class's placeName_G2 getter, and _num must be
            // 0 to 5.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G2(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G2(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G2(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G2(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G2(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G2(_num);
                default:
                    return "Err";
            }
        }
        public static string Get_PlaceNameG3(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // Same routing as the G2 method, reaching each class's placeName_G3 table.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G3(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G3(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G3(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G3(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G3(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G3(_num);
                default:
                    return "Err";
            }
        }
        public static string Get_PlaceNameG4_1(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // In the En, Es, Fr, Jp and Ru classes, placeName_G4_1 holds the same text as
            // placeName_G1_1, so both routers return matching strings for the same _num.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G4_1(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G4_1(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G4_1(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G4_1(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G4_1(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G4_1(_num);
                default:
                    return "Err";
            }
        }
        public static string Get_PlaceNameG4_2(ELang _lang, EPlayType _ePlayType, int _num)
        {
            // In those same classes, placeName_G4_2 matches placeName_G1_2 row for row.
            switch (_lang)
            {
                case ELang._1Ch:
                    return ArcTitleCh.GetPlaceName_G4_2(_num);
                case ELang._2En:
                    return ArcTitleEn.GetPlaceName_G4_2(_num);
                case ELang._3Fr:
                    return ArcTitleFr.GetPlaceName_G4_2(_num);
                case ELang._4Jp:
                    return ArcTitleJp.GetPlaceName_G4_2(_num);
                case ELang._5Ru:
                    return ArcTitleRu.GetPlaceName_G4_2(_num);
                case ELang._6Es:
                    return ArcTitleEs.GetPlaceName_G4_2(_num);
                default:
                    // An ELang value outside _1Ch to _6Es returns "Err".
                    return "Err";
            }
        }
    }
}
