/*
 * A hand-drawn WinForms button built on ControlBase. The mouse and focus overrides move
 * ButtonState between Normal, Flat (hover) and Pushed, and each real change of state calls
 * Invalidate. Painting runs through ControlBase's OnPaintAlways hook: it draws the border that
 * matches the current state, then draws the centred text on top. PerformClick sends genuine
 * left-button down and up window messages, so a simulated click goes through the same handlers as
 * a user's click. Tooltip text is registered through PublicLibrary.Functions.ToolTip in two cases:
 * when the pointer enters the button, and when a paint finds the text wider than the button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GraphicsLibrary
{
    /// <summary>
    /// 普通按钮
    /// 重绘按钮只有自行处理状态的变化，还有其它，检测鼠标进入,双缓冲等细节处理
    /// CheckStateChanged这样的改变状态以后的工作点在触发CheckStateChanged时处理
    /// </summary>
    public class ButtonBase : ControlBase
    {
        #region 常见属性，保留XML中属性

        private string _ToolTip;

        public string ToolTip
        {
            get { return _ToolTip; }
            set 
            {
                _ToolTip = value;
                // The tooltip is registered as soon as the property is set. OnMouseEnter registers
                // it again on every entry.
                PublicLibrary.Functions.ToolTip.SetToolTip(this, _ToolTip);
            }
        }

        private ButtonState _ButtonState = ButtonState.Normal;

        /// <summary>
        /// 响应的鼠标消息
        /// 有已封装，原来MouseUp之类的消息几乎不用写
        /// </summary>
        public ButtonState ButtonState
        {
            get { return _ButtonState; }
            set
            {
                // The control repaints only when the state really changes, so repeated mouse
                // events that keep the same state cost nothing. Invalidate(false) leaves child
                // controls alone.
                if (_ButtonState != value)
                {
                    _ButtonState = value;
                    Invalidate(false);
                }
            }            
        }

        /// <summary>
        /// 一般所有状态的按钮按下时都会有查询或设置操作，故放在基类中
        /// </summary>
        public void PerformClick()
        {
            // MAKELPARAM packs x into the low word and y into the high word, giving the point
            // (1,1). That point lies inside the client rectangle of any control larger than 1x1,
            // so OnMouseUp treats the release as inside the button.
            System.IntPtr pClick = (System.IntPtr)PublicLibrary.DataConversion.MAKELPARAM(1, 1);
            int n = pClick.ToInt32();
            // The state is saved and put back, so a simulated click leaves the hover, pushed or
            // checked look as it was. The mouse-up handler would otherwise change it. A checkable
            // button keeps the look its toggle gave it.
            ButtonState status = ButtonState;          

            // SendMessage is synchronous, so the down and up handlers both finish before it
            // returns. Reading Handle creates the window if it does not exist yet. MK_LBUTTON
            // marks the left button as held during the down message.
            PublicLibrary.WinAPI.SendMessage(this.Handle, PublicLibrary.WinAPI.WM_LBUTTONDOWN, PublicLibrary.WinAPI.MK_LBUTTON, n);
            PublicLibrary.WinAPI.SendMessage(this.Handle, PublicLibrary.WinAPI.WM_LBUTTONUP, 0, n);

            if (!(this is ButtonCheckable))
            {
                ButtonState = status;
            }
        }

        /// <summary>
        /// A value of None only removes the border drawn in the Normal, Inactive and All states.
        /// Hover, pushed and checked borders are still drawn.
        /// </summary>
        private BorderStyle _BorderStyle = BorderStyle.FixedSingle;

        public BorderStyle BorderStyle
        {
            get { return _BorderStyle; }
            set
            {
                if (_BorderStyle != value)
                {
                    _BorderStyle = value;
                    Invalidate(false);
                }
            }
        }

        /// <summary>
        /// The setter does not repaint, so a change only appears on the next paint.
        /// </summary>
        private bool _NeedDrawFocusedBounds = false;

        /// <summary>
        /// 是否需要画出获取焦点的虚线边框.true需要，false不需要
        /// </summary>
        public bool NeedDrawFocusedBounds
        {
            get { return _NeedDrawFocusedBounds; }
            set { _NeedDrawFocusedBounds = value; }
        }

        #endregion

        public ButtonBase()
        {
            // Double buffering avoids flicker, because each state change repaints the whole
            // surface.
            DoubleBuffered = true;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ButtonBase(string text):this()
        {
            Text = text;            
        }

        public ButtonBase(string text, BorderStyle borderStyle)
            : this(text)
        {
            // The field is set directly, which skips the setter's Invalidate.
            _BorderStyle = borderStyle;
        }

        /// <summary>
        /// 有些按钮大小发生变化时,Invalidate也未能自命不凡自动触发Ondraw,从外部控制更新
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // The borders are computed from Width and Height, so any resize needs a full repaint.
            Invalidate(false);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken before the state changes, so the repaint that follows already knows
            // whether the control is focused.
            this.Focus();
            ButtonState = ButtonState.Pushed;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 关于有焦框的东西
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);

            // This repaint erases the dotted focus rectangle, which is drawn only while Focused is
            // true.
            Invalidate(false);            
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the right or middle button leaves the state unchanged and skips the base
            // call, so no MouseUp event is raised for those buttons.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
          
            // A release over the button shows the hover look, because the pointer is still there.
            // For example, on an 80x30 button a release at (90,10) falls outside and returns the
            // button to Normal.
            if (ClientRectangle.Contains(e.Location))
            {
                ButtonState = ButtonState.Flat;
            }
            else
            {
                ButtonState = ButtonState.Normal;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            ButtonState = ButtonState.Flat;
            base.OnMouseEnter(e);

            // This replaces any tooltip that DrawButtonTextOrImage set from clipped text with the
            // ToolTip property's value.
            PublicLibrary.Functions.ToolTip.SetToolTip(this, this._ToolTip);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            ButtonState = ButtonState.Normal;

            base.OnMouseLeave(e);
        }

        protected override int OnPaintAlways(PaintEventArgs e)
        {
            // Nothing is drawn when there is no area to paint, but the base hook is still called.
            if (e.ClipRectangle.Size == Size.Empty || ClientSize==Size.Empty)
            {
                return base.OnPaintAlways(e);
            }

            // The border is drawn first so that the text is painted over it.
            DrawButtonSurface(e.Graphics);
            DrawButtonTextOrImage(e.Graphics);   

            return base.OnPaintAlways(e);
        }

        protected virtual void DrawButtonBorder_Flat(Graphics g)
        {
            // The right and bottom edges sit on pixel Width-1 and Height-1. Light top and left
            // edges with dark right and bottom edges give a raised look.
            Size size = new Size(Width - 1, Height - 1);

            using (Pen pen = new Pen(ControlPaint.LightLight(BackColor)))
            {
                g.DrawLine(pen, 0, 0, size.Width, 0);
            }
            using (Pen pen = new Pen(ControlPaint.LightLight(BackColor)))
            {
                g.DrawLine(pen, 0, 0, 0, size.Height);
            }
            using (Pen pen = new Pen(ControlPaint.DarkDark(BackColor)))
            {
                g.DrawLine(pen, size.Width, 0, size.Width, size.Height);
            }
            using (Pen pen = new Pen(ControlPaint.DarkDark(BackColor)))
            {
                g.DrawLine(pen, 0, size.Height, size.Width, size.Height);
            }
        }

        protected virtual void DrawButtonBorder_Pushed(Graphics g)
        {
            // This uses the colours of the flat border reversed, dark top and left, which gives a
            // sunken look.
            Size size = new Size(Width - 1, Height - 1);

            using (Pen pen = new Pen(ControlPaint.DarkDark(BackColor)))
            {
                g.DrawLine(pen, 0, 0, size.Width, 0);
            }
            using (Pen pen = new Pen(ControlPaint.DarkDark(BackColor)))
            {
                g.DrawLine(pen, 0, 0, 0, size.Height);
            }
            using (Pen pen = new Pen(ControlPaint.LightLight(BackColor)))
            {
                g.DrawLine(pen, size.Width, 0, size.Width, size.Height);
            }
            using (Pen pen = new Pen(ControlPaint.LightLight(BackColor)))
            {
                g.DrawLine(pen, 0, size.Height, size.Width, size.Height);
            }
        }

        protected virtual void DrawButtonBorder_Focused(Graphics g)
        {
            using (Pen pen = new Pen(ControlPaint.DarkDark(BackColor)))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                // The dotted rectangle is inset 2 px on every side. At Width 80 it runs from x=2
                // to x=2+75=77, leaving columns 78 and 79 free, just as columns 0 and 1 are free
                // on the left.
                g.DrawRectangle(pen, 2, 2, Width - 5, Height - 5);
            }
        }

        protected virtual void DrawButtonBorder_Normal(Graphics g)
        {
            using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected virtual void DrawButtonTextOrImage(Graphics g)
        {                                         
            // EndEllipsis cuts text that does not fit and ends it with an ellipsis.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle,
                ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            // The text is measured on every paint. When it is wider than the client area, the full
            // text becomes the tooltip until the next OnMouseEnter resets it.
            Size tmpSize = TextRenderer.MeasureText(this.Text, this.Font, this.ClientSize);
            if (tmpSize.Width > this.ClientSize.Width)
            {
                PublicLibrary.Functions.ToolTip.SetToolTip(this, this.Text);
            }
        }

        protected virtual void DrawButtonSurface(Graphics g)
        {
            // The Checked state draws the sunken border, with the focus rectangle under it when
            // enabled. Inactive and All are drawn the same way as Normal.
            switch (ButtonState)
            {
                case ButtonState.Checked:
                    {
                        if (_NeedDrawFocusedBounds && this.Focused)
                        {
                            DrawButtonBorder_Focused(g);
                        }
                        DrawButtonBorder_Pushed(g);
                        break;
                    }
                case ButtonState.Flat:
                    {
                        DrawButtonBorder_Flat(g);
                        break;
                    }
                case ButtonState.Pushed:
                    {
                        DrawButtonBorder_Pushed(g);
                        break;
                    }
                case ButtonState.Normal:
                case ButtonState.Inactive:
                case ButtonState.All:
                    {
                        if (_NeedDrawFocusedBounds && Focused)
                        {
                            DrawButtonBorder_Focused(g);
                        }

                        if (BorderStyle != BorderStyle.None)
                        {
                            DrawButtonBorder_Normal(g);
                        }

                        break;
                    }
            }
        }        
    }
}
