namespace CalroVel.UI.Grid
{
    /// <summary>
    /// One cell's text. TextChanged is set when a new text differs from the old one; GridView
    /// clears it after painting the highlight once.
    /// </summary>
    public class Cell
    {
        private string text = string.Empty;

        public Cell(GridViewCellStyle style)
        {
            Style = style;
        }

        public string Text
        {
            get { return text; }
            set
            {
                string newText = value ?? string.Empty;
                if (newText != text)
                    TextChanged = true;
                text = newText;
            }
        }

        public string DisplayText
        {
            get { return text; }
        }

        public GridViewCellStyle Style { get; set; }

        public bool TextChanged { get; set; }
    }
}
