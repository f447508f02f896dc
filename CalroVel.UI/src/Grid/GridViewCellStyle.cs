using System.Drawing;
using System.Windows.Forms;

namespace CalroVel.UI.Grid
{
    /// <summary>
    /// Colours and font of a cell. BackColor paints even rows and BackColor1 odd rows; BackColors
    /// and Positions make the header gradient.
    /// </summary>
    public class GridViewCellStyle
    {
        public Font Font { get; set; } = Control.DefaultFont;
        public GridViewContentAlignment Alignment { get; set; } = GridViewContentAlignment.Left;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public Color BackColor1 { get; set; } = Color.FromArgb(240, 244, 248);
        public Color ValueChangedBackColor { get; set; } = Color.FromArgb(255, 230, 150);
        public Color[] BackColors { get; set; } = new Color[] { Color.White, Color.FromArgb(220, 228, 236) };
        public float[] Positions { get; set; } = new float[] { 0f, 1f };
        public Color SelectionLineColor { get; set; } = Color.FromArgb(0, 84, 166);
        public Color SelectionBackColor { get; set; } = Color.FromArgb(148, 165, 173);
        public Color SelectionForeColor { get; set; } = Color.White;
        public Color LineColor { get; set; } = Color.Gray;
    }
}
