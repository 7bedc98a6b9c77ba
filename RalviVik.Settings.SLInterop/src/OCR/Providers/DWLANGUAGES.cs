/*
 * Gives each language code a fixed integer value: four members have negative values, and the rest
 * run from 0 to 38 with one gap.
 */
namespace RalviVik.OCR.Providers {

    public enum DWLANGUAGES {
        LANG_AUTO = -2,

        /// <summary>
        /// The three LANG_ALL members take the consecutive values -1024 to -1022, kept apart from
        /// LANG_AUTO at -2.
        /// </summary>
        LANG_ALL = -1024,

        LANG_ALL_LATIN = -1023,

        LANG_ALL_ASIAN = -1022,

        LANG_ENG = 0,

        LANG_GER = 1,

        LANG_FRE = 2,

        LANG_SPA = 3,

        LANG_ITA = 4,

        LANG_SWE = 5,

        LANG_NOR = 6,

        LANG_DUT = 7,

        LANG_FIN = 8,

        LANG_DAN = 9,

        LANG_POR = 10,

        LANG_ICE = 11,

        LANG_CAT = 12,

        LANG_MAL = 13,

        LANG_GRE = 14,

        LANG_POL = 15,

        LANG_CZH = 16,

        LANG_SLK = 17,

        LANG_HUN = 18,

        LANG_SLN = 19,

        LANG_CRO = 20,

        LANG_ROM = 21,

        LANG_ALB = 22,

        LANG_TUR = 23,

        LANG_EST = 24,

        LANG_LAT = 25,

        LANG_LIT = 26,

        /// <summary>
        /// No member has the value 27, so casting 27 to this enum gives a value with no name.
        /// </summary>
        LANG_SRB = 28,

        LANG_MAC = 29,

        LANG_MOL = 30,

        LANG_BUL = 31,

        LANG_BEL = 32,

        LANG_RUS = 33,

        LANG_JPN = 34,

        LANG_CHS = 35,

        LANG_CHT = 36,

        LANG_KRN = 37,

        LANG_THA = 38,
    }
}
