/*
 * Draws a horizontal scroll bar and turns mouse input on it into a content offset. The host calls
 * InitSize with the content size, the visible size and the current offset. That sets the thumb's
 * length and pixel position inside the track, which lies between two square arrow buttons, each
 * Height pixels wide. Dragging the thumb, clicking the track or holding an arrow (through a timer
 * that calls Scroll) moves the thumb. Each of these paths maps the thumb position back to a
 * zero-or-negative offset with GetContentLocation and reports it through ScrolledEvent. Painting
 * is done by Render, under objLock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalroVel.UI.Scroll
{
	/// <summary>
	/// HorizontalScroll 的摘要说明。
	/// </summary>
	public class HorizontalScroll:Control 
	{
		/// <summary>
		/// OnPaint and MouseMoveScroller both lock this; it is public, so outside code can take it
		/// too.
		/// </summary>
		public object objLock=new object();
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitAppearance must run before the first paint, because OnPaint hands Style straight to
		/// Render.
		/// </summary>
		public HorizontalScroll()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.UserPaint,true);
			this.InitAppearance();
			this.InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns both timers, so disposing it also disposes them.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerWatchArrowMouseDown = new System.Windows.Forms.Timer(this.components);
			this.timerWatchMouseMove = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timerWatchArrowMouseDown
			// 
			this.timerWatchArrowMouseDown.Tick += new System.EventHandler(this.timerWatchArrowMouseDown_Tick);
			// 
			// timerWatchMouseMove
			// 
			this.timerWatchMouseMove.Interval=1;
			this.timerWatchMouseMove.Tick += new System.EventHandler(this.UIRefresh);
			// 
			// HorizontalScroll
			// 
			this.MouseMove+=new MouseEventHandler(this.MouseMoveScroller);
			this.MouseDown+=new MouseEventHandler(this.MouseDownScroller);
			this.MouseUp+=new MouseEventHandler(this.MouseUpScroller);
			this.ResumeLayout(false);

		}
		#region 用户属性

		/// <summary>
		/// 设计器用
		/// </summary>
		private ScrollStyle appearance;
		/// <summary>
		/// Hidden from the designer and not serialized; assigning replaces the whole colour set
		/// used on the next paint.
		/// </summary>
		[
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Advanced),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public ScrollStyle Style
		{
			get
			{
				return this.appearance;
			}
			set
			{
				this.appearance=value;
			}
		}

		/// <summary>
		/// Copies each skin colour from NTSkin into a fresh ScrollStyle.
		/// </summary>
		private void InitAppearance()
		{
			this.appearance = new ScrollStyle();
			this.Style.ScrollBorderColor=NTSkin.ScrollBorderColor;
			this.Style.ScrollBackColorBegin=NTSkin.ScrollBackColorBegin;
			this.Style.ScrollBackColorEnd=NTSkin.ScrollBackColorEnd;
			this.Style.ScrollerBorderColor=NTSkin.ScrollerBorderColor;
			this.Style.ScrollerBackColorBegin=NTSkin.ScrollerBackColorBegin;
			this.Style.ScrollerBackColorEnd=NTSkin.ScrollerBackColorEnd;
			this.Style.ScrollerHanderColorBegin=NTSkin.ScrollerHanderColorBegin;
			this.Style.ScrollerHanderColorMiddle=NTSkin.ScrollerHanderColorMiddle;
			this.Style.ScrollerHanderColorEnd=NTSkin.ScrollerHanderColorEnd;
			this.Style.ScrollHeaderBorderColor=NTSkin.ScrollHeaderBorderColor;
			this.Style.ScrollHeaderLightColorBegin=NTSkin.ScrollHeaderLightColorBegin;
			this.Style.ScrollHeaderLightColorEnd=NTSkin.ScrollHeaderLightColorEnd;
			this.Style.ScrollHeaderArrowColor=NTSkin.ScrollHeaderArrowColor;
		}
		#endregion

		private int scrollerSize=0;
		private int scrollerLocation=0;
		private int contentSize=0;
		/// <summary>
		/// 初始化滚动条大小
		/// </summary>
		/// <param name="contentSize">当前记录存在的行数</param>
		/// <param name="containerSize">容器中的行数</param>
		/// <param name="contentLocation">已经翻过多少行了</param>
		public void InitSize(int contentSize,int containerSize,int contentLocation)
		{
			// On a zero-sized control or a non-positive count, it returns without touching the
			// previous thumb state.
			if(contentSize<=0|| containerSize<=0 || this.Width==0 || this.Height==0)
				return;
			this.contentSize=contentSize;
			// A thumb size of 0 hides the thumb, because DrawScroller returns early;
			// MouseDownScroller and Scroll then also do nothing.
			if(containerSize>=contentSize)
			{
				this.scrollerSize=0;
				this.Invalidate();
				return;
			}
			this.ScrollerSize(contentSize,containerSize);
			this.ScrollerLocation(contentSize,contentLocation);
			this.Invalidate();
		}
		/// <summary>
		/// 滚动条的长度
		/// </summary>
		/// <param name="contentSize"></param>
		/// <param name="containerSize"></param>
        private void ScrollerSize(int contentSize, int containerSize)
        {
            // Thumb length is the visible share of the track. With Width 200, Height 16,
            // containerSize 20 and contentSize 100, the track is 168 px and 20*168/100 = 33.6,
            // which Convert.ToInt32 rounds to 34.
            float size = (float)(containerSize * (Width - this.Height * 2)) / (float)contentSize;
            // At least 1 px, so a very long content still has a thumb to scroll with.
            this.scrollerSize = System.Math.Max(1, System.Convert.ToInt32(size));
        }

        private void ScrollerLocation(int contentSize, int contentLocation)
        {
            // The offset is taken as a magnitude, so the host may pass the negative value it
            // receives from ScrolledEvent. For -40 of 100 on a 168 px track: 40*168/100 + 16 =
            // 83.2, giving 83.
            float location = (float)(System.Math.Abs(contentLocation) * (Width - this.Height * 2)) / (float)contentSize + Height;
            this.scrollerLocation = System.Convert.ToInt32(location);
            // Only a clamped position raises ScrolledEvent, which tells the host the offset the
            // thumb was actually placed at.
            if (this.scrollerLocation < this.Height || (this.Width == 0))
            {
                this.scrollerLocation = this.Height;
                if (ScrolledEvent != null)
                {
                    this.ScrolledEvent(GetContentLocation());
                }
            }
            else if (this.scrollerLocation > Width - this.Height - this.scrollerSize)
            {
                this.scrollerLocation = Width - Height - this.scrollerSize;
                if (ScrolledEvent != null)
                {
                    this.ScrolledEvent(GetContentLocation());
                }
            }
        }

		private int GetContentLocation()
		{
			// This is the inverse of ScrollerLocation: (83-16)*100/168 = 39.88 rounds to 40 and is
			// returned as -40. The result is never positive.
			float offset=(float)((this.scrollerLocation-this.Height)*this.contentSize)/(float)(Width-this.Height*2);
            return -(System.Math.Abs(System.Convert.ToInt32(offset)));
		}
		#region 成次处理方法
		protected override void OnPaint(PaintEventArgs pe)
		{
			lock(objLock)
			{
                // The thumb is drawn last so that it sits on top of the track.
                Render.DrawTrack(pe.Graphics, this, Direction.Horizontal, this.Style);
                Render.DrawArrow(pe.Graphics, this, Direction.Left, this.Style);
                Render.DrawArrow(pe.Graphics, this, Direction.Right, this.Style);
                Render.DrawScroller(pe.Graphics, this, scrollerSize, scrollerLocation, Direction.Horizontal, this.Style);
			}
		}
		private void MouseDownScroller(object sender, MouseEventArgs e)
		{
			if(scrollerSize==0)
				return;
			// Hit tests run in this order: thumb, left arrow, right arrow, track left of the
			// thumb, track right of the thumb.
			if(e.X>=scrollerLocation && e.X<scrollerLocation+scrollerSize)
			{
				dragOffset=e.X-scrollerLocation;
				this.dragScroll=true;
			}
			else if(e.X<this.Height)
			{
				// The timer keeps its default interval, so holding the arrow steps once per tick
				// until MouseUpScroller.
				this.direction=Direction.Left;
				this.timerWatchArrowMouseDown.Start();
			}
			else if(e.X>=Width-this.Height)
			{
				this.direction=Direction.Right;
				this.timerWatchArrowMouseDown.Start();
			}
			else if(e.X>=Height && e.X<scrollerLocation)
			{
				// A click left of the thumb moves the thumb's left edge to the click. The test
				// e.X>=Height keeps it at or right of the left arrow.
				scrollerLocation=e.X;//滚动条的位置
				this.Invalidate();
				if(ScrolledEvent!=null)
					this.ScrolledEvent(this.GetContentLocation());
			}
			else if(e.X<Width-Height && e.X>=scrollerLocation+scrollerSize)
			{
				// A click right of the thumb moves its right edge to the click. Since
				// e.X<Width-Height, it stays short of the right arrow.
				scrollerLocation=e.X-scrollerSize;
				this.Invalidate();
				if(ScrolledEvent!=null)
					this.ScrolledEvent(this.GetContentLocation());
			}
		}
		private void MouseMoveScroller(object sender, MouseEventArgs e)
		{
			lock(objLock)
			{
				if(this.dragScroll)
				{
					// dragOffset keeps the grab point under the cursor, so the thumb does not jump to
					// put its left edge at the mouse. The thumb is clamped between the two arrow
					// buttons.
					if(e.X<this.Height+dragOffset)
						scrollerLocation=Height;
					else if(e.X>Width-Height-scrollerSize+dragOffset)
						scrollerLocation=Width-Height-scrollerSize;
					else
						scrollerLocation=e.X-dragOffset;
					this.Invalidate();
					// Drag moves only repaint. The offset reaches the host through the 1 ms timerWatchMouseMove
					// tick, which runs once and stops, so a burst of moves sends few events.
					if(!this.timerWatchMouseMove.Enabled)
						this.timerWatchMouseMove.Start();
				}
			}
		}
		private void MouseUpScroller(object sender, MouseEventArgs e)
		{
			// Clearing this ends the drag. The final drag position has already gone, or will go,
			// to the host through UIRefresh.
			this.dragScroll=false;
			// If the button is released before the first timerWatchArrowMouseDown tick, the direct
			// timerWatchArrowMouseDown_Tick call still gives a single 10 px step.
			if(this.timerWatchArrowMouseDown.Enabled)
			{
				this.timerWatchArrowMouseDown.Enabled=false;
				this.timerWatchArrowMouseDown_Tick(null,null);
			}
		}
		#endregion
		private int dragOffset=0;
		/// <summary>
		/// Set only on a press inside the thumb; read by MouseMoveScroller.
		/// </summary>
		private bool dragScroll=false;

		public delegate void ScrolledEventHandle(int contentLocation);
		/// <summary>
		/// This is a public delegate field, not an event. Each call site checks it for null, and
		/// any code can assign or invoke it.
		/// </summary>
		public ScrolledEventHandle ScrolledEvent;

		#region 事件处理,定时器
		/// <summary>
		/// Repeats a 10 px step in the direction stored at mouse-down.
		/// </summary>
		private void timerWatchArrowMouseDown_Tick(object source, EventArgs e)
		{
			this.Scroll(direction);
		}
		private void UIRefresh(object source, EventArgs e)
		{
			if(ScrolledEvent!=null)
				this.ScrolledEvent(this.GetContentLocation());
			// Disabling the timer after one tick makes it fire once per Start.
			this.timerWatchMouseMove.Enabled=false;
		}
		private System.Windows.Forms.Timer timerWatchArrowMouseDown;
		private System.Windows.Forms.Timer timerWatchMouseMove;//刷新滚动条左移右滑动的显示
		#endregion
		#region 滚动条左右步进


		/// <summary>
		/// The step is 10 thumb pixels, not content units. From 20 with Height 16, Left gives 10,
		/// which is clamped to 16. Any thumb move, clamped or not, is reported.
		/// </summary>
		public void Scroll(Direction direction)
		{
			if(this.scrollerSize==0)
				return;
			if(direction == Direction.Left)
			{
				this.scrollerLocation-=10;
				this.scrollerLocation=Math.Max(scrollerLocation,Height);
			}
			else
			{
				this.scrollerLocation+=10;
				this.scrollerLocation=Math.Min(scrollerLocation,Width-Height-this.scrollerSize);
			}
			this.Invalidate();
			if(this.ScrolledEvent!=null)
				this.ScrolledEvent(this.GetContentLocation());
		}
		/// <summary>
		/// Written by MouseDownScroller and read by timerWatchArrowMouseDown_Tick.
		/// </summary>
		private Direction direction;//方向控制
		#endregion
	}
}
