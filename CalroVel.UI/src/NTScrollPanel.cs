/*
 * Scroll control whose content is an inner Panel. The constructor makes that panel the content
 * control, turns off horizontal scrolling and then applies a fixed color scheme. Callers put child
 * controls into the inner panel through AddControl and ClearControls, and set its height and
 * padding through two properties.
 */
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using CalroVel.UI.Scroll;

namespace CalroVel.UI
{
    public class NTScrollPanel : ScrollControl
    {
        // 设计变量
        private IContainer components = null;

        /// <summary>
        /// The content panel; all child controls and the height and padding settings go to it.
        /// </summary>
        private Panel ScrollPanel;

        public NTScrollPanel()
            : base()
        {
            // 初始化
            this.InitializeComponent();

            // The style is applied after InitializeComponent, once the content panel is in place.
            this.SetScrollControlStyle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //初始化设置
        private void InitializeComponent()
        {
            this.ScrollPanel = new Panel();
            this.components = new System.ComponentModel.Container();

            this.ScrollPanel.Location = new Point(0, 0);
            this.ContentContrl = ScrollPanel;

            ShowHorizontalScroll = false;
        }

        /// <summary>
        /// 滚动区域高度。
        /// </summary>
        public int SrcollHeight
        {
            // Reads and writes the inner panel's height, not the height of this control.
            get
            {
                return this.ScrollPanel.Height;
            }
            set
            {
                this.ScrollPanel.Height = value;
            }
        }

        /// <summary>
        /// 边距 
        /// </summary>
        public Padding ContainerPadding
        {
            get
            {
                return ScrollPanel.Padding;
            }
            set
            {
                ScrollPanel.Padding = value;
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Adds the control to the inner panel rather than to this control's own Controls
        /// collection.
        /// </summary>
        public void AddControl(Control ctrl)
        {
            ScrollPanel.Controls.Add(ctrl);
        }

        public void ClearControls()
        {
            ScrollPanel.Controls.Clear();
        }
        #region Private Methods

        // 设置颜色
        private void SetScrollControlStyle()
        {
            // Holds the colors of the track, the thumb and the top button. They are assigned to
            // Style all at once at the end.
            ScrollStyle appearance = new ScrollStyle();

            // 滚动条区域颜色
            appearance.ScrollBorderColor = Color.FromArgb(140, 162, 198);
            appearance.ScrollBackColorBegin = Color.FromArgb(184, 206, 215);
            appearance.ScrollBackColorEnd = Color.FromArgb(222, 237, 243);

            // 滚动滑块颜色
            appearance.ScrollerBorderColor = Color.FromArgb(146, 166, 200);
            appearance.ScrollerBackColorBegin = Color.FromArgb(230, 241, 245);
            appearance.ScrollerBackColorEnd = Color.FromArgb(186, 209, 217);
            appearance.ScrollerHanderColorBegin = Color.FromArgb(226, 236, 240);
            appearance.ScrollerHanderColorMiddle = Color.FromArgb(119, 144, 186);
            appearance.ScrollerHanderColorEnd = Color.FromArgb(173, 196, 209);

            //滚动顶部按钮颜色
            appearance.ScrollHeaderBorderColor = Color.FromArgb(25, 105, 138);
            appearance.ScrollHeaderLightColorBegin = Color.FromArgb(176, 207, 215);
            appearance.ScrollHeaderLightColorEnd = Color.FromArgb(220, 231, 244);
            appearance.ScrollHeaderArrowColor = Color.FromArgb(42, 86, 149);

            this.Style = appearance;
        }

        #endregion
    }
}
