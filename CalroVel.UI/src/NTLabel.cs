/*
 * Paints a label with an optional one-pixel border; setting BorderColer invalidates, so OnPaint
 * redraws the border over the base label content.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalroVel.UI
{
    /// <summary>
    /// Label with an optional 1 px border. Color.Empty draws no border.
    /// </summary>
    public class NTLabel : Label
    {
        private Color borderColer = Color.Empty;

        public Color BorderColer
        {
            get { return borderColer; }
            set
            {
                borderColer = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderColer != Color.Empty)
            {
                // The rectangle spans Width - 1 by Height - 1 so its right and bottom edges stay
                // on visible pixels.
                using (Pen pen = new Pen(borderColer))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
