/*
 * Runs the toolbar of drawing tools. InitializeComponent builds the icon buttons and InitGuiX then
 * tags each with a ULType, so it must run second. A click on a drawing button goes to
 * OnDrawLineTypeSelected, which clears every check and sets TypeOfDrawLine; that setter checks the
 * matching button and updates the flag behind IsDrawAnyThing. btnSelect instead reacts to
 * CheckStateChanged: it clears the focused region's user lines through the graphicView given via
 * GraphicalLine_ForService, repaints, and resets the tool to None.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVel.UI;


namespace GraphicsLibrary
{
    /// <summary>
    /// Toolbar of drawing-tool buttons; each button's Tag holds the ULType it selects, and
    /// TypeOfDrawLine tracks the tool currently chosen.
    /// </summary>
    public  class UCUserDraw : UserControl
    {
        /// <summary>
        /// Backing field for TypeOfDrawLine; only its setter writes it.
        /// </summary>
        ULType _drawLineType;
        /// <summary>
        /// Loaded from the "pen.cur" resource in InitializeComponent and released in Dispose.
        /// </summary>
        public Cursor penCursor;


        /// <summary>
        /// Filled by InitGuiX; UnCheckAllButtons and UnCheckAllButtonsAndCheckSelect walk it in the
        /// order the buttons were added.
        /// </summary>
        List<IconButton> allButtonList = new List<IconButton>();
        private IconButton btn11;
        private IconButton btn9;
        private IconButton btn8;
        private IconButton btn7;
        private IconButton btn6;
        private IconButton btn4;
        private IconButton btn3;
        private IconButton btnNone;
        private IconButton btnSelect;
        private IconButton btnXianDuan;
        private IconButton btnXianDuaoKuo;

        Form _uiForm;
        /// <summary>
        /// Kept in step with _drawLineType by the TypeOfDrawLine setter: false for None, true for
        /// any other tool.
        /// </summary>
        bool isThereOneDrawLineTypeChecked = false;


        /// <summary>
        /// Null until GraphicalLine_ForService is set, and MoveLineCheckStateChanged_w tests for
        /// that.
        /// </summary>
        graphicView gVw;
        private Control ctlFather;

        /// <summary>
        /// Pixel end points held for parallel-line drawing; this class only exposes them and never
        /// sets them.
        /// </summary>
        public Point Point_PinXingXian_PixelBegin;
        public Point Point_PinXingXian_PixelEnd;
        

        public UCUserDraw()
        {
            InitializeComponent();
            InitGuiX();
            // Stores this instance in a member reached through the graphicView type, so a second
            // UCUserDraw replaces the first one there.
            graphicView.userDraw = this;
        }


        /// <summary>
        /// Must run after InitializeComponent, since it reads the button fields that it creates.
        /// btnSelect shares ULType.None with btnNone, so both leave no drawing tool active.
        /// </summary>
        void InitGuiX()
        {
            allButtonList.Add(btnNone);
            btnNone.Tag = ULType.None;

            allButtonList.Add(btnSelect);
            btnSelect.Tag = ULType.None;

            allButtonList.Add(btnXianDuan);
            btnXianDuan.Tag=ULType.SheXian;

            allButtonList.Add(btnXianDuaoKuo);
            btnXianDuaoKuo.Tag=ULType.XianDuan;

            allButtonList.Add(btn9);
            btn9.Tag =ULType.ZhiXian;

            allButtonList.Add(btn8);
            btn8.Tag = ULType.GoldenLines;

            allButtonList.Add(btn6);
            btn6.Tag = ULType.JuXinKuang;

            allButtonList.Add(btn7);
            btn7.Tag = ULType.PinXingZhiXian;

            allButtonList.Add(btn4);
            btn4.Tag = ULType.Fibonacci;

            allButtonList.Add(btn3);
            btn3.Tag = ULType.Percent;
        }


        /// <summary>
        /// Whenever the control paints, a host form at full opacity is dropped to 0.99, so the form
        /// always stays slightly translucent while this control is shown.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {

            base.OnPaint(e);
            // The form is looked up again on every paint instead of once, so a control moved to
            // another form adjusts the new one.
            _uiForm = this.FindForm ();

            if (_uiForm != null)
            {
                if(_uiForm.Opacity >= 1)
                {
                    _uiForm.Opacity = 0.99;
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The cursor is released only on the explicit disposing path, not during finalization.
            if (disposing && penCursor != null)
            {
                penCursor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting the same value again does nothing, so no button gets re-checked. The setter only
        /// checks the matching button and never unchecks the others; callers clear them first.
        /// </summary>
        public ULType TypeOfDrawLine
        {
            get { return _drawLineType; }
            set
            {
                if (_drawLineType != value)
                {
                    _drawLineType = value;

                    // IsDrawAnyThing reads this flag, which stays true for any tool other than
                    // None.
                    if (_drawLineType == ULType.None)
                    {
                        isThereOneDrawLineTypeChecked = false;
                    }
                    else
                    {
                        isThereOneDrawLineTypeChecked = true;
                    }

                    // The names don't line up with the types: SheXian checks btnXianDuan and
                    // XianDuan checks btnXianDuaoKuo. This matches the Tags set in InitGuiX, so a
                    // click and a programmatic set light the same button.
                    switch (value)
                    {
                        // Choosing None checks no button, so after UnCheckAllButtons the toolbar
                        // shows nothing selected.
                        case ULType.None :
                        {
                            break;
                        }
                        case ULType.XianDuan:
                        {
                            this.btnXianDuaoKuo.Checked = true;
                            break;
                        }
                        case ULType.SheXian:
                        {
                            this.btnXianDuan.Checked = true;
                            break;
                        }
                        case ULType.ZhiXian:
                        {
                            this.btn9.Checked = true;
                            break;
                        }
                        case ULType.GoldenLines:
                        {
                            this.btn8.Checked = true;
                            break;
                        }
                        case ULType.PinXingZhiXian:
                        {
                            this.btn7.Checked = true;
                            break;
                        }
                        case ULType.JuXinKuang:
                        {
                            this.btn6.Checked = true;
                            break;
                        }
                        case ULType.Fibonacci:
                        {
                            this.btn4.Checked = true;
                            break;
                        }
                        case ULType.Percent:
                        {
                            this.btn3.Checked = true;
                            break;
                        }

                        // Any other ULType still updates the flag above but checks no button.
                        default:
                            break;
                     
                            
                    }
                }
            }
        }

        public void UnCheckAllButtons()
        {

            if (allButtonList != null)
            {
                for(int i=0;i<allButtonList.Count ;i++)
                {
                    allButtonList.ElementAt(i).Checked = false;
                }
            }

        }


        /// <summary>
        /// Matches by Name, so renaming btnNone in the designer would leave every button unchecked
        /// and the type unchanged.
        /// </summary>
        public void UnCheckAllButtonsAndCheckSelect()
        {

            if (allButtonList != null)
            {
                for (int i = 0; i < allButtonList.Count; i++)
                {
                    // btnSelect is in the list too, so it is unchecked here. That fires its
                    // CheckStateChanged handler, which returns at once because it only acts when
                    // checked.
                    if (allButtonList.ElementAt(i).Name == "btnNone")
                    {
                        allButtonList.ElementAt(i).Checked = true;
                        // The Tag is ULType.None, so this clears IsDrawAnyThing. If the type was
                        // already None, the setter does nothing.
                        this.TypeOfDrawLine = (ULType)allButtonList.ElementAt(i).Tag;

                    }
                    else
                    {
                        allButtonList.ElementAt(i).Checked = false;
                    }
                }
            }

        }

        /// <summary>
        /// Designer layout on a 25×25 grid, for example btnXianDuaoKuo at (3,3) and btnSelect at
        /// (3,65). Every drawing button's Click goes to OnDrawLineTypeSelected, but btnSelect uses
        /// CheckStateChanged, which runs MoveLineCheckStateChanged_w.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCUserDraw));
            this.btn3 = new IconButton();
            this.btn4 = new IconButton();
            this.btnXianDuaoKuo = new IconButton();
            this.btn9 = new IconButton();
            this.btnXianDuan = new IconButton();
            this.btnNone = new IconButton();
            this.btnSelect = new IconButton();
            this.btn6 = new IconButton();
            this.btn8 = new IconButton();
            this.btn7 = new IconButton();
            this.btn11 = new IconButton();
            this.SuspendLayout();
            this.penCursor = new System.Windows.Forms.Cursor(this.GetType(), "pen.cur");
            //
            // btn3
            //
            this.btn3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn3.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn3.CanAllowFocus = false;
            this.btn3.Checked = false;
            this.btn3.DoubleBuffer = true;
            this.btn3.Icon = ((System.Drawing.Icon)(resources.GetObject("btn3.Icon")));
            this.btn3.Location = new System.Drawing.Point(102, 34);
            this.btn3.Name = "btn3";
            this.btn3.NeedDrawFocusedBounds = false;
            this.btn3.Size = new System.Drawing.Size(25, 25);
            this.btn3.SupportsTransparentBackColor = true;
            this.btn3.TabIndex = 4;
            this.btn3.TabStop = false;
            this.btn3.ToolTip = "百分比线";
            this.btn3.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btn4
            //
            this.btn4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn4.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn4.CanAllowFocus = false;
            this.btn4.Checked = false;
            this.btn4.DoubleBuffer = true;
            this.btn4.Icon = ((System.Drawing.Icon)(resources.GetObject("btn4.Icon")));
            this.btn4.Location = new System.Drawing.Point(71, 34);
            this.btn4.Name = "btn4";
            this.btn4.NeedDrawFocusedBounds = false;
            this.btn4.Size = new System.Drawing.Size(25, 25);
            this.btn4.SupportsTransparentBackColor = true;
            this.btn4.TabIndex = 3;
            this.btn4.TabStop = false;
            this.btn4.ToolTip = "斐波拉契线";
            this.btn4.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btnXianDuaoKuo
            //
            this.btnXianDuaoKuo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnXianDuaoKuo.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btnXianDuaoKuo.CanAllowFocus = false;
            this.btnXianDuaoKuo.Checked = false;
            this.btnXianDuaoKuo.DoubleBuffer = true;
            this.btnXianDuaoKuo.Icon = ((System.Drawing.Icon)(resources.GetObject("btnXianDuaoKuo.Icon")));
            this.btnXianDuaoKuo.Location = new System.Drawing.Point(3, 3);
            this.btnXianDuaoKuo.Name = "btnXianDuaoKuo";
            this.btnXianDuaoKuo.NeedDrawFocusedBounds = false;
            this.btnXianDuaoKuo.Size = new System.Drawing.Size(25, 25);
            this.btnXianDuaoKuo.SupportsTransparentBackColor = true;
            this.btnXianDuaoKuo.TabIndex = 2;
            this.btnXianDuaoKuo.TabStop = false;
            this.btnXianDuaoKuo.ToolTip = "线段";
            this.btnXianDuaoKuo.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btn9
            //
            this.btn9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn9.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn9.CanAllowFocus = false;
            this.btn9.Checked = false;
            this.btn9.DoubleBuffer = true;
            this.btn9.Icon = ((System.Drawing.Icon)(resources.GetObject("btn9.Icon")));
            this.btn9.Location = new System.Drawing.Point(3, 34);
            this.btn9.Name = "btn9";
            this.btn9.NeedDrawFocusedBounds = false;
            this.btn9.Size = new System.Drawing.Size(25, 25);
            this.btn9.SupportsTransparentBackColor = true;
            this.btn9.TabIndex = 1;
            this.btn9.TabStop = false;
            this.btn9.ToolTip = "直线";
            this.btn9.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btnXianDuan
            //
            this.btnXianDuan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnXianDuan.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btnXianDuan.CanAllowFocus = false;
            this.btnXianDuan.Checked = false;
            this.btnXianDuan.DoubleBuffer = true;
            this.btnXianDuan.Icon = ((System.Drawing.Icon)(resources.GetObject("btnXianDuan.Icon")));
            this.btnXianDuan.Location = new System.Drawing.Point(40, 3);
            this.btnXianDuan.Name = "btnXianDuan";
            this.btnXianDuan.NeedDrawFocusedBounds = false;
            this.btnXianDuan.Size = new System.Drawing.Size(25, 25);
            this.btnXianDuan.SupportsTransparentBackColor = true;
            this.btnXianDuan.TabIndex = 1;
            this.btnXianDuan.TabStop = false;
            this.btnXianDuan.ToolTip = "射线";
            this.btnXianDuan.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btnNone
            //
            this.btnNone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnNone.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btnNone.CanAllowFocus = false;
            this.btnNone.Checked = false;
            this.btnNone.DoubleBuffer = true;
            this.btnNone.Icon = ((System.Drawing.Icon)(resources.GetObject("btnNone.Icon")));
            this.btnNone.Location = new System.Drawing.Point(40, 65);
            this.btnNone.Name = "btnNone";
            this.btnNone.NeedDrawFocusedBounds = false;
            this.btnNone.Size = new System.Drawing.Size(25, 25);
            this.btnNone.SupportsTransparentBackColor = true;
            this.btnNone.TabIndex = 0;
            this.btnNone.TabStop = false;
            this.btnNone.ToolTip = "清空选中";
            this.btnNone.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btnSelect
            //
            this.btnSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btnSelect.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btnSelect.CanAllowFocus = false;
            this.btnSelect.Checked = false;
            this.btnSelect.DoubleBuffer = true;
            this.btnSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("btnSelect.Icon")));
            this.btnSelect.Location = new System.Drawing.Point(3, 65);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NeedDrawFocusedBounds = false;
            this.btnSelect.Size = new System.Drawing.Size(25, 25);
            this.btnSelect.SupportsTransparentBackColor = true;
            this.btnSelect.TabIndex = 0;
            this.btnSelect.TabStop = false;
            this.btnSelect.ToolTip = "拖动选中线";
            this.btnSelect.CheckStateChanged += new System.EventHandler(this.MoveLineCheckStateChanged_w);
            //
            // btn6
            //
            this.btn6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn6.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn6.CanAllowFocus = false;
            this.btn6.Checked = false;
            this.btn6.DoubleBuffer = true;
            this.btn6.Icon = ((System.Drawing.Icon)(resources.GetObject("btn6.Icon")));
            this.btn6.Location = new System.Drawing.Point(40, 34);
            this.btn6.Name = "btn6";
            this.btn6.NeedDrawFocusedBounds = false;
            this.btn6.Size = new System.Drawing.Size(25, 25);
            this.btn6.SupportsTransparentBackColor = true;
            this.btn6.TabIndex = 0;
            this.btn6.TabStop = false;
            this.btn6.ToolTip = "矩形";
            this.btn6.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btn8
            //
            this.btn8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn8.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn8.CanAllowFocus = false;
            this.btn8.Checked = false;
            this.btn8.DoubleBuffer = true;
            this.btn8.Icon = ((System.Drawing.Icon)(resources.GetObject("btn8.Icon")));
            this.btn8.Location = new System.Drawing.Point(71, 3);
            this.btn8.Name = "btn8";
            this.btn8.NeedDrawFocusedBounds = false;
            this.btn8.Size = new System.Drawing.Size(25, 25);
            this.btn8.SupportsTransparentBackColor = true;
            this.btn8.TabIndex = 0;
            this.btn8.TabStop = false;
            this.btn8.ToolTip = "黄金线";
            this.btn8.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btn7
            //
            this.btn7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn7.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn7.CanAllowFocus = false;
            this.btn7.Checked = false;
            this.btn7.DoubleBuffer = true;
            this.btn7.Icon = ((System.Drawing.Icon)(resources.GetObject("btn7.Icon")));
            this.btn7.Location = new System.Drawing.Point(102, 3);
            this.btn7.Name = "btn7";
            this.btn7.NeedDrawFocusedBounds = false;
            this.btn7.Size = new System.Drawing.Size(25, 25);
            this.btn7.SupportsTransparentBackColor = true;
            this.btn7.TabIndex = 0;
            this.btn7.TabStop = false;
            this.btn7.ToolTip = "平行线";
            this.btn7.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // btn11
            //
            this.btn11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn11.ButtonState = System.Windows.Forms.ButtonState.Normal;
            this.btn11.CanAllowFocus = false;
            this.btn11.Checked = false;
            this.btn11.DoubleBuffer = true;
            this.btn11.Icon = null;
            this.btn11.Location = new System.Drawing.Point(59, 133);
            this.btn11.Name = "btn11";
            this.btn11.NeedDrawFocusedBounds = false;
            this.btn11.Size = new System.Drawing.Size(25, 25);
            this.btn11.SupportsTransparentBackColor = true;
            this.btn11.TabIndex = 0;
            this.btn11.TabStop = false;
            this.btn11.ToolTip = "文字";
            this.btn11.Click += new System.EventHandler(this.OnDrawLineTypeSelected);
            //
            // UCUserDraw
            //
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btnXianDuaoKuo);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btnXianDuan);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn7);
            this.Name = "UCUserDraw";
            this.Size = new System.Drawing.Size(137, 94);
            this.ResumeLayout(false);

        }




        /// <summary>
        /// True exactly when TypeOfDrawLine is not ULType.None.
        /// </summary>
        public  bool IsDrawAnyThing
        {
            get { return isThereOneDrawLineTypeChecked; }
        }

        /// <summary>
        /// Write-only; without it MoveLineCheckStateChanged_w skips clearing lines and only resets
        /// the type.
        /// </summary>
        public graphicView GraphicalLine_ForService
        {
            set
            {
                // Stores a new view only when it differs from the current one.
                if (gVw != value)
                {
                    gVw = value;
                }
            }
        }

      

        bool OntestKeyPress(Keys key)
        {
            return false;
        }
        private bool isServiceNeedDrawWhenMouseClicking = true;
        public bool Need_DoWhenRegionMouseLeftButtonClick
        {
            set
            {
                isServiceNeedDrawWhenMouseClicking = value;
            }
        }

        /// <summary>
        /// Clears every button first, then sets the type, and the setter checks the one matching
        /// button, also when that tool was already chosen.
        /// </summary>
        private void OnDrawLineTypeSelected(object sender, EventArgs e)
        {
            // Senders that aren't IconButtons are ignored, leaving the selection as it was.
            IconButton btn = sender as IconButton;
            if (btn == null)
            {
                return;
            }
            UnCheckAllButtons();
            // Going through None gets past the setter's equality check. Picking SheXian again runs
            // SheXian→None→SheXian, so btnXianDuan is checked again after UnCheckAllButtons
            // cleared it.
            TypeOfDrawLine = ULType.None;
            TypeOfDrawLine = (ULType)btn.Tag ;
        }

        /// <summary>
        /// Runs only when btnSelect becomes checked. Its own Checked state is cleared by
        /// UnCheckAllButtons, because it is in allButtonList. It removes all user lines in the
        /// focused region and repaints before switching to ULType.None.
        /// </summary>
        private void MoveLineCheckStateChanged_w(object sender, EventArgs e)
        {
            // The handler also runs when the button becomes unchecked, and this test makes that
            // call do nothing.
            if (btnSelect.Checked)
            {
                // UnCheckAllButtons unchecks btnSelect itself, which calls this handler again with
                // Checked false; that inner call returns at once.
                UnCheckAllButtons();
                if (gVw != null)
                {
                    // Only the focused region loses its lines; the other regions keep theirs.
                    graphicRegionView grv = gVw.getController().getRegionView(gVw.FocusedRegionIndex);
                    if (grv != null)
                    {
                        if (grv.uLines != null)
                        {
                            grv.uLines.Clear();
                            // The repaint happens only when a line list existed to clear.
                            gVw.paintAll();
                        }
                    }
                }
                // Runs even when gVw or the region is null, so the tool always returns to None.
                // Since every button was just unchecked, the toolbar ends with nothing selected.
                TypeOfDrawLine = (ULType)btnSelect.Tag;
            }
        }

       

    }
}
