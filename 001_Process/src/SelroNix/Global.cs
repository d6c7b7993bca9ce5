namespace SelroNix {
    namespace Enumerators
    {
        public enum predefinedFont
        {
            /// <summary>
            /// Numbering starts at 1, so zero or a default value matches no font; later members
            /// count up from here.
            /// </summary>
            csHelvetica = 1,
            csHelveticaBold,
            csHelveticaOblique,
            csHelvetivaBoldOblique,
            csCourier,
            csCourierBold,
            csCourierOblique,
            csCourierBoldOblique,
            csTimes,
            csTimesBold,
            csTimesOblique,
            csTimesBoldOblique
        }

        public enum predefinedLineStyle
        {
            csNormal,
            csOutlinedSmall,
            csOutlined,
            csOutlinedBig
        }

        public enum predefinedMarkerStyle
        {
            /// <summary>
            /// Zero is unnamed here too, so a default value is no marker style.
            /// </summary>
            csArabic = 1,
            csRoman = 2
        }
    }
}
