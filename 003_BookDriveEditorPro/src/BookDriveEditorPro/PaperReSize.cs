/*
 * Holds a fixed table of paper sizes, each a display label with width and height in millimetres as
 * strings, plus factors for converting between inches and centimetres.
 */
namespace BookDriveEditorPro
{
    public class PaperReSize
    {
        public const float INCH_TO_CM = 2.54F;
        /// <summary>
        /// Equals 1 / 2.54, rounded to float precision.
        /// </summary>
        public const float CM_TO_INCH = 0.39370078F;

        public string[,] paperSize;

        public PaperReSize()
        {
            // Nine rows of label, width and height. Inch sizes are stored rounded to millimetres:
            // 8.5 in × 25.4 = 215.9, stored as 216. The Custom row has empty width and height
            // strings.
            string[,] p = new string[9, 3];
            p[0,0] = "A2 (420 x 594 mm.)";
            p[0,1] = "420";
            p[0,2] = "594";
            p[1,0] = "A3 (297 x 420 mm.)";
            p[1,1] = "297";
            p[1,2] = "420";
            p[2,0] = "A4 (210 x 297 mm.)";
            p[2,1] = "210";
            p[2,2] = "297";
            p[3,0] = "A5 (148 x 210 mm.)";
            p[3,1] = "148";
            p[3,2] = "210";
            p[4,0] = "B4 (250 x 353 mm.)";
            p[4,1] = "250";
            p[4,2] = "353";
            p[5,0] = "B5 (176 x 250 mm.)";
            p[5,1] = "176";
            p[5,2] = "250";
            p[6,0] = "Legal (8.5 x 14 in.)";
            p[6,1] = "216";
            p[6,2] = "356";
            p[7,0] = "Letter (8.5 x 11 in.)";
            p[7,1] = "216";
            p[7,2] = "279";
            p[8,0] = "Custom";
            p[8,1] = "";
            p[8,2] = "";

            paperSize = p;
        }
    }
}
