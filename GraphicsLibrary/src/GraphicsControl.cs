/*
 * A WinForms control base that draws into an off-screen BufferedGraphics and copies all or part of
 * it to a screen Graphics created from the control. The buffer is rebuilt on the first paint, on
 * each size change and after a failed render; each rebuild clears it, draws the focus border and
 * then calls a hook for subclasses. Paint events copy only the invalidated rectangle from the
 * buffer. The control also follows the Location of its parent form, re-subscribing when it moves
 * to another form, and raises virtual hooks for form changes and non-minimized moves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicsLibrary
{
    public class GraphicsControl : ControlBase
    {
        /// <summary>
        /// Set once in InitDrawElement and used by ClearByBackColor, so later changes to BackColor
        /// do not change the colour the buffer is cleared to.
        /// </summary>
        Color originalBackColor;
        Pen pen_Focused;
        Pen pen_UnFocused;
        /// <summary>
        /// Screen Graphics created by CreateGraphics; the buffer is allocated against it and Render
        /// copies into it, so it is replaced on every buffer reset.
        /// </summary>
        Graphics graphic = null;
        BufferedGraphics bufferedGraphics = null;
        protected Rectangle m_RectangleBorderLine;
        private Cursor cursor = Cursors.Default;//树状菜单区域，要保证图标管理区域的光标一直为Cursors.Default
        System.Windows.Forms.Form originalForm = null;
        /// <summary>
        /// Last seen form position, replaced with the form's real Location when the form is first
        /// found; the handler compares against it to skip unchanged moves.
        /// </summary>
        Point originalFormLocation = new Point(-10000, -10000);

        public GraphicsControl()
        {
            InitDrawElement();
            base.Cursor = this.cursor;
        }

        public override Cursor Cursor
        {
            get
            {
                return this.cursor;
            }
            set
            {
                // The base cursor is only assigned when the value actually differs.
                if (this.cursor != value)
                {
                    base.Cursor = value;
                    this.cursor = value;
                }
            }
        }

        /// <summary>
        /// 不允许双缓冲绘图。
        /// </summary>
        protected override bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                // Any assignment leaves base double buffering off; all drawing goes through the
                // control's own BufferedGraphics instead.
                base.DoubleBuffered = false;
            }
        }

        /// <summary>
        /// 不允许双缓冲绘图。
        /// </summary>
        public override bool DoubleBuffer
        {
            get
            {
                return base.DoubleBuffer;
            }
            set
            {
                 base.DoubleBuffer = false;
            }
        }

        /// <summary>
        /// 慎用该方法，本类中大量使用BufferedGraphics类进行绘图
        /// </summary>
        private Graphics GetGraphics()
        {
            return graphic;
        }

        /// <summary>
        /// 获取将被渲染的图形，是GraphicsControl的核心功能
        /// </summary>
        public BufferedGraphics BufferedGraphics
        {
            get { return bufferedGraphics; }
        }
        #region 扩充基类图面系统功能
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A zero width or height (e.g. 0 x 300 gives 0) returns early, so no buffer is
            // allocated for an empty client area.
            if (Width * Height <= 0) return;
            ResetBufferedGraphics();
            Invalidate(false);
        }       
        #endregion

        #region 绘图处理
        protected override int OnFirstPaint(PaintEventArgs e)
        {
            originalForm = FindForm();
            // The -= before += keeps the handler attached once even if this runs again for the
            // same form.
            originalFormLocation = originalForm.Location;
            originalForm.LocationChanged -= originalForm_LocationChanged;
            originalForm.LocationChanged += originalForm_LocationChanged;
            ResetBufferedGraphics();
            return base.OnFirstPaint(e);
        }

        protected override int OnRePaint(PaintEventArgs e)
        {
            System.Windows.Forms.Form findForm = FindForm();
            // The control has been moved to a different form, so the handler is moved from the old
            // form to the new one before subclasses are told through OnFormChanged.
            if (originalForm != findForm)
            {
                if (originalForm != null)
                {
                    originalForm.LocationChanged -= originalForm_LocationChanged;
                    originalForm = null;
                }
                originalForm = findForm;
                originalFormLocation = originalForm.Location;
                originalForm.LocationChanged -= originalForm_LocationChanged;
                originalForm.LocationChanged += originalForm_LocationChanged;
                OnFormChanged(originalForm);
            }
            return base.OnRePaint(e);
        }
        protected virtual void OnFormChanged(System.Windows.Forms.Form currentForm)
        { }
        void originalForm_LocationChanged(object sender, EventArgs e)
        {
            Form changedForm = sender as Form;
            // A disposed control detaches itself from the form that raised the event, so the form
            // no longer keeps calling into it.
            if (IsDisposed)
            {
                changedForm.LocationChanged -= originalForm_LocationChanged;
                return;
            }
            // Moves while minimized and events with an unchanged position are ignored; only a real
            // change updates the stored location and calls the hook.
            if (changedForm.WindowState != FormWindowState.Minimized && changedForm.Location != originalFormLocation)
            {
                originalFormLocation = changedForm.Location;
                OnFormLocationChanged_NotWindowMinimized();
            }
        }
        protected virtual void OnFormLocationChanged_NotWindowMinimized()
        { }
        protected virtual void OnFormLocationChanged(System.Windows.Forms.Form form)
        { }
        protected virtual void OnBufferedGraphicsReseted()
        {

        }
        /// <summary>
        /// 重新设置DC。
        /// </summary>
        protected void ResetBufferedGraphics()
        {
            // Order matters: the buffer is allocated against the new screen Graphics, so that
            // Graphics must exist before Allocate is called.
            PublicLibrary.Functions.DisposeGraphics(ref graphic);
            graphic = this.CreateGraphics();
            PublicLibrary.Functions.DisposeBufferedGraphics(ref bufferedGraphics);
            Size size = ClientSize;
            // DrawRectangle covers width+1 by height+1 pixels, so the rectangle is one smaller; a
            // 200 x 100 client area gives 0,0,199,99, the outermost pixels.
            m_RectangleBorderLine = new Rectangle(0, 0, size.Width - 1, size.Height - 1);
            bufferedGraphics = BufferedGraphicsManager.Current.Allocate(graphic, this.ClientRectangle);
            // A new buffer is cleared and bordered before the hook runs, so subclass drawing lands
            // on a prepared surface.
            ClearByBackColor();
            DrawBorder();
            OnBufferedGraphicsReseted();//为派生类预留
        }

        /// <summary>
        /// Requires an allocated buffer; ResetBufferedGraphics calls it right after allocation.
        /// </summary>
        public void DrawBorder()
        {
            if (this.Focused)
            {
                DrawBorderFocused(bufferedGraphics.Graphics);
            }
            else
            {
                DrawBorderUnFocused(bufferedGraphics.Graphics);
            }
        }

        public void ClearByBackColor()
        {
            if (bufferedGraphics != null)
                bufferedGraphics.Graphics.Clear(originalBackColor);
        }

        /// <summary>
        /// 用于将内存设备上下文(dc)中的图像渲染到“当前设备上下文”（一般为屏幕设备上下文）
        /// </summary>
        public void Render()
        {
            if (bufferedGraphics != null)
            {
                try
                {
                    // Copies the whole buffer to the screen; an ArgumentException rebuilds both
                    // surfaces, leaving only background and border until something redraws the
                    // content.
                    bufferedGraphics.Render();
                    graphic.Flush();
                }
                catch (ArgumentException ex)
                {
                    ResetBufferedGraphics();
                }
            }
        }

        public void RenderExceptBorder()
        {
            if (bufferedGraphics != null)
            {
                // Shrinks the client area by one pixel per side, e.g. 0,0,200,100 becomes
                // 1,1,198,98, so the border pixels are not copied.
                DrawFunction.RenderBufferedGraphics(
                    bufferedGraphics.Graphics, graphic,
                    Rectangle.Inflate(ClientRectangle, -1, -1));
            }
        }

        /// <summary>
        /// 将内存设备上下文(dc)中的指定局部图像渲染到“当前设备上下文”。
        /// </summary>
        public void Render(Rectangle clipRectangle)
        {
            if (bufferedGraphics != null)
            {
                try
                {
                    // Getting and releasing both device contexts tests that they are usable; if
                    // this throws ArgumentException the surfaces are rebuilt before the clip is
                    // copied.
                    IntPtr hdcBufferedGraphics = bufferedGraphics.Graphics.GetHdc();
                    IntPtr hdcGraphics = graphic.GetHdc();
                    bufferedGraphics.Graphics.ReleaseHdc(hdcBufferedGraphics);
                    graphic.ReleaseHdc(hdcGraphics);
                }
                catch (System.ArgumentException ex)
                {
                    ResetBufferedGraphics();
                }
                DrawFunction.RenderBufferedGraphics(
                    bufferedGraphics.Graphics, graphic, clipRectangle);
            }
        }

        /// <summary>
        /// 将图面上的指定的物理矩形区域中的图像显示到指定目标设备上下文指定的笛卡尔坐标处。
        /// </summary>
        /// <param name="gTarget">目标设备上下文</param>
        /// <param name="clipRectangle">图面上的指定的物理矩形区域</param>
        /// <param name="targetX">目标设备上下文横坐标</param>
        /// <param name="targetY">目标设备上下文竖坐标</param>
        public void Render(System.Drawing.Graphics gTarget, Rectangle clipRectangle, int targetX, int targetY)
        {
            if (bufferedGraphics != null)
            {
                // Copies the given region of the buffer into any target Graphics at targetX,
                // targetY.
                DrawFunction.RenderBufferedGraphics(bufferedGraphics.Graphics, gTarget, clipRectangle, targetX, targetY);
            }
        }

        /// <summary>
        /// 强烈建议继承本类的控件调用本方法
        /// </summary>
        /// <param name="clipRectangle">图面上的指定的物理矩形区域</param>
        /// <param name="targetX">目标设备上下文横坐标</param>
        /// <param name="targetY">目标设备上下文竖坐标</param>
        public void Render(Rectangle clipRectangle, int targetX, int targetY)
        {
            // Same copy, aimed at the control's own screen Graphics.
            Render(graphic, clipRectangle, targetX, targetY);
        }

        protected override int OnPaintAlways(PaintEventArgs e)
        {
            // Paint events are served from the buffer, copying only the invalidated clip instead
            // of redrawing content.
            Render(e.ClipRectangle);
            return base.OnPaintAlways(e);
        }


        protected void DrawBorderFocused(Graphics g)
        {
            g.DrawRectangle(this.pen_Focused, this.m_RectangleBorderLine);
        }

        protected  void DrawBorderUnFocused(Graphics g)
        {
            g.DrawRectangle(this.pen_UnFocused, this.m_RectangleBorderLine);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking takes focus only when CanAllowFocus allows it; focus then triggers the
            // border redraw below.
            if (CanAllowFocus) Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (BufferedGraphics != null)
            {
                // The border is redrawn in the buffer and the whole buffer copied, so the focus
                // change shows at once without an invalidate.
                DrawBorderFocused(BufferedGraphics.Graphics);
                Render();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (BufferedGraphics != null)
            {
                DrawBorderUnFocused(BufferedGraphics.Graphics);
                Render();
            }
        }
        #endregion

        private void graphicsControlInit()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        protected void InitDrawElement()
        {
            pen_Focused = PublicLibrary.Data.CompositePublicElement.Pen_focusframe;
            pen_UnFocused = PublicLibrary.Data.CompositePublicElement.Pen_BackBrush;
            // The background colour is the unfocused pen's colour, so once cleared the unfocused
            // border matches the background and only the focused border stands out.
            originalBackColor = pen_UnFocused.Color;
            this.BackColor = this.originalBackColor;
        }
    }
}
