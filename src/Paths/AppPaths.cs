/*
 * Supplies the executable's folder and builds path and setting strings from looked-up text
 * fragments.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace Paths
{
    [StandardModule()]
    sealed class AppPaths
    {
        /// <summary>
        /// This is taken from the executing assembly's location once, when the type is first
        /// initialized.
        /// </summary>
        public static string AppDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        public static string DefaultSetting = AppCore.StringLookup.GetString(20870);

        public static string GetDataFilePath()
        {
            // Places AppDirectory between two looked-up fragments.
            return AppCore.StringLookup.GetString(20294) + AppDirectory + AppCore.StringLookup.GetString(20388);
        }

        public static string GetSettingsName()
        {
            return AppCore.StringLookup.GetString(20546);
        }
    }
}
