/*
 * A borderless 516×376 splash window with no taskbar entry, whose status text can be set from any
 * thread. Setting StatusInfo stores the text, and ChangeStatusText forwards it to SetStatusText on
 * the thread that owns the form. That method does nothing here, so a subclass overrides it to show
 * the text.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;

namespace CalroVel.UI
{
    public class NTSplashForm : NTForm
    {
        private IContainer components;

        public NTSplashForm()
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 376);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "请稍后";
            this.ShowInTaskbar = false;
            this.Text = "请稍后";

            this.ResumeLayout(false);
        }

        private string statusInfo = String.Empty;

        public string StatusInfo
        {
            get { return statusInfo; }

            set
            {
                statusInfo = value;
                ChangeStatusText();
            }
        }

        public void ChangeStatusText()
        {
            try
            {
                // Invoke re-enters this method on the form's own thread, where it takes the else
                // branch. Any exception, such as calling Invoke before the window handle exists,
                // is swallowed and the text is not shown.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(ChangeStatusText));
                else
                    SetStatusText(statusInfo);
            }
            catch (Exception)
            {
            }
        }

        protected virtual void SetStatusText(string _StatusInfo)
        {
        }
    }
}
