/*
 * Describes how a table row is styled: font, size, text color and background color.
 * pdfTableRowStyle wraps both colors in pdfColor, whose constructor turns each predefined color
 * into red, green and blue components written as decimal text between 0 and 1. The style's color
 * properties hand back the enum values through baseColor rather than the component strings.
 */
namespace sharpPDF {
    /// <summary>
    /// Fixed once constructed, since every property is get-only.
    /// </summary>
    public class pdfTableRowStyle {
        private Enumerators.predefinedFont _fontType;
        private int _fontSize;
        private pdfColor _fontColor;
        /// <summary>
        /// The component strings for both colors are worked out in the constructor, once per style.
        /// </summary>
        private pdfColor _bgColor;

        public Enumerators.predefinedFont fontType { get { return _fontType; } }
        public int fontSize { get { return _fontSize; } }
        /// <summary>
        /// Returns the enum value the color was built from, not its components.
        /// </summary>
        public Enumerators.predefinedColor fontColor { get { return _fontColor.baseColor; } }
        public Enumerators.predefinedColor bgColor { get { return _bgColor.baseColor; } }

        public pdfTableRowStyle(Enumerators.predefinedFont fontType, int fontSize, Enumerators.predefinedColor fontColor, Enumerators.predefinedColor bgColor) {
            _fontType = fontType;
            _fontSize = fontSize;
            _fontColor = new pdfColor(fontColor);
            _bgColor = new pdfColor(bgColor);
        }
    }

    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly.
    /// </summary>
    class pdfColor {
        /// <summary>
        /// Each component is a decimal string between 0 and 1, such as "1" for full intensity or
        /// ".5" for half.
        /// </summary>
        private string _rColor;
        private string _gColor;
        private string _bColor;
        private Enumerators.predefinedColor _color;

        public string rColor { get { return _rColor; } }
        public string gColor { get { return _gColor; } }
        public string bColor { get { return _bColor; } }
        public Enumerators.predefinedColor baseColor { get { return _color; } }

        /// <summary>
        /// Enum values not listed in the switch leave all three strings null, but baseColor still
        /// records the value.
        /// </summary>
        public pdfColor(Enumerators.predefinedColor newColor) {
            switch (newColor) {
                // Empty strings rather than numbers mark the absence of a color, and isColor
                // reports the same case as false.
                case Enumerators.predefinedColor.csNoColor:
                    _rColor = "";
                    _gColor = "";
                    _bColor = "";
                    break;
                case Enumerators.predefinedColor.csBlack:
                    _rColor = "0";
                    _gColor = "0";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csWhite:
                    _rColor = "1";
                    _gColor = "1";
                    _bColor = "1";
                    break;
                case Enumerators.predefinedColor.csRed:
                    _rColor = "1";
                    _gColor = "0";
                    _bColor = "0";
                    break;
                // Light shades raise the other two components toward 1: csLightRed keeps red at 1
                // and sets green and blue to .75.
                case Enumerators.predefinedColor.csLightRed:
                    _rColor = "1";
                    _gColor = ".75";
                    _bColor = ".75";
                    break;
                // Dark shades lower the main component: csDarkRed has red at .5 with green and
                // blue at 0.
                case Enumerators.predefinedColor.csDarkRed:
                    _rColor = ".5";
                    _gColor = "0";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csOrange:
                    _rColor = "1";
                    _gColor = ".5";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csLightOrange:
                    _rColor = "1";
                    _gColor = ".75";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csDarkOrange:
                    _rColor = "1";
                    _gColor = ".25";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csYellow:
                    _rColor = "1";
                    _gColor = "1";
                    _bColor = ".25";
                    break;
                case Enumerators.predefinedColor.csLightYellow:
                    _rColor = "1";
                    _gColor = "1";
                    _bColor = ".75";
                    break;
                case Enumerators.predefinedColor.csDarkYellow:
                    _rColor = "1";
                    _gColor = "1";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csBlue:
                    _rColor = "0";
                    _gColor = "0";
                    _bColor = "1";
                    break;
                // Unlike plain blue, csLightBlue mixes all three components: .1, .3 and .75.
                case Enumerators.predefinedColor.csLightBlue:
                    _rColor = ".1";
                    _gColor = ".3";
                    _bColor = ".75";
                    break;
                case Enumerators.predefinedColor.csDarkBlue:
                    _rColor = "0";
                    _gColor = "0";
                    _bColor = ".5";
                    break;
                case Enumerators.predefinedColor.csGreen:
                    _rColor = "0";
                    _gColor = "1";
                    _bColor = "0";
                    break;
                case Enumerators.predefinedColor.csLightGreen:
                    _rColor = ".75";
                    _gColor = "1";
                    _bColor = ".75";
                    break;
                case Enumerators.predefinedColor.csDarkGreen:
                    _rColor = "0";
                    _gColor = ".5";
                    _bColor = "0";
                    break;
                // csCyan here is green .5 with blue 1, not equal green and blue.
                case Enumerators.predefinedColor.csCyan:
                    _rColor = "0";
                    _gColor = ".5";
                    _bColor = "1";
                    break;
                case Enumerators.predefinedColor.csLightCyan:
                    _rColor = ".2";
                    _gColor = ".8";
                    _bColor = "1";
                    break;
                case Enumerators.predefinedColor.csDarkCyan:
                    _rColor = "0";
                    _gColor = ".4";
                    _bColor = ".8";
                    break;
                case Enumerators.predefinedColor.csPurple:
                    _rColor = ".5";
                    _gColor = "0";
                    _bColor = "1";
                    break;
                case Enumerators.predefinedColor.csLightPurple:
                    _rColor = ".75";
                    _gColor = ".45";
                    _bColor = ".95";
                    break;
                case Enumerators.predefinedColor.csDarkPurple:
                    _rColor = ".4";
                    _gColor = ".1";
                    _bColor = ".5";
                    break;
                // Grays use one value for all three components, from .25 for dark gray through .5
                // to .75 for light gray.
                case Enumerators.predefinedColor.csGray:
                    _rColor = ".5";
                    _gColor = ".5";
                    _bColor = ".5";
                    break;
                case Enumerators.predefinedColor.csLightGray:
                    _rColor = ".75";
                    _gColor = ".75";
                    _bColor = ".75";
                    break;
                case Enumerators.predefinedColor.csDarkGray:
                    _rColor = ".25";
                    _gColor = ".25";
                    _bColor = ".25";
                    break;
            }
            // Set after the switch, so the enum is recorded for every input, including values the
            // switch does not handle.
            _color = newColor;
        }

        /// <summary>
        /// Returns false only for csNoColor, so any other value counts as a color, including ones
        /// the constructor does not map.
        /// </summary>
        public bool isColor() {
            if (_color == Enumerators.predefinedColor.csNoColor) return false;
            else return true;
        }
    }
}
