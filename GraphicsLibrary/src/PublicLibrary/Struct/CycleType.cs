namespace PublicLibrary.Struct
{
    /// <summary>
    /// Chart cycles; every value below cycle_day is intraday.
    /// </summary>
    public enum CycleType
    {
        MIN,
        cycle_day
    }
}
