using System;
using System.IO;

namespace PublicLibrary
{
    /// <summary>
    /// Files under the application's folder.
    /// </summary>
    public static class FilePaths
    {
        /// <summary>
        /// The data folder, made when missing; ends with a separator.
        /// </summary>
        public static string DataPath
        {
            get
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                Directory.CreateDirectory(path);
                return path + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// The favourite indicators that the indicator tab bar shows.
        /// </summary>
        public static string user_favouriteIndicator = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "favouriteIndicator.xml");

        /// <summary>
        /// The chart regions and their indicators for each kind of x axis.
        /// </summary>
        public static string regionLayout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "regionLayout.xml");
    }
}
