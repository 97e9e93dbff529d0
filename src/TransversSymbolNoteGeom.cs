/*
 * Resolves the shared symbol geometries (selected disk, note disk, root, fifth, third and others)
 * from Style resources when the class is first accessed. Each is obtained by applying a Style to a
 * throwaway Path and reading its Data.
 */
using Microsoft.Maui.Controls.Shapes;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex
{
    public class TransversSymbolNoteGeom
    {
        //SignSymbol pour arpeges
        private static readonly Microsoft.Maui.Controls.Style selectedDisk_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["SelectedDisk"];
        /// <summary>
        /// The Style field must be declared above this Path, and the Path above its Geom field,
        /// because static initialisers run in textual order. A missing "SelectedDisk" key throws
        /// during type initialisation.
        /// </summary>
        private static readonly Path selectedDisk_path = new Path { Style = selectedDisk_pathStyle };
        public static Geometry pathStrSelectedDiskGeom = selectedDisk_path.Data;
        private static readonly Microsoft.Maui.Controls.Style diskNote_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["DiskNote"];
        private static readonly Path diskNote_path = new Path { Style = diskNote_pathStyle };
        public static Geometry pathStrDiskNoteGeom = diskNote_path.Data;
        private static readonly Microsoft.Maui.Controls.Style rootSymbole_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["RootSymbole"];
        private static readonly Path rootSymbole_path = new Path { Style = rootSymbole_pathStyle };
        public static Geometry pathStrRootSymboleGeom = rootSymbole_path.Data;
        private static readonly Microsoft.Maui.Controls.Style quinteSymbole_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["QuinteSymbole"];
        private static readonly Path quinteSymbole_path = new Path { Style = quinteSymbole_pathStyle };
        public static Geometry pathStrQuinteSymboleGeom = quinteSymbole_path.Data;
        private static readonly Microsoft.Maui.Controls.Style tierceSymbole_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["TierceSymbole"];
        private static readonly Path tierceSymbole_path = new Path { Style = tierceSymbole_pathStyle };
        public static Geometry pathStrTierceSymboleGeom = tierceSymbole_path.Data;
        private static readonly Microsoft.Maui.Controls.Style autresSymbole_pathStyle = (Microsoft.Maui.Controls.Style)App.currentApp.Resources["AutresSymbole"];
        private static readonly Path autresSymbole_path = new Path { Style = autresSymbole_pathStyle };
        /// <summary>
        /// GetGeomSymbolFromSign returns this geometry for most step values, and for all values out
        /// of range.
        /// </summary>
        public static Geometry pathStrAutresSymboleGeom = autresSymbole_path.Data;

    }
}
