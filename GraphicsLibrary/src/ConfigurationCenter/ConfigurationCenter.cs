namespace ConfigurationCenter
{
    public static class ConfigurationCenter
    {
        /// <summary>
        /// The default market's name.
        /// </summary>
        public static string eorTW = "CP5";

        /// <summary>
        /// The day-bar file under FilePaths.DataPath: q_dayBase records one after another.
        /// </summary>
        public static string dayLineFile = "dayline.dat";
    }
}
