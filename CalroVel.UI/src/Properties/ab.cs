namespace CalroVel.UI.Properties
{
    /// <summary>
    /// Resource names are kept as ids; the text behind the ids is not part of this source, so an
    /// id stands for itself.
    /// </summary>
    internal static class ab
    {
        internal static string bu(int id)
        {
            return id.ToString();
        }
    }
}
