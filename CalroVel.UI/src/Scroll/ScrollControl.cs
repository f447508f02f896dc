/*
 * Wraps one content control in a viewport with a horizontal bar docked at the bottom and a
 * vertical bar docked at the right, and scrolls the content by moving its Location. Whenever this
 * control or the content changes size, ScrollControl_SizeChanged compares the content with the
 * space left beside the bars and shows or hides each bar. It then passes the sizes to the bars
 * through SetContentSize. The bars report a new content offset through ScrolledEvent, and the two
 * Scrolled handlers write it into the content's Location. Mouse wheel and arrow keys on the
 * content are passed on to the bars' Scroll method.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalroVel.UI.Scroll
{
    /// <summary>
    /// 滚动控件
    /// 支持键盘、鼠标滚轮滚动
    /// </summary>
	public class ScrollControl : Control
	{
        /// <summary>
        /// 固定显示横向滚动条（默认：自动显示/隐藏横向滚动条）
        /// </summary>
        private bool showHorizontalScrollAlways = false;
        /// <summary>
        /// 固定显示纵向滚动条（默认：自动显示/隐藏纵向滚动条）
        /// </summary>
        private bool showVerticalScrollAlways = false;
        /// <summary>
        /// 显示横向滚动条
        /// </summary>
        private bool showHorizontalScroll = true;
        /// <summary>
        /// 显示纵向滚动条
        /// </summary>
        private bool showVerticalScroll = true;
        /// <summary>
        /// 内容控件与滚动控件的距离
        /// </summary>
        private Padding contentControlMargin = new Padding(0);
        /// <summary>
        /// 内容控件
        /// </summary>
        private Control contentControl;
        /// <summary>
        /// 容器
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 横向滚动条
        /// </summary>
        private HorizontalScroll horizontalScroll;
        /// <summary>
        /// 纵向滚动条
        /// </summary>
        private VerticalScroll verticalScroll;

        /// <summary>
        /// 构造函数中初始化滚动事件处理函数
        /// </summary>
        public ScrollControl()
		{
			// Creates both bars and adds them as children 0 and 1; it must run before the hookups
			// below, which read the bar fields.
			InitializeComponent();
            // Each bar reports the content offset it wants; horizontal offsets go to X and
            // vertical ones to Y.
            horizontalScroll.ScrolledEvent += new HorizontalScroll.ScrolledEventHandle(Scroll_Scrolled);
            verticalScroll.ScrolledEvent += new VerticalScroll.ScrolledEventHandle(ContentL_Scrolled);
		}

        #region public 属性

        /// <summary>
        /// 横向滚动条是否显示
        /// </summary>
        public bool ShowHorizontalScroll
        {
            get { return showHorizontalScroll; }
            set
            {
                // The flag also decides layout: when false, ScrollControl_SizeChanged stretches
                // the content to the viewport width instead of showing the bar.
                showHorizontalScroll = value;
                horizontalScroll.Visible = value;
            }
        }

        /// <summary>
        /// 纵向滚动条是否显示
        /// </summary>
        public bool ShowVerticalScroll
        {
            get { return showVerticalScroll; }
            set
            {
                showVerticalScroll = value;
                verticalScroll.Visible = value;
            }
        }

        /// <summary>
        /// 固定横向滚动条（默认：自动显示/隐藏横向滚动条）
        /// </summary>
        public bool AlwaysShowHorizontalScroll
        {
            get { return showHorizontalScrollAlways; }
            set
            {
                // Setting true forces the bar visible at once; setting false hides nothing here,
                // and the next size-change pass decides whether the bar stays.
                showHorizontalScrollAlways = value;
                if (showHorizontalScrollAlways)
                {
                    horizontalScroll.Visible = true;
                }
            }
        }

        /// <summary>
        /// 固定显示纵向滚动条（默认：自动显示/隐藏纵向滚动条）
        /// </summary>
        public bool AlwaysShowVerticalScroll
        {
            get { return showVerticalScrollAlways; }
            set
            {
                // As with the horizontal setting, false only takes effect on the next size change,
                // which may then hide the bar if the content fits.
                showVerticalScrollAlways = value;
                if (showVerticalScrollAlways)
                {
                    verticalScroll.Visible = true;
                }
            }
        }

        /// <summary>
        /// 横向滚动条的大小
        /// </summary>
        public int HorizontalScrollSize
        {
            // Thickness of the bottom bar, 13 px as created; layout subtracts it from the viewport
            // height while the bar is visible.
            get { return horizontalScroll.Height; }
            set { horizontalScroll.Height = value; }
        }

        /// <summary>
        /// 纵向滚动条的大小
        /// </summary>
        public int VerticalScrollSize
        {
            // Thickness of the right bar, 13 px as created; layout subtracts it from the viewport
            // width while the bar is visible.
            get { return verticalScroll.Width; }
            set { verticalScroll.Width = value; }
        }

        /// <summary>
        /// 横向滚动条是否显示
        /// </summary>
        public bool HorizontalScrollVisible
        {
            // Reports actual visibility, which can be false while ShowHorizontalScroll is true,
            // because layout auto-hides the bar when the content fits.
            get { return horizontalScroll.Visible; }
        }

        /// <summary>
        /// 纵向滚动条是否显示
        /// </summary>
        public bool VerticalScrollVisible
        {
            get { return verticalScroll.Visible; }
        }

        /// <summary>
        /// 内容控件的与滚动条控格的距离
        /// </summary>
        public Padding ContentControlMargin
        {
            get { return contentControlMargin; }
            set
            {
                // No layout runs here; the new margin is applied on the next size change of this
                // control or of the content.
                contentControlMargin = value;
            }
        }

        /// <summary>
        /// 内容控件
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control ContentContrl
        {
            get { return contentControl; }
            set
            {
                // The previous content control is let go along with its handlers.
                if (contentControl != null)
                {
                    // Handlers come off the old content so it no longer drives this control's
                    // layout or scrolling.
                    contentControl.SizeChanged -= new EventHandler(ScrollControl_SizeChanged);
                    contentControl.MouseWheel -= new MouseEventHandler(ContentL_MouseWheel);
                    contentControl.KeyDown -= new KeyEventHandler(ContentL_KeyDown);
                }
                contentControl = value;
                // The two bars are children 0 and 1, so a third child is the previous content,
                // which is removed before the new one is added.
                if (this.Controls.Count == 3)
                {
                    this.Controls.RemoveAt(2);
                }
                this.Controls.Add(contentControl);
                // Removing before adding keeps exactly one SizeChanged subscription on this
                // control when the content is replaced several times.
                this.SizeChanged -= new EventHandler(ScrollControl_SizeChanged);
                this.SizeChanged += new EventHandler(ScrollControl_SizeChanged);
                // From here on, layout runs when either this control or the content is resized,
                // and wheel and arrow keys on the content move the bars.
                ContentContrl.SizeChanged += new EventHandler(ScrollControl_SizeChanged);
                ContentContrl.MouseWheel += new MouseEventHandler(ContentL_MouseWheel);
                ContentContrl.KeyDown += new KeyEventHandler(ContentL_KeyDown);
            }
        }

        /// <summary>
        /// 滚动条的样式
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollStyle Style
        {
            // Reads the horizontal bar's style; the setter gives each bar its own clone, so later
            // edits to the passed object or to one bar's style do not reach the other.
            get { return horizontalScroll.Style; }
            set
            {
                horizontalScroll.Style = value.Clone();
                verticalScroll.Style = value.Clone();
            }
        }

        #endregion

        #region private
        /// <summary>
        /// 值发生变化时需要进行判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollControl_SizeChanged(object sender, EventArgs e)
        {
            // Both subscriptions are dropped while this pass runs, because setting the content's
            // Width or Height below raises SizeChanged again and would re-enter this method.
            this.SizeChanged -= new EventHandler(ScrollControl_SizeChanged);
            ContentContrl.SizeChanged -= new EventHandler(ScrollControl_SizeChanged);
            // Width left for the content. Example: Width 200, vertical bar visible at 13 px and
            // margins of 5 and 5 give 200 - 13 - 10 = 177. The vertical bar's visibility used here
            // is the one from before this pass.
            int wantContentWidth = this.Width - (VerticalScrollVisible ? VerticalScrollSize : 0)
                                             - ContentControlMargin.Left - ContentControlMargin.Right;
            if (ShowHorizontalScroll)
            {
                // Content that fits goes back to the left margin, so it is not left shifted by an
                // earlier horizontal scroll once the bar goes away.
                if (ContentContrl.Width <= wantContentWidth)
                {
                    if (!AlwaysShowHorizontalScroll)
                    {
                        horizontalScroll.Visible = false;
                    }
                    ContentContrl.Location = new Point(ContentControlMargin.Left, ContentContrl.Location.Y);
                }
                else
                {
                    horizontalScroll.Visible = true;
                }
            }
            else
            {
                // With horizontal scrolling off, the content is forced to exactly the viewport
                // width.
                ContentContrl.Width = wantContentWidth;
            }

            // Computed after the horizontal bar's visibility is settled, because a visible bottom
            // bar takes its height out of the viewport.
            int wantContentHeight = this.Height - (horizontalScroll.Visible ? horizontalScroll.Height : 0)
                                                - ContentControlMargin.Top - ContentControlMargin.Bottom;
            if (ShowVerticalScroll)
            {
                // Same rule as horizontally: fitting content goes back to the top margin and
                // overflowing content shows the bar. With vertical scrolling off, the content is
                // forced to the viewport height.
                if (ContentContrl.Height <= wantContentHeight)
                {
                    if (!AlwaysShowVerticalScroll)
                    {
                        verticalScroll.Visible = false;
                    }
                    ContentContrl.Location = new Point(ContentContrl.Location.X, ContentControlMargin.Top);
                }
                else
                {
                    verticalScroll.Visible = true;
                }
            }
            else
            {
                ContentContrl.Height = wantContentHeight;
            }

            // Runs after both visibilities are final, so each bar gets a viewport size that
            // accounts for the other bar.
            SetContentSize();

            // Reattached only after all resizing is done, so the content changes made above do not
            // start another pass.
            this.SizeChanged += new EventHandler(ScrollControl_SizeChanged);
            ContentContrl.SizeChanged += new EventHandler(ScrollControl_SizeChanged);
        }

        /// <summary>
        /// 设置滚动条参数
        /// </summary>
        private void SetContentSize()
        {
            // Each visible bar gets the full content size, the viewport length along its axis and
            // the current content offset, from which it sizes and places its thumb. Hidden bars
            // keep their old state.
            if (horizontalScroll.Visible)
            {
                horizontalScroll.InitSize(contentControl.Width, this.Width - (verticalScroll.Visible ? verticalScroll.Width : 0)
                                                               - ContentControlMargin.Left - ContentControlMargin.Right, contentControl.Location.X);
            }
            if (verticalScroll.Visible)
            {
                verticalScroll.InitSize(contentControl.Height, this.Height - (horizontalScroll.Visible ? horizontalScroll.Height : 0)
                                                             - ContentControlMargin.Top - ContentControlMargin.Bottom, contentControl.Location.Y);
            }
        }

        /// <summary>
        /// 横向滚动事件处理函数
        /// </summary>
        /// <param name="contentLocation"></param>
        private void Scroll_Scrolled(int contentLocation)
        {
            // Only X changes, so horizontal scrolling keeps the current vertical offset.
            ContentContrl.Location = new Point(contentLocation, contentControl.Location.Y);
        }

        /// <summary>
        /// 纵向滚动事件处理函数
        /// </summary>
        /// <param name="contentLocation"></param>
        private void ContentL_Scrolled(int contentLocation)
        {
            // Only Y changes; VerticalScroll reports zero or a negative offset, which moves the
            // content up.
            ContentContrl.Location = new Point(contentControl.Location.X, contentLocation);
        }

        private void ContentL_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of Delta counts: a positive delta scrolls up one step, while zero or a
            // negative delta scrolls down one step.
            if (ShowVerticalScroll)
            {
                if (e.Delta > 0)
                {
                    verticalScroll.Scroll(Direction.Up);
                }
                else
                {
                    verticalScroll.Scroll(Direction.Down);
                }
            }
        }

        private void ContentL_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only bare arrow keys match, and Shift or Ctrl
            // with an arrow falls through. Each key is ignored when its axis is switched off.
            switch (e.KeyData)
            {
                case Keys.Up:
                    if (ShowVerticalScroll)
                    {
                        verticalScroll.Scroll(Direction.Up);
                    }
                    break;
                case Keys.Down:
                    if (ShowVerticalScroll)
                    {
                        verticalScroll.Scroll(Direction.Down);
                    }
                    break;
                case Keys.Left:
                    if (ShowHorizontalScroll)
                    {
                        horizontalScroll.Scroll(Direction.Left);
                    }
                    break;
                case Keys.Right:
                    if (ShowHorizontalScroll)
                    {
                        horizontalScroll.Scroll(Direction.Right);
                    }
                    break;
            }
        }

        /// <summary>
        /// 程序结束时，资源回收
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container if one exists, then lets the base class dispose
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bars are added before any content, which is why the content setter treats child
        /// index 2 as the old content.
        /// </summary>
        private void InitializeComponent()
        {
            this.horizontalScroll = new HorizontalScroll();
            this.verticalScroll = new VerticalScroll();
            this.SuspendLayout();
            // 
            // horizontalScroll
            // 
            this.horizontalScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.horizontalScroll.Name = "horizontalScroll";
            this.horizontalScroll.Size = new System.Drawing.Size(0, 13);
            this.horizontalScroll.TabIndex = 0;
            // 
            // verticalScroll
            // 
            this.verticalScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.verticalScroll.Name = "verticalScroll";
            this.verticalScroll.Size = new System.Drawing.Size(13, 0);
            this.verticalScroll.TabIndex = 1;

            this.Controls.Add(this.horizontalScroll);
            this.Controls.Add(this.verticalScroll);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
