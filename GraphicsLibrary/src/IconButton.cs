using System.Drawing;

namespace GraphicsLibrary
{
    /// <summary>
    /// A checkable button that shows an icon in its centre.
    /// </summary>
    public class IconButton : ButtonCheckable
    {
        private Icon icon;

        public Icon Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                Invalidate(false);
            }
        }

        protected override void DrawButtonTextOrImage(Graphics g)
        {
            if (icon != null)
                g.DrawIcon(icon, (Width - icon.Width) / 2, (Height - icon.Height) / 2);
        }
    }
}
