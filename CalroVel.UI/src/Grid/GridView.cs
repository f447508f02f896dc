/*
 * Draws a scrollable grid of rows and columns by hand and maps mouse and keyboard input back onto
 * it. UpdateView sums column widths and row heights into content sizes, sorts through UpdateData,
 * and sizes the two scroll bars in UpdateScroll. The scroll bars report offsets that both OnPaint
 * and the mouse hit test apply. OnPaint draws the scrolled columns first and the left-hand fixed
 * columns over them, with the header last in each pass, all under objLock. A header click cycles
 * that column's sort and clears the others, and a row click or Up/Down moves the selection and
 * raises SelectedIndexChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using CalroVel.UI.Scroll;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace CalroVel.UI.Grid
{
    public class GridView : Control
    {
        #region vars

        /// <summary>
        /// OnPaint holds this lock for its whole pass, so any other code that locks the same object
        /// waits until a paint has finished reading Rows and Columns.
        /// </summary>
        public object objLock = new object();

        /// <summary>
        /// Shared by every MeasureString and DrawString call in Paint, so measured widths and drawn
        /// text use the same layout rules.
        /// </summary>
        StringFormat sf = StringFormat.GenericTypographic;
        ColumnCollection columns;
        RowCollection rows;
        Row header;
        bool useHeaderLinearGradientStyle = false;

        bool headersVisible = true;
        int columnMargin = 10;
        GridViewCellStyle defaultHeaderStyle = new GridViewCellStyle();
        /// <summary>
        /// The first FixedColumnCount columns stay at x = 0 and ignore horizontal scrolling.
        /// </summary>
        int fixedColumnCount = 0;

        bool showHScroll = true;
        bool showVScroll = true;
        bool alwaysShowHScroll = false;
        bool alwaysShowVScroll = false;

        bool showHLine = false;
        bool showVLine = false;
        bool showSelectionLine = false;
        bool showBorder = false;
        bool showHeaderBorder = false;
        Color borderColor = Color.Gray;

        /// <summary>
        /// Offset added to the x position of every scrolled column in OnPaint and subtracted in the
        /// header hit test; UpdateScroll resets it to 0 when the content fits.
        /// </summary>
        int horizontalContentLocation = 0;

        /// <summary>
        /// Width of the fixed columns including margins, set only by UpdateView; it is where the
        /// scrolled columns begin.
        /// </summary>
        int fixedHContentSize = 0;
        /// <summary>
        /// Width of the scrolled columns including margins, plus 2, set only by UpdateView and
        /// compared with the free width in UpdateScroll.
        /// </summary>
        int hContentSize = 0;

        /// <summary>
        /// Sum of all row heights from UpdateView; with the header excluded it is compared with the
        /// height left for rows.
        /// </summary>
        int vContentSize = 0;
        /// <summary>
        /// Offset added to every row's y position in OnPaint and subtracted in the row hit test; it
        /// comes from the vertical scroll bar.
        /// </summary>
        int verticalContentLocation = 0;

        bool autoResizeColumn = false;

        #endregion

        public GridView()
        {
            // With these three styles, all drawing happens in OnPaint into an off-screen buffer
            // and the background erase is skipped, which avoids flicker while scrolling.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            InitializeComponent();
            this.hPanel.BackColor = NTSkin.TradeTitleBackColor;
            //  the old textmeasure mode
            this.sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            // Both scroll bars report a new location through these handlers, which store it and
            // repaint.
            this.hscroll.ScrolledEvent += new HorizontalScroll.ScrolledEventHandle(this.hscroll_ScrolledEvent);
            this.vscroll.ScrolledEvent += new VerticalScroll.ScrolledEventHandle(this.vscroll_Scrolled);
        }

        /// <summary>
        /// column collection
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public ColumnCollection Columns
        {
            get
            {
                if (columns == null)
                    columns = new ColumnCollection(this);
                return columns;
            }
        }

        /// <summary>
        /// row collection
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public RowCollection Rows
        {
            get
            {
                if (rows == null)
                    rows = new RowCollection(this);
                return rows;
            }
        }

        public int RowCount
        {
            get
            {
                if (Rows != null)
                    return Rows.Count;
                else
                    return 0;
            }
        }

        public int ColumnCount
        {
            get
            {
                if (Columns != null)
                    return Columns.Count;
                else
                    return 0;
            }
        }

        /// <summary>
        /// header
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Row Header
        {
            // Created on first use and bound to this grid through Init, so the header row and its
            // cells follow the grid's columns.
            get
            {
                if (header == null)
                {
                    header = new Row();
                    header.Init(this);
                }
                return header;
            }
        }

        public bool HeadersVisible
        {
            get
            {
                return headersVisible;
            }
            set
            {
                if (value != headersVisible)
                {
                    headersVisible = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// whether to use header linear style
        /// </summary>
        public bool UseHeaderLinearGradientStyle
        {
            get
            {
                return useHeaderLinearGradientStyle;
            }
            set
            {
                useHeaderLinearGradientStyle = value;
            }
        }

        /// <summary>
        /// get or set selected row index, if none, return -1
        /// </summary>
        public int SelectedIndex
        {
            // Returns the first row whose Selected flag is set, scanning from the top; with no
            // rows or no selection the result is -1.
            get
            {
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (Rows[i].Selected)
                        return i;
                }
                return -1;
            }
            set
            {
                // The comparison runs the getter's scan, so setting the current index again does
                // nothing and raises no event.
                if (value != SelectedIndex)
                {
                    // Every row is visited: only the matching index is selected, so a value
                    // outside 0..Count-1, such as -1, clears the selection.
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        if (i == value)
                            Rows[i].Selected = true;
                        else
                            Rows[i].Selected = false;
                    }

                    Invalidate();
                    if (SelectedIndexChanged != null)
                        SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Extra pixels after every column, added wherever column widths are summed and used as the
        /// left inset of left-aligned text.
        /// </summary>
        public int ColumnMargin
        {
            get
            {
                return columnMargin;
            }
            set
            {
                columnMargin = value;
            }
        }

        /// <summary>
        /// Default Header Style, every newly added column header is this style.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public GridViewCellStyle DefaultHeaderCellStyle
        {
            get
            {
                return defaultHeaderStyle;
            }
            set
            {
                defaultHeaderStyle = value;
            }
        }

        /// <summary>
        /// Count of the fixed column from the left
        /// </summary>
        public int FixedColumnCount
        {
            get
            {
                return fixedColumnCount;
            }
            // Layout sizes and the scroll bar padding change only after UpdateView, while OnPaint
            // and the hit test read the new count at once.
            set
            {
                fixedColumnCount = value;
            }
        }

        public bool ShowHorizontalScroll
        {
            get
            {
                return showHScroll;
            }
            // When false, UpdateScroll skips the fit check for this bar; the panel stays hidden
            // unless AlwaysShowHorizontalScroll turns it back on.
            set
            {
                showHScroll = value;
                hPanel.Visible = value;
            }
        }

        public bool ShowVerticalScroll
        {
            get
            {
                return showVScroll;
            }
            set
            {
                showVScroll = value;
                vPanel.Visible = value;
            }
        }

        /// <summary>
        /// always show horizontal scroll bar
        /// </summary>
        public bool AlwaysShowHorizontalScroll
        {
            get
            {
                return alwaysShowHScroll;
            }
            // Setting false does not hide the bar here; the next UpdateScroll hides it if the
            // content fits.
            set
            {
                alwaysShowHScroll = value;
                if (alwaysShowHScroll)
                    hPanel.Visible = true;
            }
        }

        /// <summary>
        /// always show vertical scroll bar
        /// </summary>
        public bool AlwaysShowVerticalScroll
        {
            get
            {
                return alwaysShowVScroll;
            }
            set
            {
                alwaysShowVScroll = value;
                if (alwaysShowVScroll)
                    vPanel.Visible = true;
            }
        }

        /// <summary>
        /// whether or not show horizontal line
        /// </summary>
        public bool ShowHorizontalLine
        {
            get
            {
                return showHLine;
            }
            set
            {
                showHLine = value;
            }
        }

        /// <summary>
        /// whether or not show vertical line
        /// </summary>
        public bool ShowVerticalLine
        {
            get
            {
                return showVLine;
            }
            set
            {
                showVLine = value;
            }
        }

        /// <summary>
        /// whether or not show selection line
        /// </summary>
        public bool ShowSelectionLine
        {
            get
            {
                return showSelectionLine;
            }
            set
            {
                showSelectionLine = value;
            }
        }

        public bool ShowBorder
        {
            get
            {
                return showBorder;
            }
            set
            {
                showBorder = value;
            }
        }

        public bool ShowHeaderBorder
        {
            get
            {
                return showHeaderBorder;
            }
            set
            {
                showHeaderBorder = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// the scroll style
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScrollStyle ScrollStyle
        {
            get
            {
                return hscroll.Style;
            }
            // Each bar gets its own clone, so later changes to the passed style or to one bar's
            // style do not reach the other bar; the getter returns the horizontal bar's copy.
            set
            {
                hscroll.Style = value.Clone();
                vscroll.Style = value.Clone();
            }
        }

        /// <summary>
        /// whether or not to autoresize column
        /// </summary>
        public bool AutoResizeColumn
        {
            get
            {
                return autoResizeColumn;
            }
            set
            {
                autoResizeColumn = value;
            }
        }

        /// <summary>
        /// Rows start below the header and move with the vertical offset. The header is drawn after
        /// the rows at y = 0, so rows scrolled upward are covered by it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Monitor.Enter(this.objLock);
            try
            {
                Graphics g = pe.Graphics;

                float locY = (HeadersVisible ? Header.Height : 0) + verticalContentLocation;
                for (int iRow = 0; iRow < Rows.Count; iRow++)
                {
                    // draw the unfixed part of the rows firstly
                    Paint(g, Rows[iRow], fixedHContentSize + horizontalContentLocation, locY, FixedColumnCount, Columns.Count - 1);
                    locY += Rows[iRow].Height;
                }
                // draw unfixed part of header
                if (HeadersVisible)
                    Paint(g, Header, fixedHContentSize + horizontalContentLocation, 0, FixedColumnCount, Columns.Count - 1);

                // draw the fixed part of the grid
                locY = (HeadersVisible ? Header.Height : 0) + verticalContentLocation;
                for (int iRow = 0; iRow < Rows.Count; iRow++)
                {
                    // With FixedColumnCount 0, endCol is -1 and Paint draws nothing.
                    Paint(g, Rows[iRow], 0, locY, 0, FixedColumnCount - 1);
                    locY += Rows[iRow].Height;
                }
                // draw fixed part of header
                if (HeadersVisible)
                    Paint(g, Header, 0, 0, 0, FixedColumnCount - 1);

                // The border is a one-pixel outline on the control's last row and column of
                // pixels; the header border line sits on the header's last pixel row.
                if (showBorder)
                {
                    pen = new Pen(BorderColor);
                    g.DrawLine(pen, 0, 0, Width - 1, 0);
                    g.DrawLine(pen, 0, 0, 0, Height - 1);
                    g.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
                    g.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);

                    // show header border if needed
                    if (ShowHeaderBorder)
                        g.DrawLine(pen, 0, Header.Height - 1, Width - 1, Header.Height - 1);

                    pen.Dispose();
                }
                else if (ShowHeaderBorder)
                {
                    pen = new Pen(BorderColor);
                    g.DrawLine(pen, 0, 0, Width - 1, 0);
                    g.DrawLine(pen, 0, Header.Height - 1, Width - 1, Header.Height - 1);
                    g.DrawLine(pen, 0, 0, 0, Header.Height - 1);
                    g.DrawLine(pen, Width - 1, 0, Width - 1, Header.Height - 1);
                    pen.Dispose();
                }
            }
            finally
            {
                Monitor.Exit(this.objLock);
            }
        }

        /// <summary>
        /// paint specific row or header from startCol to endCol
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="startX"></param>
        /// <param name="startY"></param>
        /// <param name="startCol"></param>
        /// <param name="endCol"></param>
        private void Paint(Graphics g, Row r, float startX, float startY, int startCol, int endCol)
        {
            // Each column takes colWidth + ColumnMargin pixels from startX, and columns are
            // painted left to right, so each cell's one-pixel-wider background is covered by the
            // next cell.
            for (int iCol = startCol; iCol <= endCol; iCol++)
            {
                int colWidth = Columns[iCol].Width;
                // check if resize needed
                if (iCol == ColumnCount - 1 && AutoResizeColumn)
                {
                    int extraWidth = Width - (vPanel.Visible ? vPanel.Width : 0) - FixedHorizontalContentSize - HorizontalContentSize;
                    if (extraWidth > 0)
                        colWidth += extraWidth;
                }

                // A null cell leaves its slot unpainted, but startX still advances below.
                Cell c = r.Cells[iCol];
                if (c != null)
                {
                    SizeF mf = g.MeasureString(c.DisplayText,
                        c.Style.Font,
                        0,
                        sf);

                    #region cell content layout

                    // Left is the default. With colWidth 80, ColumnMargin 10, text width 30 and
                    // startX 100, Left gives 112, Middle gives (80+10-30)/2+100+1 = 131 and Right
                    // gives 80-30+100-1 = 149.
                    float cellTextX = startX + ColumnMargin + 2;
                    if (c.Style.Alignment == GridViewContentAlignment.Middle)
                        cellTextX = (colWidth + ColumnMargin - mf.Width) / 2 + startX + 1;
                    else if (c.Style.Alignment == GridViewContentAlignment.Right)
                        cellTextX = colWidth - mf.Width + startX - 1;
                    // Text is centred vertically: a row height of 20, text height of 14 and startY
                    // of 40 give 44.
                    float cellTextY = (r.Height - mf.Height) / 2 + startY + 1;

                    #endregion

                    #region draw cell back color

                    // Rows alternate between BackColor and BackColor1 by index parity; in C#, -1 %
                    // 2 is -1, so a row with Index -1 takes BackColor1.
                    if (r.Index % 2 == 0)
                        bgBrush = new SolidBrush(c.Style.BackColor);
                    else
                        bgBrush = new SolidBrush(c.Style.BackColor1);

                    g.FillRectangle(bgBrush, startX, startY, colWidth + ColumnMargin + 1, r.Height);

                    bgBrush.Dispose();
                    #endregion

                    #region draw cell changed color

                    // Because TextChanged is cleared while painting, the highlight shows only
                    // until this cell is painted again.
                    if (Columns[iCol].ShowChanged && c.TextChanged)
                    {
                        bgBrush = new SolidBrush(c.Style.ValueChangedBackColor);

                        // reset valuechanged
                        c.TextChanged = false;

                        g.FillRectangle(bgBrush, startX, startY, colWidth, r.Height);
                        bgBrush.Dispose();
                    }
                    #endregion

                    #region draw header color

                    // The gradient applies only to a row whose Index is -1, and it is inset by one
                    // pixel when vertical lines are drawn so it does not paint over them.
                    if (UseHeaderLinearGradientStyle && r.Index == -1)
                    {
                        RectangleF rf = new RectangleF(startX + 1, startY + 1, colWidth + ColumnMargin, r.Height - 1);
                        if (!ShowVerticalLine)
                            rf = new RectangleF(startX, startY, colWidth + ColumnMargin, r.Height - 1);

                        // The two Transparent colours are placeholders; InterpolationColors
                        // replaces them with the style's colour and position arrays.
                        linearGradientBrush = new LinearGradientBrush(rf, Color.Transparent, Color.Transparent, LinearGradientMode.Vertical);
                        blend = new ColorBlend();
                        blend.Colors = c.Style.BackColors;
                        blend.Positions = c.Style.Positions;
                        linearGradientBrush.InterpolationColors = blend;
                        g.FillRectangle(linearGradientBrush, rf);
                        linearGradientBrush.Dispose();
                    }
                    #endregion

                    #region draw selected color

                    if (r.Selected)
                    {
                        // In line mode the normal background stays and only an underline marks the
                        // row; otherwise the cell is refilled with the selection colours.
                        if (ShowSelectionLine)
                        {
                            selectionPen = new Pen(c.Style.SelectionLineColor);
                            g.DrawLine(selectionPen, startX, startY + r.Height - 1, startX + colWidth + ColumnMargin, startY + r.Height - 1);
                            fgBrush = new SolidBrush(c.Style.ForeColor);
                            g.DrawString(c.DisplayText, c.Style.Font, fgBrush, cellTextX, cellTextY, sf);
                            selectionPen.Dispose();
                            fgBrush.Dispose();
                        }
                        else
                        {
                            bgBrush = new SolidBrush(c.Style.SelectionBackColor);
                            g.FillRectangle(bgBrush, startX, startY, colWidth + ColumnMargin, r.Height);

                            fgBrush = new SolidBrush(c.Style.SelectionForeColor);
                            g.DrawString(c.DisplayText, c.Style.Font, fgBrush, cellTextX, cellTextY, sf);
                            bgBrush.Dispose();
                            fgBrush.Dispose();
                        }
                    }
                    #endregion

                    #region draw default text

                    else
                    {
                        fgBrush = new SolidBrush(c.Style.ForeColor); ;
                        g.DrawString(c.DisplayText, c.Style.Font, fgBrush, cellTextX, cellTextY, sf);
                        fgBrush.Dispose();
                    }

                    #endregion

                    #region draw cell line

                    linePen = new Pen(c.Style.LineColor);

                    // Each row draws only its top line, and the row with the last index also draws
                    // the closing bottom line.
                    if (ShowHorizontalLine)
                    {
                        g.DrawLine(linePen, startX, startY, startX + colWidth + ColumnMargin, startY);
                        if (r.Index == RowCount - 1)// draw bottom line
                            g.DrawLine(linePen, startX, startY + r.Height, startX + colWidth + ColumnMargin, startY + r.Height);
                    }

                    // Each cell draws its left edge, and only the last column adds a right edge,
                    // one pixel further out to match the background width.
                    if (ShowVerticalLine)
                    {
                        g.DrawLine(linePen, startX, startY, startX, startY + r.Height);
                        if (iCol == ColumnCount - 1)
                            g.DrawLine(linePen, startX + colWidth + ColumnMargin + 1, startY, startX + colWidth + ColumnMargin + 1, startY + r.Height);
                    }

                    linePen.Dispose();
                    #endregion
                }

                // Positions depend on each column's Width plus ColumnMargin, also past an empty
                // cell. These must agree with the sums in UpdateView and the hit test in the mouse
                // handler.
                startX += colWidth + ColumnMargin;
            }
        }

        /// <summary>
        /// Focus is taken first so that the arrow keys reach ProcessDialogKey afterwards.
        /// </summary>
        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            Focus();

            // if it clicks the header part of the grid
            if (HeadersVisible && e.Y < Header.Height)
            {
                int loc = 0;
                for (int iCol = 0; iCol < Columns.Count; iCol++)
                {
                    // The hit test walks the columns in order from x = 0 and, as OnPaint does,
                    // subtracts the scroll offset only for the scrolled columns; a scrolled column
                    // under the fixed ones is hidden and not hit.
                    int x = iCol < FixedColumnCount ? e.X : e.X - this.horizontalContentLocation;
                    if (x >= loc && x < (loc + Columns[iCol].Width + ColumnMargin) &&
                        (iCol < FixedColumnCount || e.X >= fixedHContentSize))
                    {
                        // A sortable column cycles None or Desc to Asc, and Asc to Desc. A hit
                        // column that is not sortable keeps its mode, and every column not under
                        // the pointer is reset to None, so at most the clicked column remains
                        // sorted.
                        if (Columns[iCol].AllowSort)
                        {
                            if (Columns[iCol].Sort == SortMode.None || Columns[iCol].Sort == SortMode.Desc)
                                Columns[iCol].Sort = SortMode.Asc;
                            else
                                Columns[iCol].Sort = SortMode.Desc;
                        }
                    }
                    else
                        Columns[iCol].Sort = SortMode.None;
                    loc += (Columns[iCol].Width + ColumnMargin);
                }
                // Runs even if the click fell on no column; then all sorts are None, and
                // UpdateData only repaints.
                UpdateData();
            }
            else
            {
                // Rows are stacked from below the header, and the click's y is shifted back by the
                // vertical offset. A click below the last row leaves the selection as it is.
                int loc = HeadersVisible ? Header.Height : 0;
                for (int iRow = 0; iRow < Rows.Count; iRow++)
                {
                    if (e.Y - this.verticalContentLocation >= loc &&
                        e.Y - this.verticalContentLocation < (loc + Rows[iRow].Height))
                    {
                        SelectedIndex = iRow;
                        return;
                    }
                    loc += Rows[iRow].Height;
                }
            }
        }

        /// <summary>
        /// Up and Down move the selection by one within the row range, then scroll to keep it in
        /// view. The arrow keys return false, so the key is still passed on; other keys, such as
        /// Tab, go to the base handler.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData;

            switch (key)
            {
                case Keys.Up:
                    // At the first row, or with nothing selected (-1), Up does nothing; Down from
                    // -1 selects row 0.
                    if (SelectedIndex > 0)
                    {
                        SelectedIndex--;
                        ShowBackKey();
                    }
                    break;
                case Keys.Down:
                    if (SelectedIndex < Rows.Count - 1)
                    {
                        SelectedIndex++;
                        ShowBackKey();
                    }
                    break;
                case Keys.Left:
                    if (ShowHorizontalScroll)
                        hscroll.Scroll(Scroll.Direction.Left);
                    break;
                case Keys.Right:
                    if (ShowHorizontalScroll)
                        hscroll.Scroll(Scroll.Direction.Right);
                    break;
                default:
                    return base.ProcessDialogKey(keyData);
            }
            return false;
        }

        /// <summary>
        /// Every row is taken to be as tall as the first. For example, row height 20, header 24,
        /// Height 200 and offset 0 with row 8 selected give x = 180 &gt; 200 - 48 - 0 = 152, so the
        /// view scrolls down one step. A small x against the top bound scrolls up instead.
        /// </summary>
        private void ShowBackKey()
        {
            if (ShowVerticalScroll)
            {
                int x = (SelectedIndex + 1) * Rows[0].Height;
                if (x > Height - (HeadersVisible ? Header.Height * 2 : Rows[0].Height) - verticalContentLocation)
                    vscroll.Scroll(Scroll.Direction.Down);
                else if (x < (HeadersVisible ? Header.Height : Rows[0].Height * 2) - verticalContentLocation)
                    vscroll.Scroll(Scroll.Direction.Up);
            }
        }

        /// <summary>
        /// update the data and display, after add a row or do some other adjustment.
        /// </summary>
        /// <returns></returns>
        public void UpdateData()
        {
            // Only the first column, from the left, with a sort mode set orders the rows; the
            // other columns do not affect the order.
            for (int i = 0; i < Columns.Count; i++)
            {
                if (Columns[i].Sort != SortMode.None)
                {
                    Rows.Sort(Columns[i].Sort, i);
                    break;
                }
            }
            Invalidate();
        }

        /// <summary>
        /// update the view after add or delete a column or a row.
        /// </summary>
        /// <returns></returns>
        public void UpdateView()
        {
            // Content sizes are rebuilt from scratch on each call, and this is the only place they
            // are computed. For two fixed columns 60 wide with ColumnMargin 10, fixedHContentSize
            // is 140.
            fixedHContentSize = 0;
            hContentSize = 2;
            vContentSize = 0;

            for (int i = 0; i < FixedColumnCount; i++)
                fixedHContentSize += Columns[i].Width + ColumnMargin;
            // The left padding keeps the horizontal scroll bar out from under the fixed columns,
            // and the top padding on vPanel keeps the vertical bar below the header.
            this.hPanel.Padding = new Padding(fixedHContentSize, 0, 0, 0);

            this.vPanel.Padding = new Padding(0, HeadersVisible ? Header.Height : 0, 0, 0);

            for (int i = FixedColumnCount; i < Columns.Count; i++)
                hContentSize += Columns[i].Width + ColumnMargin;

            for (int i = 0; i < Rows.Count; i++)
                vContentSize += Rows[i].Height;

            // Sorting and repainting come first, then the scroll bars are sized from the new
            // totals.
            UpdateData();

            UpdateScroll();
        }

        public int FixedHorizontalContentSize
        {
            get
            {
                return fixedHContentSize;
            }
        }

        public int HorizontalContentSize
        {
            get
            {
                return hContentSize;
            }
        }

        public int HorizontalContentLocation
        {
            get
            {
                return horizontalContentLocation;
            }
            set
            {
                // Only stores the offset and repaints.
                horizontalContentLocation = value;
                Invalidate();
            }
        }

        private void GridView_SizeChanged(object sender, EventArgs e)
        {
            UpdateScroll();
        }

        /// <summary>
        /// update scroll
        /// </summary>
        private void UpdateScroll()
        {
            // The horizontal bar is decided first, using vPanel's visibility from before this
            // call; the vertical check then uses hPanel's new visibility.
            if (ShowHorizontalScroll)
            {
                if (hContentSize <= Width - fixedHContentSize - (vPanel.Visible ? vPanel.Width : 0))
                {
                    if (!alwaysShowHScroll)
                        hPanel.Visible = false;
                    // When everything fits, the offset goes back to 0 so content is not left
                    // shifted out of view.
                    horizontalContentLocation = 0;
                }
                else
                    hPanel.Visible = true;
            }
            if (ShowVerticalScroll)
            {
                // Header.Height counts only when headers are visible, as in InitSize below.
                if (vContentSize <= Height - (HeadersVisible ? Header.Height : 0) - (hPanel.Visible ? hPanel.Height : 0))
                {
                    if (!alwaysShowVScroll)
                        vPanel.Visible = false;
                    verticalContentLocation = 0;
                }
                else
                    vPanel.Visible = true;
            }
            // Each visible bar gets the content size, the visible extent left after the fixed
            // columns or header and the other bar, and the current offset.
            if (hPanel.Visible)
                hscroll.InitSize(hContentSize,
                    Width - fixedHContentSize - (vPanel.Visible ? vPanel.Width : 0),
                    horizontalContentLocation);
            if (vPanel.Visible)
                vscroll.InitSize(vContentSize,
                    Height - (HeadersVisible ? Header.Height : 0) - (hPanel.Visible ? hPanel.Height : 0),
                    verticalContentLocation);
            Invalidate();
        }

        private void hscroll_ScrolledEvent(int location)
        {
            horizontalContentLocation = location;
            Invalidate();
        }

        private void vscroll_Scrolled(int location)
        {
            verticalContentLocation = location;
            Invalidate();
        }

        #region old style scroll

        #region operation
        /// <summary>
        /// Draws a top and a bottom edge line across the horizontal scroll panel with the shared
        /// borderPen.
        /// </summary>
        private void hPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(borderPen, 0, 0, hPanel.Width - 1, 0);
            e.Graphics.DrawLine(borderPen, 0, hPanel.Height - 1, hPanel.Width - 1, hPanel.Height - 1);
        }

        private void vPanel_Paint(object sender, PaintEventArgs e)
        {
            // The part of the vertical panel beside the header is filled with the default header
            // gradient, and outlined when grid lines are on.
            if (HeadersVisible)
            {
                // show linear gradient
                if (UseHeaderLinearGradientStyle)
                {
                    RectangleF rf = new RectangleF(1, 1, vPanel.Width - 2, Header.Height - 1);
                    linearGradientBrush = new LinearGradientBrush(rf, Color.Transparent, Color.Transparent, LinearGradientMode.Vertical);
                    blend = new ColorBlend();
                    blend.Colors = this.DefaultHeaderCellStyle.BackColors;
                    blend.Positions = this.DefaultHeaderCellStyle.Positions;
                    linearGradientBrush.InterpolationColors = blend;
                    e.Graphics.FillRectangle(linearGradientBrush, rf);
                    linearGradientBrush.Dispose();
                }
                // add block
                if (ShowHorizontalLine || ShowVerticalLine)
                {
                    pen = new Pen(BorderColor);
                    e.Graphics.DrawLine(pen, 0, 0, vPanel.Width - 1, 0);
                    e.Graphics.DrawLine(pen, 0, 0, 0, Header.Height - 1);
                    e.Graphics.DrawLine(pen, vPanel.Width - 1, 0, vPanel.Width - 1, Header.Height - 1);
                    pen.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Each wheel event scrolls one step whatever the size of Delta; positive Delta is up.
        /// </summary>
        private void GridView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (ShowVerticalScroll)
            {
                if (e.Delta > 0)
                    vscroll.Scroll(Scroll.Direction.Up);
                else
                    vscroll.Scroll(Scroll.Direction.Down);
            }
        }
        #endregion

        /// <summary>
        /// Builds the two scroll panels, a 14-pixel-high strip docked at the bottom and a
        /// 14-pixel-wide strip docked at the right, each filled by its scroll bar, and wires the
        /// mouse and size handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.hscroll = new CalroVel.UI.Scroll.HorizontalScroll();
            this.vscroll = new CalroVel.UI.Scroll.VerticalScroll();
            this.hPanel = new System.Windows.Forms.Panel();
            this.vPanel = new System.Windows.Forms.Panel();

            SuspendLayout();

            this.hPanel.Controls.Add(this.hscroll);
            this.hPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hPanel.Size = new System.Drawing.Size(0, 14);
            this.hPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.hPanel_Paint);
            //
            // vPanel
            //
            this.vPanel.Controls.Add(this.vscroll);
            this.vPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.vPanel.Size = new System.Drawing.Size(14, 0);
            this.vPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.vPanel_Paint);
            //
            // hscroll
            //
            this.hscroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hscroll.Name = "hscroll";
            //
            // vscroll
            //
            this.vscroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vscroll.Name = "vscroll";
            // 
            // GridView
            // 
            this.Controls.Add(this.hPanel);
            this.Controls.Add(this.vPanel);

            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseWheel);
            this.SizeChanged += new System.EventHandler(this.GridView_SizeChanged);
            ResumeLayout(false);
        }

        #region IDisposable Members
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // borderPen is created per instance at construction, so it is released here with the
            // control.
            if (disposing)
                borderPen.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private HorizontalScroll hscroll;
        private VerticalScroll vscroll;
        private System.Windows.Forms.Panel hPanel;
        private System.Windows.Forms.Panel vPanel;
        #endregion

        #region events
        /// <summary>
        /// A public delegate field rather than an event; the SelectedIndex setter invokes it after
        /// the flags change and a repaint is queued.
        /// </summary>
        public EventHandler SelectedIndexChanged;
        #endregion

        #region graphic elements
        /// <summary>
        /// Scratch slots for paint code: pen, linePen, selectionPen, bgBrush, fgBrush and
        /// linearGradientBrush are each created, used and disposed within one drawing step.
        /// borderPen lives as long as the control.
        /// </summary>
        private Pen pen;
        private Pen linePen;
        private Pen borderPen = new Pen(NTSkin.ScrollBorderColor);
        private Pen selectionPen;
        private SolidBrush bgBrush;
        private SolidBrush fgBrush;
        private LinearGradientBrush linearGradientBrush;
        private ColorBlend blend;
        #endregion
    }
}
