using System.ComponentModel;
using System.Windows.Forms;

namespace CalroVel.UI
{
    /// <summary>
    /// The message dialog uses this panel for its gradient title bar.
    /// </summary>
    public class NTPanel : Panel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public NTPanel()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // All three styles together make the background and the Paint handlers draw into one
            // off-screen buffer, so the custom painting doesn't flicker while the dialog is
            // dragged.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
