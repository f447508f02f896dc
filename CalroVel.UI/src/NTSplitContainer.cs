/*
 * A SplitContainer subclass that only adds a designer components container, created in
 * InitializeComponent and disposed together with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroVel.UI
{
    public class NTSplitContainer : SplitContainer
    {
        private IContainer components;

        public NTSplitContainer()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
