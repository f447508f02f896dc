/*
 * Numeric up-down box that throws away every typed '.' character. This stops a decimal point from
 * being entered from the keyboard.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroVel.UI
{
    public class NTNumericUpDown : NumericUpDown
    {
        private IContainer components = null;
        public NTNumericUpDown()
        {
            this.InitializeComponent();
            this.KeyPress += new KeyPressEventHandler(this.NTNumericUpDown_KeyPress);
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

        /// <summary>
        /// Setting Handled to true drops the character before the control sees it. Every other key,
        /// including ',', goes through unchanged.
        /// </summary>
        private void NTNumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
