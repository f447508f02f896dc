/*
 * Draws and drives a vertical scroll bar with an arrow button at each end and a thumb in the track
 * between them; each button is a square as tall as the bar is wide. The thumb's top edge is kept
 * in location, measured from the control's top, with a range of Width to Height - Width -
 * scrollSize. ContentLocation derives the content offset from it in proportion. InitSize sets the
 * thumb from the content and viewport sizes, while mouse presses, drags, held arrows and Scroll
 * move it and report through ScrolledEvent. Dragging repaints at once but reports on a timer tick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace CalroVel.UI.Scroll
{
    /// <summary>
    /// 控件的纵向滚动条
    /// </summary>
	public class VerticalScroll : Control
    {
        /// <summary>
        /// 托滚动到新的位置时需要保证该活动是线程安全的
        /// </summary>
        public object objLock = new object();

        /// <summary>
        /// 滚动条滚动是的位置(大小，走向)
        /// </summary>
        private int location = 0;
        /// <summary>
        /// Thumb length in pixels; 0 means the content fits, and then Scroll and mouse presses do
        /// nothing.
        /// </summary>
        private int scrollSize = 0;
        /// <summary>
        /// The arrow being held, read on each tick of the repeat timer.
        /// </summary>
        private Direction direction = Direction.Up;

        /// <summary>
        /// 滚动条的颜色
        /// </summary>
        private Color bgcolor_scroller = Color.LightGray;
        private Color bordercolor_scroller = Color.DarkGray;
        private Color histogramcolor_scroller = Color.DimGray;

        /// <summary>
        /// 定时器
        /// </summary>
        private System.Windows.Forms.Timer timerWatchArrowMouseDown;
        /// <summary>
        /// Delays the ScrolledEvent during a drag to a one-shot tick, so many mouse moves end in a
        /// single report.
        /// </summary>
        private System.Windows.Forms.Timer timerWatchMouseMove;
        /// <summary>
        /// 容器
        /// </summary>
        private IContainer components;
        /// <summary>
        /// 设置MouseDown状态
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Distance from the thumb's top to the point where it was grabbed, so the thumb keeps that
        /// point under the cursor while dragged.
        /// </summary>
        private int deltaY = 0;
        /// <summary>
        /// 内容控件的长度
        /// </summary>
        private int contentSize = 0;
        /// <summary>
        /// 滚动事件处理的委托
        /// </summary>
        /// <param name="contentLocation"></param>
        public delegate void ScrolledEventHandle(int contentLocation);
        /// <summary>
        /// Colours handed to every paint call; filled from the skin in the constructor.
        /// </summary>
        private ScrollStyle style;

        /// <summary>
        /// 滚动条的事件处理，构建控件时进行初始化
        /// </summary>
        public ScrolledEventHandle ScrolledEvent;

		public VerticalScroll()
		{
            SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//处理 WM_PAINT 消息
            SetStyle(ControlStyles.UserPaint, true);//自行启动绘制而不是使用操作系统的绘制
			// Fills a fresh style from the NTSkin colours; ScrollControl may later replace it with
			// a clone of its own.
			this.InitializeStyle();
			InitializeComponent();
		}
        /// <summary>
        /// 设置滚动条的样式，设置皮肤
        /// </summary>
        private void InitializeStyle()
        {
            // A new instance for each bar, so changing one bar's colours through Style leaves
            // other bars alone.
            this.Style = new ScrollStyle();
            this.Style.ScrollBorderColor = NTSkin.ScrollBorderColor;
            this.Style.ScrollBackColorBegin = NTSkin.ScrollBackColorBegin;
            this.Style.ScrollBackColorEnd = NTSkin.ScrollBackColorEnd;
            this.Style.ScrollerBorderColor = NTSkin.ScrollerBorderColor;
            this.Style.ScrollerBackColorBegin = NTSkin.ScrollerBackColorBegin;
            this.Style.ScrollerBackColorEnd = NTSkin.ScrollerBackColorEnd;
            this.Style.ScrollerHanderColorBegin = NTSkin.ScrollerHanderColorBegin;
            this.Style.ScrollerHanderColorMiddle = NTSkin.ScrollerHanderColorMiddle;
            this.Style.ScrollerHanderColorEnd = NTSkin.ScrollerHanderColorEnd;
            this.Style.ScrollHeaderBorderColor = NTSkin.ScrollHeaderBorderColor;
            this.Style.ScrollHeaderLightColorBegin = NTSkin.ScrollHeaderLightColorBegin;
            this.Style.ScrollHeaderLightColorEnd = NTSkin.ScrollHeaderLightColorEnd;
            this.Style.ScrollHeaderArrowColor = NTSkin.ScrollHeaderArrowColor;
        }
        /// <summary>
        /// 滚动条的样式，在构造函数中按皮肤进行了预设置
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollStyle Style
        {
            get { return this.style; }
            set
            {
                // Stores the reference as given; ScrollControl passes in a clone.
                this.style = value;
            }
        }
        /// <summary>
        /// 初始化滚动条的尺寸，需要根据容器和实际内容的尺寸来调整至合适的大小
        /// </summary>
        /// <param name="contentSize"></param>
        /// <param name="containerSize"></param>
        /// <param name="contentLocation"></param>
        public void InitSize(int contentSize, int containerSize, int contentLocation)
        {
            // Bad sizes, or a bar not yet laid out, leave the previous thumb as it was.
            if (contentSize <= 0 || containerSize <= 0 || this.Width == 0 || this.Height == 0)
            {
                return;
            }
            // Stored before the fit check, so ContentLocation always uses the latest content size.
            this.contentSize = contentSize;
            // Content that fits the viewport gets no thumb, and location is left unchanged.
            if (containerSize >= contentSize)
            {
                scrollSize = 0;
                this.Invalidate();
                return;
            }
            // The thumb size comes first because the bottom clamp in CalculateLocation depends on
            // it.
            CalculateScrollSize(contentSize, containerSize);
            CalculateLocation(contentSize, contentLocation);
            this.Invalidate();
        }

        /// <summary>
        /// 计算滚动条的尺寸,加载进度条的大小
        /// </summary>
        /// <param name="contentSize"></param>
        /// <param name="containerSize"></param>
        private void CalculateScrollSize(int contentSize, int containerSize)
        {
            // Track length (Height minus both arrow squares) scaled by viewport/content. Example:
            // Width 13 and Height 226 give a 200 px track, and container 200 with content 1000
            // gives 200 * 200 / 1000 = 40 px.
            float size = (float)(containerSize * (this.Height - this.Width * 2)) / (contentSize);
            // At least 1 px, so a very tall content still has a thumb to scroll with.
            scrollSize = Math.Max(1, Convert.ToInt32(size));
        }

        /// <summary>
        /// 计算滚动条在指定内容控件指定的位置
        /// </summary>
        /// <param name="contentSize"></param>
        private void CalculateLocation(int contentSize, int contentLocation)
        {
            // Inverse of ContentLocation, ignoring the sign of the offset. With the numbers above,
            // offset -250 gives 250 * 200 / 1000 + 13 = 63.
            float top = (float)(Math.Abs(contentLocation) * (this.Height - this.Width * 2)) / contentSize + this.Width;
            location = Convert.ToInt32(top);

            // A thumb past either end is clamped, and the clamped position is reported so the
            // content moves to match, for example when the viewport grows while scrolled to the
            // bottom.
            if (location < this.Width || this.Height == 0)
            {
                location = this.Width;
                if (ScrolledEvent != null)
                {
                    ScrolledEvent(ContentLocation);
                }
            }
            else if (location > (this.Height - this.Width - scrollSize))
            {
                location = this.Height - this.Width - scrollSize;
                if (ScrolledEvent != null)
                {
                    ScrolledEvent(ContentLocation);
                }
            }
        }

        /// <summary>
        /// 计算内容控件的位置
        /// </summary>
        private int ContentLocation
        {
            get
            {
                // Thumb travel below the top arrow, scaled by content/track and returned as a zero
                // or negative offset. Example: location 63, Width 13, content 1000 and a 200 px
                // track give 50 * 1000 / 200 = 250, returned as -250.
                float offset = (float)((this.location - this.Width) * contentSize) / (this.Height - this.Width * 2);
                return -Math.Abs(Convert.ToInt32(offset));
            }
        }

        /// <summary>
        /// UI绘制
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Draws the track, then both arrows, then the thumb, so the thumb paints over the
            // track; objLock is also taken in MouseMove.
            lock (objLock)
            {
                Render.DrawTrack(pe.Graphics, this, Direction.Vertical, this.Style);
                Render.DrawArrow(pe.Graphics, this, Direction.Up, this.Style);
                Render.DrawArrow(pe.Graphics, this, Direction.Down, this.Style);
                Render.DrawScroller(pe.Graphics, this, scrollSize, location, Direction.Vertical, this.Style);
            }
        }

        #region 鼠标滚动事件
        private void VerticalScroll_MouseDown(object sender, MouseEventArgs e)
        {
            // With no thumb there is nothing to scroll, so arrow and track clicks are ignored too.
            if (scrollSize == 0)
            {
                return;
            }
            // The thumb test comes first; the thumb lies inside the track, so the branches below
            // only see clicks outside it.
            if (e.Y >= location && e.Y < location + scrollSize)
            {
                // 点击的是滚动条则设置滚动条开始滚动
                deltaY = e.Y - location;
                isMouseDown = true;
                return;
            }
            else if (e.Y < this.Width)
            {
                // 点击的是箭头
                this.direction = Direction.Up;
                // Starts repeated one-step scrolls that last while the button is held; MouseUp
                // stops them.
                timerWatchArrowMouseDown.Start();
            }
            else if (e.Y >= this.Height - this.Width)
            {
                // 点击的是箭头
                this.direction = Direction.Down;
                timerWatchArrowMouseDown.Start();
            }
            else if (e.Y >= this.Width && e.Y < location)
            {
                // 点击的是滚动条和箭头之间的部分，则返回到箭头的位置
                location = e.Y;
                // A click above the thumb moves its top edge to the click, and a click below moves
                // its bottom edge there, so the thumb ends at the cursor. The content follows at
                // once, unlike during a drag.
                this.Invalidate();
                if (ScrolledEvent != null)
                {
                    ScrolledEvent(ContentLocation);
                }
            }
            else if (e.Y < (this.Height - this.Width) && e.Y >= (location + scrollSize))
            {
                // 点击的是滚动条和箭头之间的部分，则前进到箭头的位置
                location = e.Y - scrollSize;
                this.Invalidate();
                if (ScrolledEvent != null)
                {
                    ScrolledEvent(ContentLocation);
                }
            }
        }

        private void VerticalScroll_MouseMove(object sender, MouseEventArgs e)
        {
            lock (objLock)
            {
                // While dragging, location is e.Y - deltaY clamped to Width..Height - Width -
                // scrollSize. Example: grabbed 10 px below the thumb's top with the cursor at 100
                // gives 90.
                if (isMouseDown)
                {
                    // 拖动
                    if (e.Y < this.Width + deltaY)
                    {
                        // 到顶部
                        location = this.Width;
                    }
                    else if (e.Y > (this.Height - this.Width - scrollSize + deltaY))
                    {
                        // 到底部
                        location = this.Height - this.Width - scrollSize;
                    }
                    else
                    {
                        location = e.Y - deltaY;
                    }
                    this.Invalidate();
                    // Only one tick is queued at a time; that tick reports whatever location the
                    // drag has reached and then stops the timer.
                    if (!timerWatchMouseMove.Enabled)
                    {
                        // 定时检查是否可以滚动
                        timerWatchMouseMove.Start();
                    }
                }
            }
        }

        private void VerticalScroll_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending a drag sends no report here; a pending move tick still fires and sends the
            // last position.
            isMouseDown = false;
            // A click released before the first repeat tick still scrolls one step through this
            // direct call; after repeats, it adds one last step.
            if (timerWatchArrowMouseDown.Enabled)
            {
                timerWatchArrowMouseDown.Enabled = false;
                timerWatchArrowMouseDown_Tick(null, null);
            }
        }
        #endregion

        private void timerWatchArrowMouseDown_Tick(object sender, EventArgs e)
        {
            // 滚动事件
            this.Scroll(this.direction);
        }

        private void timerWatchMouseMove_Tick(object sender, EventArgs e)
        {
            // Fires once per start: it reports the drag's current location, then stops itself.
            if (ScrolledEvent != null)
            {
                ScrolledEvent(ContentLocation);
            }
            timerWatchMouseMove.Enabled = false;
        }

        /// <summary>
        /// 按键操作的滚动
        /// </summary>
        /// <param name="direction"></param>
        public void Scroll(Direction direction)
        {
            // Moves the thumb 10 track pixels, not content pixels; with the 40 px thumb example,
            // one step is 10 * 1000 / 200 = 50 content pixels. Every direction other than Up moves
            // down, and the top clamp keeps the thumb below the top arrow.
            if (scrollSize == 0)
            {
                return;
            }
            if (direction == Direction.Up)
            {
                location -= 10;
                location = Math.Max(location, this.Width);
            }
            else
            {
                location += 10;
                // Clamped so the thumb's bottom stays above the bottom arrow.
                location = Math.Min(location, this.Height - this.Width - scrollSize);
            }
            this.Invalidate();
            if (ScrolledEvent != null)
            {
                ScrolledEvent(ContentLocation);
            }
        }

        /// <summary>
        /// 程序结束时，垃圾回收
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes both timers created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Both timers belong to components, so Dispose releases them. The arrow timer keeps its
		/// default interval, while the move timer uses 1 ms.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            // 
            // timerWatchArrowMouseDown
            // 
            this.timerWatchArrowMouseDown = new System.Windows.Forms.Timer(this.components);
            // 
            // timerWatchMouseMove
            // 
            this.timerWatchMouseMove = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // VerticalScroll
            //
            this.timerWatchArrowMouseDown.Tick += new System.EventHandler(this.timerWatchArrowMouseDown_Tick);
            this.timerWatchMouseMove.Interval = 1;
            this.timerWatchMouseMove.Tick += new System.EventHandler(this.timerWatchMouseMove_Tick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VerticalScroll_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VerticalScroll_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VerticalScroll_MouseUp);
            
			this.ResumeLayout(false);
        }
	}
}
