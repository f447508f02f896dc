namespace CalroVel.UI.Grid
{
    /// <summary>
    /// A grid column: its header text, width and sort state.
    /// </summary>
    public class Column
    {
        public Column(string headerText, int width)
        {
            HeaderText = headerText;
            Width = width;
        }

        public string HeaderText { get; set; }
        public int Width { get; set; }
        public bool AllowSort { get; set; } = true;
        public SortMode Sort { get; set; } = SortMode.None;

        /// <summary>
        /// Highlights a cell of this column for one paint after its text changes.
        /// </summary>
        public bool ShowChanged { get; set; }
    }
}
