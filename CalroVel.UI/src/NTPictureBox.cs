using System.ComponentModel;
using System.Windows.Forms;

namespace CalroVel.UI
{
    /// <summary>
    /// Adds only a designer container, so all behaviour comes from the base PictureBox. The message
    /// dialog shows its 32×32 icon in one.
    /// </summary>
    public class NTPictureBox : PictureBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 图片框构造函数
        /// </summary>
        public NTPictureBox()
            : base()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放资源</param>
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
