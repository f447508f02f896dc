namespace GraphicsLibrary
{
    /// <summary>
    /// Some texts are kept as ids; the text behind the ids is not part of this source, so an id
    /// stands for itself.
    /// </summary>
    internal static class StringLookup
    {
        internal static string ah(int id)
        {
            return id.ToString();
        }
    }
}
