/*
 * Builds note-shape and interval-shape geometries from styles in the application's resource
 * dictionary. It maps note names, interval names and 0–11 step numbers to those geometries, to the
 * symbol geometries of TransversSymbolNoteGeom, and to colour brushes. Each geometry is taken by
 * creating a Path, applying a named Style and reading back its Data during static initialisation,
 * so App.currentApp and its resources must be ready before any member is first used. Note lookups
 * normalise the name first. Unknown input falls back to App.NoShapeGeom or to App.color_A.
 */
using Microsoft.Maui.Controls.Shapes;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex
{
    public static class TransversNotePath
    {

        /// <summary>
        /// The Path exists only so that the Style's setters fill in its Data. If the key "1_path"
        /// is missing or is not a Style, the indexer or the cast throws during type initialisation,
        /// and the whole class becomes unusable.
        /// </summary>
        private static readonly Path a1_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["1_path"] };
        /// <summary>
        /// Static initialisers run in textual order, so each private Path must stay declared above
        /// the Geom field that reads it; otherwise Data is read from a null field. These public
        /// fields are not readonly, so reassigning one changes what the lookups below return.
        /// </summary>
        public static Geometry pathStr1Geom = a1_path.Data;
        /// <summary>
        /// Flattened intervals use keys prefixed with "b", matching the names produced by
        /// GetIntervalFromSign.
        /// </summary>
        private static readonly Path ab2_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["b2_path"] };
        public static Geometry pathStrb2Geom = ab2_path.Data;
        private static readonly Path a2_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["2_path"] };
        public static Geometry pathStr2Geom = a2_path.Data;
        private static readonly Path ab3_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["b3_path"] };
        public static Geometry pathStrb3Geom = ab3_path.Data;
        private static readonly Path a3_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["3_path"] };
        public static Geometry pathStr3Geom = a3_path.Data;
        private static readonly Path a4_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["4_path"] };
        public static Geometry pathStr4Geom = a4_path.Data;
        private static readonly Path ab5_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["b5_path"] };
        public static Geometry pathStrb5Geom = ab5_path.Data;
        private static readonly Path a5_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["5_path"] };
        public static Geometry pathStr5Geom = a5_path.Data;
        private static readonly Path ab6_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["b6_path"] };
        public static Geometry pathStrb6Geom = ab6_path.Data;
        private static readonly Path a6_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["6_path"] };
        public static Geometry pathStr6Geom = a6_path.Data;
        private static readonly Path ab7_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["b7_path"] };
        public static Geometry pathStrb7Geom = ab7_path.Data;
        private static readonly Path a7_path = new () { Style = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["7_path"] };
        public static Geometry pathStr7Geom = a7_path.Data;

        /// <summary>
        /// The note shapes also keep their Style in a field of its own; the Path-then-Data order
        /// rule above applies in the same way.
        /// </summary>
        private static readonly Microsoft.Maui.Controls.Style aA_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["A_path"];
        private static readonly Path aA_path = new () { Style = aA_pathStyle };
        public static Geometry pathStrAGeom = aA_path.Data;
        /// <summary>
        /// Flat notes keep "b" in their keys, while sharp notes are spelled with "d" in their keys,
        /// as in "Cd_path" and "Fd_path".
        /// </summary>
        private static readonly Microsoft.Maui.Controls.Style aBb_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["Bb_path"];
        private static readonly Path aBb_path = new () { Style = aBb_pathStyle };
        public static Geometry pathStrBbGeom = aBb_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aB_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["B_path"];
        private static readonly Path aB_path = new () { Style = aB_pathStyle };
        public static Geometry pathStrBGeom = aB_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aC_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["C_path"];
        private static readonly Path aC_path = new () { Style = aC_pathStyle };
        public static Geometry pathStrCGeom = aC_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aCd_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["Cd_path"];
        private static readonly Path aCd_path = new () { Style = aCd_pathStyle };
        public static Geometry pathStrCdGeom = aCd_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aD_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["D_path"];
        private static readonly Path aD_path = new () { Style = aD_pathStyle };
        public static Geometry pathStrDGeom = aD_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aEb_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["Eb_path"];
        private static readonly Path aEb_path = new () { Style = aEb_pathStyle };
        public static Geometry pathStrEbGeom = aEb_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aE_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["E_path"];
        private static readonly Path aE_path = new () { Style = aE_pathStyle };
        public static Geometry pathStrEGeom = aE_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aF_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["F_path"];
        private static readonly Path aF_path = new () { Style = aF_pathStyle };
        public static Geometry pathStrFGeom = aF_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aFd_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["Fd_path"];
        private static readonly Path aFd_path = new () { Style = aFd_pathStyle };
        public static Geometry pathStrFdGeom = aFd_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aG_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["G_path"];
        private static readonly Path aG_path = new () { Style = aG_pathStyle };
        public static Geometry pathStrGGeom = aG_path.Data;
        private static readonly Microsoft.Maui.Controls.Style aGd_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["Gd_path"];
        private static readonly Path aGd_path = new () { Style = aGd_pathStyle };
        public static Geometry pathStrGdGeom = aGd_path.Data;

        /// <summary>
        /// Only a SolidColorBrush has a single colour to return; a gradient brush or a null brush
        /// gives null, so callers must handle null.
        /// </summary>
        public static Microsoft.Maui.Graphics.Color GetColorFromBrush(Microsoft.Maui.Controls.Brush brush)
        {
            if (brush is Microsoft.Maui.Controls.SolidColorBrush solidColorBrush)
            {
                return solidColorBrush.Color;
            }
            return null;
        }
        //RecupereUneColorBrushDepuisUneNoteStr
        public static Microsoft.Maui.Controls.Brush GetColorFromNoteStr(this string noteStr)
        {
            // App.color_A is the fallback, so an unrecognised note name gets A's colour rather
            // than no colour. Because this is an extension method, a null string throws at the
            // first Replace.
            Microsoft.Maui.Controls.Brush brush = App.color_A;
            // Normalisation example: "Cd2" becomes "C#2" and then "C#", and "Bb3" becomes "Bb".
            // Only the digits 1, 2 and 3 are removed, so "A4" stays "A4", matches no case and gets
            // the fallback.
            noteStr = noteStr.Replace("d", "#")
                                .Replace("1", "")
                                .Replace("2", "")
                                .Replace("3", "");
            // Matching is exact and case-sensitive. The only flats are Bb and Eb and the only
            // sharps are C#, F# and G#, so spellings such as "A#" or "Db" fall to the fallback.
            switch (noteStr)
            {
                case "A":
                    brush = App.color_A;
                    break;
                case "Bb":
                    brush = App.colorBb;
                    break;
                case "B":
                    brush = App.color_B;
                    break;
                case "C":
                    brush = App.color_C;
                    break;
                case "C#":
                    brush = App.colorCd;
                    break;
                case "D":
                    brush = App.color_D;
                    break;
                case "Eb":
                    brush = App.colorEb;
                    break;
                case "E":
                    brush = App.color_E;
                    break;
                case "F":
                    brush = App.color_F;
                    break;
                case "F#":
                    brush = App.colorFd;
                    break;
                case "G":
                    brush = App.color_G;
                    break;
                case "G#":
                    brush = App.colorGd;
                    break;
            }

            return brush;
        }
        //RecupereUneGeometrywPathDepuisUneNoteStr
        public static Geometry GetPathStrFromNoteStr(string noteStr)
        {
            // App.NoShapeGeom is returned for any name that no case matches.
            Geometry pathStrGeom = App.NoShapeGeom;
            // This is the same normalisation as in GetColorFromNoteStr; both must change together
            // so that a note's colour and shape keep agreeing.
            noteStr = noteStr.Replace("d", "#")
                                .Replace("1", "")
                                .Replace("2", "")
                                .Replace("3", "");
            switch (noteStr)
            {
                case "A":
                    pathStrGeom = pathStrAGeom;
                    break;
                case "Bb":
                    pathStrGeom = pathStrBbGeom;
                    break;
                case "B":
                    pathStrGeom = pathStrBGeom;
                    break;
                case "C":
                    pathStrGeom = pathStrCGeom;
                    break;
                case "C#":
                    pathStrGeom = pathStrCdGeom;
                    break;
                case "D":
                    pathStrGeom = pathStrDGeom;
                    break;
                case "Eb":
                    pathStrGeom = pathStrEbGeom;
                    break;
                case "E":
                    pathStrGeom = pathStrEGeom;
                    break;
                case "F":
                    pathStrGeom = pathStrFGeom;
                    break;
                case "F#":
                    pathStrGeom = pathStrFdGeom;
                    break;
                case "G":
                    pathStrGeom = pathStrGGeom;
                    break;
                case "G#":
                    pathStrGeom = pathStrGdGeom;
                    break;
            }

            return pathStrGeom;
        }
        //RecupereUneGeometrywPathDepuisUnintervalStr
        public static Geometry GetPathStrFromIntervalStr(string intervalStr)
        {
            // Interval names are not normalised and must match exactly, such as "b3"; "#4" or " 3"
            // gets App.NoShapeGeom.
            Geometry pathStrGeom = App.NoShapeGeom;
            switch (intervalStr)
            {
                case "1":
                    pathStrGeom = pathStr1Geom;
                    break;
                case "b2":
                    pathStrGeom = pathStrb2Geom;
                    break;
                case "2":
                    pathStrGeom = pathStr2Geom;
                    break;
                case "b3":
                    pathStrGeom = pathStrb3Geom;
                    break;
                case "3":
                    pathStrGeom = pathStr3Geom;
                    break;
                case "4":
                    pathStrGeom = pathStr4Geom;
                    break;
                case "b5":
                    pathStrGeom = pathStrb5Geom;
                    break;
                case "5":
                    pathStrGeom = pathStr5Geom;
                    break;
                case "b6":
                    pathStrGeom = pathStrb6Geom;
                    break;
                case "6":
                    pathStrGeom = pathStr6Geom;
                    break;
                case "7":
                    pathStrGeom = pathStr7Geom;
                    break;
                case "b7":
                    pathStrGeom = pathStrb7Geom;
                    break;
            }
            return pathStrGeom;
        }
        //RecupereUnIntervalStrDepuisUnsignAvecReference12
        public static string GetIntervalFromSign(int sign)
        {
            string intervalStr = "";
            // The values 0 through 11 map in order to the twelve interval names; for example 7
            // gives "5" and 10 gives "b7". Every name produced here is a case in
            // GetPathStrFromIntervalStr, so chaining the two always yields an interval geometry
            // rather than NoShapeGeom.
            switch (sign)
            {
                case 0:
                    intervalStr = "1";
                    break;
                case 1:
                    intervalStr = "b2";
                    break;
                case 2:
                    intervalStr = "2";
                    break;
                case 3:
                    intervalStr = "b3";
                    break;
                case 4:
                    intervalStr = "3";
                    break;
                case 5:
                    intervalStr = "4";
                    break;
                case 6:
                    intervalStr = "b5";
                    break;
                case 7:
                    intervalStr = "5";
                    break;
                case 8:
                    intervalStr = "b6";
                    break;
                case 9:
                    intervalStr = "6";
                    break;
                case 10:
                    intervalStr = "b7";
                    break;
                case 11:
                    intervalStr = "7";
                    break;
                // No modulo is applied, so 12 gives "5" and not "1", and negative values do the
                // same.
                default:
                    intervalStr = "5";
                    break;
            }
            return intervalStr;
        }

        /// <summary>
        /// Picks a symbol geometry from TransversSymbolNoteGeom: the root symbol for 0, the third
        /// symbol for 4, the fifth symbol for 7, and the "others" symbol for all remaining values,
        /// including those out of range. The first call triggers that class's own resource-based
        /// initialisation.
        /// </summary>
        public static Geometry GetGeomSymbolFromSign(int sign, string chordColor)
        {
            // Every branch, including default, overwrites this value, so NoShapeGeom is never
            // returned here.
            Geometry geomSymbolPath = App.NoShapeGeom;
            switch (sign)
            {
                case 0:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrRootSymboleGeom;
                    break;
                case 1:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 2:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 3:// pour les accord majeur
                    if (chordColor.Contains("#9"))
                        geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    else
                        geomSymbolPath = TransversSymbolNoteGeom.pathStrTierceSymboleGeom;
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 4:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrTierceSymboleGeom;
                    break;
                case 5:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 6:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 7:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrQuinteSymboleGeom;
                    break;
                case 8:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 9:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 10:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                case 11:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
                default:
                    geomSymbolPath = TransversSymbolNoteGeom.pathStrAutresSymboleGeom;
                    break;
            }

            return geomSymbolPath;
        }


    }
}
