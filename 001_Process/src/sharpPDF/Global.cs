/*
 * Groups the enumerations for predefined fonts, line styles, markers and colors.
 */
namespace sharpPDF {
    namespace Enumerators
    {
        public enum predefinedFont
        {
            /// <summary>
            /// Numbering starts at 1, so the default zero value matches no member; later members
            /// count up, making csCourier 5 and csTimesBoldOblique 12.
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
            /// <summary>
            /// csNormal is zero and so the default line style.
            /// </summary>
            csNormal,
            csOutlinedSmall,
            csOutlined,
            csOutlinedBig
        }

        public enum predefinedMarkerStyle
        {
            /// <summary>
            /// Values also start at 1, so a zero value names no style.
            /// </summary>
            csArabic = 1,
            csRoman = 2
        }

        public enum predefinedColor
        {
            /// <summary>
            /// csNoColor takes 0, so an unset field of this type reads as csNoColor.
            /// </summary>
            csNoColor,
            csBlack,
            csWhite,
            csRed,
            csLightRed,
            csDarkRed,
            csOrange,
            csLightOrange,
            csDarkOrange,
            csYellow,
            csLightYellow,
            csDarkYellow,
            csBlue,
            csLightBlue,
            csDarkBlue,
            csGreen,
            csLightGreen,
            csDarkGreen,
            csCyan,
            csLightCyan,
            csDarkCyan,
            csPurple,
            csLightPurple,
            csDarkPurple,
            csGray,
            csLightGray,
            csDarkGray
        }

        public enum columnAlign
        {
        }

        public enum columnSize
        {
        }
    }
}
