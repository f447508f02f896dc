/*
 * Flat, borderless button that shows its state through its background image. Mouse enter and leave
 * and Enabled changes call ChangeImage, which always shows UnenableImage while the button is
 * disabled and falls back to DefaultImage when the image for the hovered state is null. A resize
 * snaps the button to the size of the current background image.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace CalroVel.UI
{
    /// <summary>
    /// Setting an image property does not redraw the button; the new image appears only when the
    /// next enter, leave or Enabled change calls ChangeImage.
    /// </summary>
    public class NTPictureButton : Button
    {
        private System.Drawing.Image defaultImage;
        private System.Drawing.Image mouseEnterImage;
        private System.Drawing.Image mouseLeaveImage;
        private System.Drawing.Image unenableImage;
        private IContainer components = null;

        public NTPictureButton()
            : base()
        {
            this.InitializeComponent();
            Image showImage = BackgroundImage;
        }

        /// <summary>
        /// 默认图片
        /// </summary>
        public Image DefaultImage
        {
            get
            {
                return defaultImage;
            }
            set
            {
                defaultImage = value;
            }
        }

        /// <summary>
        /// 鼠标进入图片
        /// </summary>
        public Image MouseEnterImage
        {
            get
            {
                return mouseEnterImage;
            }
            set
            {
                mouseEnterImage = value;
            }
        }

        /// <summary>
        /// 鼠标移出图片
        /// </summary>
        public Image MouseLeaveImage
        {
            get
            {
                return mouseLeaveImage;
            }
            set
            {
                mouseLeaveImage = value;
            }
        }

        /// <summary>
        /// 不可用图片
        /// </summary>
        public Image UnenableImage
        {
            get
            {
                return unenableImage;
            }
            set
            {
                unenableImage = value;
            }
        }

        private void MouseEnterHandler(object sender, System.EventArgs e)
        {
            this.ChangeImage(MouseEnterImage);
        }

        private void MouseLeaveHandler(object sender, System.EventArgs e)
        {
            this.ChangeImage(MouseLeaveImage);
        }

        /// <summary>
        /// Whenever the button is resized while it has a background image, its size is reset to the
        /// image's pixel size. With no image, any size is kept.
        /// </summary>
        private void ButtonResizeHandler(object sender, System.EventArgs e)
        {
            if (this.BackgroundImage == null)
            {
                return;
            }

            this.Width = this.BackgroundImage.Width;
            this.Height = this.BackgroundImage.Height;
        }

        private void EnabledChangeHandler(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.ChangeImage(DefaultImage);
            }
            else
            {
                this.ChangeImage(UnenableImage);

            }
        }

        /// <summary>
        /// The disabled check comes first, so a disabled button shows UnenableImage even when it is
        /// hovered. If that image is null, no background image is shown.
        /// </summary>
        private void ChangeImage(Image img)
        {
            if (!this.Enabled)
            {
                img = UnenableImage;
            }
            else if (img == null)
            {
                img = DefaultImage;
            }

            this.BackgroundImage = img;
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
        private void InitializeComponent()
        {
            // 
            // NTPictureButton
            // 
            this.SuspendLayout();

            this.BackColor = System.Drawing.SystemColors.Control;
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseVisualStyleBackColor = false;
            this.MouseLeave += new System.EventHandler(this.MouseLeaveHandler);
            this.Resize += new System.EventHandler(this.ButtonResizeHandler);
            this.EnabledChanged += new System.EventHandler(this.EnabledChangeHandler);
            this.MouseEnter += new System.EventHandler(this.MouseEnterHandler);

            this.ResumeLayout(false);
        }
        #endregion

    }
}
