/*
 * Shows a borderless, modal message dialog with a drawn title bar, an icon, a message and one to
 * three buttons, and returns which button closed it. Each static Show overload builds an instance
 * and calls ShowDialog. Both constructors store the button layout, create the controls, then call
 * CommonSetting, which sizes the form from the message length and places and labels the buttons.
 * The three click handlers read the stored layout to turn a button position into a DialogResult.
 * The title bar and its labels share three mouse handlers that drag the window, and two paint
 * handlers draw the gradients and borders.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalroVel.UI
{
    public class NTMessageBox :  Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The button layout. The click handlers turn it into a DialogResult according to which
        /// button position was pressed.
        /// </summary>
        private MessageBoxButtons _buttons;
        private NTLabel _lblMessage;
        private NTPictureBox _PicBoxIcon;
        private NTButton _btn1;
        private NTButton _btn2;
        private NTButton _btn3;
        private Image _IconImage = CalroVel.UI.Properties.Resources.logo;
        private Image _CloseImage = CalroVel.UI.Properties.Resources.lockscreen_close;
        /// <summary>
        /// True between a mouse press and release on the title bar; together with dispPoint it
        /// holds the drag state.
        /// </summary>
        private bool dispEnable;
        /// <summary>
        /// Cursor position at the mouse press, in the coordinates of the control that was pressed.
        /// </summary>
        private Point dispPoint = Point.Empty;
        /// <summary>
        /// Border pen shared by both paint handlers; it lives as long as the form and is disposed
        /// in Dispose.
        /// </summary>
        private Pen borderpen = new Pen(System.Drawing.Color.FromArgb(74, 38, 2));
        /// <summary>
        /// Replaced and disposed on every paint, so it holds no brush between paints.
        /// </summary>
        private LinearGradientBrush gradientBrush;
        private FlowLayoutPanel _FlowPanelButton;
        private Panel _PanelButton;
        private NTPanel _PanelTitle;
        private NTLabel _lblIcon;
        private NTLabel _lblTitle;
        private NTLabel _lblClose;

        /// <summary>
        /// Picks localized button captions for the four supported layouts. Any other layout, such
        /// as AbortRetryIgnore, leaves all three captions empty.
        /// </summary>
        public NTMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Stored before the controls are built, because the click handlers read it to choose
            // the DialogResult.
            this._buttons = buttons;
            InitializeComponent();
            
            string buttonText1 = string.Empty;    // 确认
            string buttonText2 = string.Empty;    // 取消
            string buttonText3 = string.Empty;    // 忽略

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    buttonText1 = SR.GetString(SR.ChoseConfirm_Text);    // 确认
                    break;
                case MessageBoxButtons.OKCancel:
                    buttonText1 = SR.GetString(SR.ChoseConfirm_Text);    // 确认   
                    buttonText2 = SR.GetString(SR.ChoseCancel_Text);    // 取消   
                    break;
                case MessageBoxButtons.YesNo:
                    buttonText1 = SR.GetString(SR.ChoseYes_Text);    // 是
                    buttonText2 = SR.GetString(SR.ChoseNo_Text);    // 否   
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttonText1 = SR.GetString(SR.ChoseYes_Text);    // 是 
                    buttonText2 = SR.GetString(SR.ChoseNo_Text);    // 否   
                    buttonText3 = SR.GetString(SR.ChoseCancel_Text);    // 取消   
                    break;
            }
            // Must run after InitializeComponent, since it sets the texts and positions of the
            // controls that method creates, replacing the designer defaults.
            CommonSetting(text, caption, buttons, icon, buttonText1, buttonText2, buttonText3);
        }

        /// <summary>
        /// Uses the captions exactly as the caller passes them. Captions for buttons that the
        /// layout hides are set but never shown.
        /// </summary>
        public NTMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            string button1Text, string button2Text, string button3Text)
        {
            this._buttons = buttons;
            InitializeComponent();
            CommonSetting(text, caption, buttons, icon, button1Text, button2Text, button3Text);
        }

        /// <summary>
        /// Uses the localized information caption, the OK layout and the Asterisk icon.
        /// </summary>
        public static DialogResult Show(string text)
        {
            NTMessageBox dlg = new NTMessageBox(text, SR.GetString(SR.Information_Text), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Blocks until the dialog closes and returns the DialogResult that the handlers set.
            return dlg.ShowDialog();
        }

        public static DialogResult Show(string text, FormStartPosition StartPosition)
        {
            NTMessageBox dlg = new NTMessageBox(text, SR.GetString(SR.Information_Text), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Replaces the CenterParent position that the designer sets.
            dlg.StartPosition = StartPosition;
            return dlg.ShowDialog();
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            NTMessageBox dlg = new NTMessageBox(text, caption, buttons, MessageBoxIcon.Asterisk);
            return dlg.ShowDialog();
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            NTMessageBox dlg = new NTMessageBox(text, caption, buttons, icon);
            return dlg.ShowDialog();
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, FormStartPosition StartPosition)
        {
            NTMessageBox dlg = new NTMessageBox(text, caption, buttons, icon);
            dlg.StartPosition = StartPosition;
            return dlg.ShowDialog();
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            FormStartPosition StartPosition, string button1Text, string button2Text, string button3Text)
        {
            NTMessageBox dlg = new NTMessageBox(text, caption, buttons, icon, button1Text, button2Text, button3Text);
            dlg.StartPosition = StartPosition;
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Estimates how many display lines the message takes, sizes the label and the form to fit,
        /// then fills in the texts, button positions and icon.
        /// </summary>
        private void CommonSetting(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            string button1Text, string button2Text, string button3Text)
        {
            int messageTextHeight = 0;
            // Splits on either CR or LF and drops empty entries, so "a\r\n\r\nb" gives two lines
            // and blank lines add no height. A null text throws here.
            string[] lines = text.Split("\r\n".ToCharArray(0, "\r\n".Length), StringSplitOptions.RemoveEmptyEntries);
            // Each line is counted as a ceiling of its length over 17. A 40-character line gives
            // 40 / 17 = 2 with remainder 6, so 3 lines; a 34-character line gives exactly 2.
            for (int i = 0; i < lines.Length; i++)
            {
                //每行约17个字符，根据内容计算其行数。
                if (lines[i].Length % 17 == 0)
                {
                    messageTextHeight = messageTextHeight + lines[i].Length / 17;
                }
                else
                {
                    messageTextHeight = messageTextHeight + lines[i].Length / 17 + 1;
                }
            }
            // Each estimated line is as tall as one line of the message's text in the label's
            // font, so every line has room to be drawn.
            _lblMessage.Height = messageTextHeight * TextRenderer.MeasureText(string.Concat(lines), _lblMessage.Font).Height;
            // The form height below adds the label height and this Y. One 12 px line gives
            // 78 + 12 + 24 = 114 px.
            if (messageTextHeight <= 2)//文字两行以内时靠下，多于两行时靠上
            {
                _lblMessage.Location = new Point(70, 24);
            }
            else
            {
                _lblMessage.Location = new Point(70, 18);
            }
            //最终自适应窗口高度，便于排版按钮位置。
            this.Height = 78 + _lblMessage.Height + _lblMessage.Location.Y;

            // Sizing depends only on the estimate above and not on the text being in place.
            _lblMessage.Text = text;
            this.Text = caption;
            _lblTitle.Text = caption;
            _btn1.Text = button1Text;
            _btn2.Text = button2Text;
            _btn3.Text = button3Text;

            // Buttons are 75 px wide, and these X values roughly centre the group on the 300 px
            // panel. For example, 72 and 153 span 72 to 228 with a 6 px gap. The Y value is 35 px
            // above the bottom of the button panel.
            if (buttons == MessageBoxButtons.OK)
            {
                _btn1.Location = new Point(113, _PanelButton.Height - 35);
                _btn2.Visible = false;
                _btn3.Visible = false;
            }
            else if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel)
            {
                _btn1.Location = new Point(72, _PanelButton.Height - 35);
                _btn2.Location = new Point(153, _PanelButton.Height - 35);
                _btn3.Visible = false;
            }
            else if (buttons == MessageBoxButtons.YesNoCancel)
            {
                _btn1.Location = new Point(36, _PanelButton.Height - 35);
                _btn2.Location = new Point(117, _PanelButton.Height - 35);
                _btn3.Location = new Point(198, _PanelButton.Height - 35);
            }
            // Error and Stop share Hand's value, and Information shares Asterisk's, so they map
            // here too. Warning, Exclamation and None leave the picture box empty.
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    _PicBoxIcon.Image = CalroVel.UI.Properties.Resources.error;
                    break;
                case MessageBoxIcon.Asterisk:
                    _PicBoxIcon.Image = CalroVel.UI.Properties.Resources.infomation;
                    break;
                case MessageBoxIcon.Question:
                    _PicBoxIcon.Image = CalroVel.UI.Properties.Resources.quesion;
                    break;
            }
        }

        /// <summary>
        /// The first button means OK or Yes, depending on the layout.
        /// </summary>
        private void NTMessageBox_btn1_Click(object sender, System.EventArgs e)
        {
            switch (_buttons)
            {
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.Yes;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Yes;
                    break;
                default:
                    break;
            }
            // Closing ends ShowDialog, which then returns the DialogResult set above.
            Close();
        }

        /// <summary>
        /// The second button means Cancel or No. In the OK layout it sets nothing.
        /// </summary>
        private void NTMessageBox_btn2_Click(object sender, System.EventArgs e)
        {
            switch (_buttons)
            {
                case MessageBoxButtons.OKCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.No;
                    break;
                case MessageBoxButtons.OK:
                    break;
                default:
                    break;
            }
            // If DialogResult is still None, closing a form shown with ShowDialog makes the result
            // Cancel.
            Close();
        }

        /// <summary>
        /// Only YesNoCancel gives the third button a result; in every other layout the close falls
        /// back to Cancel.
        /// </summary>
        private void NTMessageBox_btn3_Click(object sender, System.EventArgs e)
        {
            switch (_buttons)
            {
                case MessageBoxButtons.YesNoCancel:
                    DialogResult = DialogResult.Cancel;
                    break;
                case MessageBoxButtons.OK:
                    break;
                case MessageBoxButtons.OKCancel:
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    break;
                case MessageBoxButtons.YesNo:
                    break;
                default:
                    break;
            }
            Close();
        }

        private void NTMessageBox_Load(object sender, System.EventArgs e)
        {
            // The title-bar images are assigned here from the fields initialized from resources.
            _lblIcon.Image = _IconImage;
            _lblClose.Image = _CloseImage;
            //设置表单默认属性
            this.AcceptButton = _btn1;
            // Enter clicks the first button and Esc clicks the second.
            this.CancelButton = _btn2;
        }

        #region 窗口拖动相关的代码
        /// <summary>
        /// Shared by the title panel and its icon and title labels, so a press on any of them
        /// starts a drag.
        /// </summary>
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.dispEnable = true;
            this.dispPoint = e.Location;
        }

        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dispEnable && e.Button == MouseButtons.Left)
            {
                // Moves the form by how far the cursor has moved from the press point. A press at
                // (10,5) followed by a move to (15,8) shifts the form by (5,3), keeping the cursor
                // on the same spot of the title bar.
                this.SetBounds(this.Left + e.X - this.dispPoint.X, this.Top + e.Y - this.dispPoint.Y, this.Width, this.Height);
            }
        }

        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.dispEnable)
            {
                this.dispEnable = false;
            }
        }
        #endregion

        #region 主窗体相关辅助色绘制
        /// <summary>
        /// Fills the area inside a 1 px margin with a vertical orange gradient, then draws the
        /// border on the outermost pixels.
        /// </summary>
        private void _PanelTitle_Paint(object sender, PaintEventArgs e)
        {
            Rectangle backColorRectangle = new Rectangle(1, 1, _PanelTitle.Width - 2, _PanelTitle.Height - 2);
            gradientBrush
              = new LinearGradientBrush(backColorRectangle,
                  Color.FromArgb(246, 163, 55),
                  Color.FromArgb(191, 65, 5),
                  LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(gradientBrush, backColorRectangle);
            // Disposed at once because a new brush is created on every paint.
            gradientBrush.Dispose();

            //四周
            //上线
            e.Graphics.DrawLine(borderpen, 0, 0, _PanelTitle.Width - 1, 0);
            //左线
            e.Graphics.DrawLine(borderpen, 0, 0, 0, _PanelTitle.Height - 1);
            //右线
            e.Graphics.DrawLine(borderpen, _PanelTitle.Width - 1, 0, _PanelTitle.Width - 1, _PanelTitle.Height - 1);
            //下线
            e.Graphics.DrawLine(borderpen, 0, _PanelTitle.Height - 1, _PanelTitle.Width - 1, _PanelTitle.Height - 1);
        }
        /// <summary>
        /// The gradient starts at y 0 and no top line is drawn; the title panel above draws its own
        /// bottom line.
        /// </summary>
        private void _PanelButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle backColorRectangle = new Rectangle(1, 0, _PanelButton.Width - 2, _PanelButton.Height - 1);
            gradientBrush
              = new LinearGradientBrush(backColorRectangle,
                  Color.FromArgb(253, 253, 253),
                  Color.FromArgb(221, 221, 221),
                  LinearGradientMode.Vertical);
            e.Graphics.FillRectangle(gradientBrush, backColorRectangle);
            gradientBrush.Dispose();
            //四周
            //左线
            e.Graphics.DrawLine(borderpen, 0, 0, 0, _PanelButton.Height - 1);
            //右线
            e.Graphics.DrawLine(borderpen, _PanelButton.Width - 1, 0, _PanelButton.Width - 1, _PanelButton.Height - 1);
            //最下横线
            e.Graphics.DrawLine(borderpen, 0, _PanelButton.Height - 1, _PanelButton.Width - 1, _PanelButton.Height - 1);
        }

        /// <summary>
        /// Closes without setting a result, so ShowDialog returns Cancel.
        /// </summary>
        private void _lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The pen is a field and not in components, so it is released here and only on
                // explicit disposal.
                borderpen.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._FlowPanelButton = new System.Windows.Forms.FlowLayoutPanel();
            this._PanelButton = new System.Windows.Forms.Panel();
            this._PicBoxIcon = new CalroVel.UI.NTPictureBox();
            this._lblMessage = new CalroVel.UI.NTLabel();
            this._btn1 = new CalroVel.UI.NTButton();
            this._btn2 = new CalroVel.UI.NTButton();
            this._btn3 = new CalroVel.UI.NTButton();
            this._PanelTitle = new CalroVel.UI.NTPanel();
            this._lblClose = new CalroVel.UI.NTLabel();
            this._lblTitle = new CalroVel.UI.NTLabel();
            this._lblIcon = new CalroVel.UI.NTLabel();
            this._PanelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PicBoxIcon)).BeginInit();
            this._PanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FlowPanelButton
            // 
            this._FlowPanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FlowPanelButton.Location = new System.Drawing.Point(48, 3);
            this._FlowPanelButton.Name = "_PanelButton";
            this._FlowPanelButton.Size = new System.Drawing.Size(243, 34); 
            this._FlowPanelButton.TabIndex = 12;
            // 
            // _PanelButton
            // 
            this._PanelButton.Controls.Add(this._PicBoxIcon);
            this._PanelButton.Controls.Add(this._lblMessage);
            this._PanelButton.Controls.Add(this._btn1);
            this._PanelButton.Controls.Add(this._btn2);
            this._PanelButton.Controls.Add(this._btn3);
            this._PanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PanelButton.Location = new System.Drawing.Point(0, 27);
            this._PanelButton.Name = "_PanelButton";
            this._PanelButton.Size = new System.Drawing.Size(300, 103);
            this._PanelButton.TabIndex = 26;
            this._PanelButton.Paint += new System.Windows.Forms.PaintEventHandler(this._PanelButton_Paint); 
            // 
            // _PicBoxIcon  
            //            
            this._PicBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this._PicBoxIcon.Location = new System.Drawing.Point(25, 20);
            this._PicBoxIcon.Name = "_PicBoxIcon";
            this._PicBoxIcon.Size = new System.Drawing.Size(32, 32);
            this._PicBoxIcon.TabIndex = 7;
            this._PicBoxIcon.TabStop = false;
            // 
            // _lblMessage  
            // 
            this._lblMessage.BackColor = System.Drawing.Color.Transparent;
            this._lblMessage.BorderColer = System.Drawing.Color.Empty;
            this._lblMessage.Location = new System.Drawing.Point(70, 20);
            this._lblMessage.Name = "_lblMessage";
            this._lblMessage.Size = new System.Drawing.Size(220, 36);
            this._lblMessage.TabIndex = 6;
            // 
            // _btn1
            // 
            this._btn1.BackColor = System.Drawing.Color.Transparent;
            this._btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btn1.Location = new System.Drawing.Point(31, 68);
            this._btn1.Name = "_btn1";
            this._btn1.Size = new System.Drawing.Size(75, 23);
            this._btn1.Styles = Styles.LightGrey;
            this._btn1.TabIndex = 8;
            this._btn1.Text = SR.GetString(SR.ChoseConfirm_Text);
            this._btn1.UseVisualStyleBackColor = false;
            this._btn1.Click += new System.EventHandler(this.NTMessageBox_btn1_Click);
            // 
            // _btn2
            // 
            this._btn2.BackColor = System.Drawing.Color.Transparent;
            this._btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btn2.Location = new System.Drawing.Point(112, 68);
            this._btn2.Name = "_btn2";
            this._btn2.Size = new System.Drawing.Size(75, 23);
            this._btn2.Styles = Styles.LightGrey;
            this._btn2.TabIndex = 9;
            this._btn2.Text = SR.GetString(SR.ChoseCancel_Text);
            this._btn2.UseVisualStyleBackColor = false;
            this._btn2.Click += new System.EventHandler(this.NTMessageBox_btn2_Click);
            // 
            // _btn3
            // 
            this._btn3.BackColor = System.Drawing.Color.Transparent;
            this._btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btn3.Location = new System.Drawing.Point(193, 68);
            this._btn3.Name = "_btn3";
            this._btn3.Size = new System.Drawing.Size(75, 23);
            this._btn3.Styles = Styles.LightGrey;
            this._btn3.TabIndex = 10;
            this._btn3.Text = SR.GetString(SR.ChoseCancel_Text);
            this._btn3.UseVisualStyleBackColor = false;
            this._btn3.Click += new System.EventHandler(this.NTMessageBox_btn3_Click);
            // 
            // _PanelTitle
            // 
            this._PanelTitle.Controls.Add(this._lblClose);
            this._PanelTitle.Controls.Add(this._lblTitle);
            this._PanelTitle.Controls.Add(this._lblIcon);
            this._PanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this._PanelTitle.Location = new System.Drawing.Point(0, 0);
            this._PanelTitle.Name = "_PanelTitle";
            this._PanelTitle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this._PanelTitle.Size = new System.Drawing.Size(300, 27);
            this._PanelTitle.TabIndex = 25;
            this._PanelTitle.Paint += new System.Windows.Forms.PaintEventHandler(this._PanelTitle_Paint);
            this._PanelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this._PanelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this._PanelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // _lblClose
            // 
            this._lblClose.BackColor = System.Drawing.Color.Transparent;
            this._lblClose.BorderColer = System.Drawing.Color.Empty;
            this._lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblClose.Location = new System.Drawing.Point(280, 3);
            this._lblClose.Name = "_lblClose";
            this._lblClose.Size = new System.Drawing.Size(19, 21);
            this._lblClose.TabIndex = 21;
            this._lblClose.Click += new System.EventHandler(this._lblClose_Click);
            // 
            // _lblTitle
            // 
            this._lblTitle.AutoSize = true;
            this._lblTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblTitle.BorderColer = System.Drawing.Color.Empty;
            this._lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._lblTitle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 226);
            this._lblTitle.Location = new System.Drawing.Point(29, 8);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(29, 12);
            this._lblTitle.TabIndex = 20;
            this._lblTitle.Text = SR.GetString(SR.Information_Text);
            this._lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this._lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this._lblTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // _lblIcon
            // 
            this._lblIcon.BackColor = System.Drawing.Color.Transparent;
            this._lblIcon.BorderColer = System.Drawing.Color.Empty;
            this._lblIcon.Location = new System.Drawing.Point(7, 6);
            this._lblIcon.Name = "_lblIcon";
            this._lblIcon.Size = new System.Drawing.Size(16, 16); 
            this._lblIcon.TabIndex = 17;
            this._lblIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this._lblIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this._lblIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // NTMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this._PanelButton);
            this.Controls.Add(this._PanelTitle);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NTMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = SR.GetString(SR.Information_Text);
            this.Load += new System.EventHandler(this.NTMessageBox_Load);
            this._PanelButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PicBoxIcon)).EndInit();
            this._PanelTitle.ResumeLayout(false);
            this._PanelTitle.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
