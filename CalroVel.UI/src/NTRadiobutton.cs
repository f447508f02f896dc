/*
 * Radio button that only adds a designer component container and disposes it with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroVel.UI
{
    public class NTRadioButton : RadioButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Constructors
        public NTRadioButton()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Frees the container created in InitializeComponent, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
