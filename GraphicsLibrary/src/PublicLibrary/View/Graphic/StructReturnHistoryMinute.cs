namespace PublicLibrary.View.Graphic
{
    /// <summary>
    /// One day of history minutes returned for a request.
    /// </summary>
    public struct StructReturnHistoryMinute
    {
        public bool IsDataValid;
        public Q_minBase[] HistoryMinutes;
    }
}
