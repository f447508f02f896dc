/*
 * A toggle button on top of ButtonBase. A left-button release inside the button, following a
 * press, flips Checked. Checked maps to the Checked or Normal ButtonState, then runs the
 * OnCheckStateChanged hook, then raises CheckStateChanged. While checked, the enter and leave
 * hover handling is skipped so the sunken look stays. SetCheckedStateWithoutFireEvent changes the
 * value and the look without running the hook or the event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GraphicsLibrary
{
    /// <summary>
    /// 具有Checked属性的按钮，继承ButtonBase
    /// </summary>
    [DefaultEvent("CheckStateChanged")]
    public class ButtonCheckable: ButtonBase
    {
        /// <summary>
        /// The starting value of false matches ButtonBase's starting Normal state.
        /// </summary>
        private bool _Checked = false;

        public ButtonCheckable()
        {            
        }

        public ButtonCheckable(string text)
            :base(text)
        {
        }

        public ButtonCheckable(string text,BorderStyle borderStyle)
            :base(text,borderStyle)
        {            
        }

        /// <summary>
        /// 成员
        /// </summary>
        public bool Checked
        {
            get
            {
                return _Checked;
            }
            set
            {
                // Setting the same value again does nothing, so duplicate sets raise no event.
                if (_Checked != value)
                {
                    _Checked = value;
                    if (_Checked)
                    {
                        ButtonState = ButtonState.Checked;
                    }
                    else
                    {
                        ButtonState = ButtonState.Normal;
                    }

                    // The subclass hook runs before the external handlers, and both see the new
                    // value.
                    OnCheckStateChanged();
                    // The delegate is null while no handler is attached.
                    if (CheckStateChangedEvent != null)
                    {
                        CheckStateChangedEvent(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// 成员
        /// 有外部程序更改Check时调用的函数，因为直接Check=true之类，如果用Update()更新上面的重绘界面，反而会使界面变慢，所以不需要才用此方法
        /// </summary>
        /// <param name="value"></param>
        public void SetCheckedStateWithoutFireEvent(bool value)
        {
            // This updates the value and the look exactly as Checked does, but neither
            // OnCheckStateChanged nor CheckStateChanged runs.
            if (_Checked != value)
            {
                _Checked = value;
                if (_Checked)
                {
                    ButtonState = ButtonState.Checked;
                }
                else
                {
                    ButtonState = ButtonState.Normal;
                }
            }
        }

        /// <summary>
        /// 成员 延相关类，改变Check时要处理的事
        /// </summary>
        protected virtual void OnCheckStateChanged()
        {
        }

        private EventHandler CheckStateChangedEvent;
        public event EventHandler CheckStateChanged
        {
            // Synchronized on an instance accessor locks on the instance, so concurrent add and
            // remove calls cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                CheckStateChangedEvent = (EventHandler)Delegate.Combine(CheckStateChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                CheckStateChangedEvent = (EventHandler)Delegate.Remove(CheckStateChangedEvent, value);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // A toggle happens only if the press began on this button, because OnMouseDown is what
            // sets Pushed. Example: unchecked, press gives Pushed, release inside gives Flat and
            // then Checked. Checked, press gives Pushed, release inside gives Normal.
            if (this.ButtonState == ButtonState.Pushed)
            {
                // When the button is already checked, the base handler is skipped. Its Flat or
                // Normal state would be replaced by the toggle anyway, and the MouseUp event is
                // not raised.
                if (!Checked)
                {
                    base.OnMouseUp(e);
                }

                if (ClientRectangle.Contains(e.Location))
                {
                    Checked = !Checked;
                }
            }
        }
        
        protected override void OnMouseEnter(EventArgs e)
        {
            // While checked, entering the button neither shows the hover look nor registers the
            // ToolTip text again.
            if (!Checked)
            {
                base.OnMouseEnter(e);
            }            
        }

        protected override void OnMouseLeave(EventArgs e)
        {            
            if (!Checked)
            {                
                base.OnMouseLeave(e);
            }            
        }
    }
}
