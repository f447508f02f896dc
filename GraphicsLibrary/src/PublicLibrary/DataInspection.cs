namespace PublicLibrary
{
    public static class DataInspection
    {
        /// <summary>
        /// Parses text as a float in the current culture; on failure value becomes 0.
        /// </summary>
        public static bool IsFloatToSingle(string text, ref float value)
        {
            return float.TryParse(text, out value);
        }
    }
}
