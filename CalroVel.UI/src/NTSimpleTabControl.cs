/*
 * Draws a strip of text tabs by hand and turns clicks on them into a selected index and a TabClick
 * callback. OnPaint fills the gradient background first and then lays the tabs out left to right,
 * measuring each caption and storing its width in tabsWidth. The click and mouse-move handlers
 * walk those stored widths, so hit testing always reflects the most recent paint. When ShowArrow
 * is on, a "►" entry sits at index 0 and shifts every real tab's index up by one. Colors come from
 * NTSkin, and some of them are copied into pens when the control is constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalroVel.UI
{
    public class NTSimpleTabControl : Control
    {
        private IContainer components;

        /// <summary>
        /// The typographic format measures text without the extra padding GDI+ adds by default, so
        /// the widths computed in DrawTab match the drawn text. The constructor also adds
        /// MeasureTrailingSpaces to it.
        /// </summary>
        StringFormat format = StringFormat.GenericTypographic;
        /// <summary>
        /// These pens copy NTSkin colors when the instance is constructed, so NTSkin.InitSkinStyle
        /// has to run first. Later palette changes reach the brushes built during paint, but not
        /// these pens.
        /// </summary>
        Pen foreColor = new Pen(NTSkin.MainButtonForeColor);
        /// <summary>
        /// Outlines the selected tab in DrawTab.
        /// </summary>
        Pen selectedForeColor = new Pen(NTSkin.TabButtonSelectedBorderColor);
        Pen hoverForeColor = new Pen(NTSkin.MainButtonHoverForeColor);

        /// <summary>
        /// Scratch rectangle, overwritten before every fill in DrawTab.
        /// </summary>
        RectangleF rectF = new RectangleF();

        /// <summary>
        /// Used by DrawSplit for the bottom edge and, while the arrow is shown, for the left edge
        /// as well.
        /// </summary>
        Pen borderColor = new Pen(NTSkin.MainBorderColor);

        /// <summary>
        /// Tab captions in display order. While ShowArrow is true, index 0 holds the arrow entry.
        /// </summary>
        List<string> tabs = new List<string>();
        /// <summary>
        /// Pixel width of each tab as measured during the last DrawTab, kept parallel to tabs. It
        /// is empty until the first paint, so clicks before then select nothing.
        /// </summary>
        List<float> tabsWidth = new List<float>();
        /// <summary>
        /// Reused for each gradient fill and disposed right after that fill.
        /// </summary>
        LinearGradientBrush brush;

        public NTSimpleTabControl()
        {
            InitializeComponent();
            // Makes trailing spaces count toward the measured width, so a caption ending in a
            // space gets that space's width as well.
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
        }

        bool ShowArrow_bool = false;
        /// <summary>
        /// Toggling inserts or removes the arrow at index 0 and moves selectedIndex with it, so the
        /// same caption stays selected. With tabs {"A","B"} and index 1, turning it on gives
        /// {"►","A","B"} and index 2; turning it off restores both.
        /// </summary>
        public bool ShowArrow
        {
            get { return ShowArrow_bool; }

            set
            {
                // Returning on an unchanged value stops a repeated true from inserting a second
                // arrow, and a repeated false from removing a real tab.
                if (ShowArrow_bool == value)
                    return;

                ShowArrow_bool = value;
                if (ShowArrow_bool)
                {
                    tabs.Insert(0, "►");
                    selectedIndex++;
                }
                else
                {
                    tabs.RemoveAt(0);
                    selectedIndex--;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through it take effect but do not trigger a
        /// repaint on their own.
        /// </summary>
        public List<string> Tabs
        {
            get { return tabs; }
        }

        /// <summary>
        /// Appends after any arrow entry and does not invalidate, so the tab appears on the next
        /// paint.
        /// </summary>
        public void Add(string name)
        {
            tabs.Add(name);
        }

        /// <summary>
        /// Starts at 0, and becomes 1 if ShowArrow is then set to true. It changes only through
        /// clicks and through ShowArrow.
        /// </summary>
        int selectedIndex = 0;

        public int SelectedIndex
        {
            get { return selectedIndex; }
        }

        public delegate void TabClickEventHandler(string tab);
        /// <summary>
        /// A public delegate field rather than an event. It is invoked with the clicked caption,
        /// including the arrow's text when the arrow is clicked.
        /// </summary>
        public TabClickEventHandler TabClick;

        /// <summary>
        /// Lays out and paints every tab in one pass, rebuilding tabsWidth as it goes so that the
        /// mouse handlers share this layout.
        /// </summary>
        private void DrawTab(Graphics g)
        {
            SizeF sizeF = SizeF.Empty;
            float prevX = 0;

            tabsWidth.Clear();

            for (int i = 0; i < tabs.Count; i++)
            {
                sizeF = g.MeasureString(tabs[i], this.Font, 0, format);
                // Adds 15 pixels on each side of the text, matching the prevX + 15 text offset
                // used when drawing.
                float itemWidth = sizeF.Width + 30;

                // The arrow gets only 12 pixels of padding and is drawn at prevX + 2. Example:
                // arrow text 10 wide gives a width of 22, and a caption 40 wide gives 70, so the
                // next tab starts at x = 92.
                if (ShowArrow_bool && i == 0)
                    itemWidth = sizeF.Width + 12;

                tabsWidth.Add(itemWidth);

                // Selected tab: a one-pixel outline from prevX to prevX + itemWidth - 1 and from y
                // 0 to Height - 2, then a vertical gradient filling the inside, inset by one
                // pixel.
                if (i == selectedIndex)
                {
                    g.DrawLine(selectedForeColor, prevX, 0, prevX + itemWidth - 1, 0);
                    g.DrawLine(selectedForeColor, prevX, 0, prevX, this.Height - 2);
                    g.DrawLine(selectedForeColor, prevX + itemWidth - 1, 0, prevX + itemWidth - 1, this.Height - 2);
                    g.DrawLine(selectedForeColor, prevX, this.Height - 2, prevX + itemWidth - 1, this.Height - 2);

                    rectF = new RectangleF(prevX + 1, 1, itemWidth - 2, this.Height - 4);
                    brush = new LinearGradientBrush(rectF, NTSkin.TabButtonSelectedBackColorBegin, NTSkin.TabButtonSelectedBackColorEnd, LinearGradientMode.Vertical);

                    g.FillRectangle(brush, rectF);
                    brush.Dispose();
                    // The selected caption uses the hover color and is vertically centred by
                    // (Height - text height) / 2.
                    g.DrawString(tabs[i], this.Font, new SolidBrush(NTSkin.MainButtonHoverForeColor), prevX + 15, (this.Height - sizeF.Height) / 2);
                }
                else
                {
                    // Unselected tabs get a two-pixel divider at their right edge. The column at
                    // itemWidth - 2 fades from the tab background into TabSplitColor1 and back;
                    // the column at itemWidth - 1 does the same with TabSplitColor2. (Height - 5)
                    // / 2 is integer division: with Height 25 each half is 10 high, the upper one
                    // starting at y 2 and the lower at y 12.
                    rectF = new RectangleF(prevX + itemWidth - 2, 2, 1, (this.Height - 5) / 2);
                    brush = new LinearGradientBrush(rectF, NTSkin.TabBackColorBegin, NTSkin.TabSplitColor1, LinearGradientMode.Vertical);
                    g.FillRectangle(brush, rectF);
                    brush.Dispose();

                    rectF = new RectangleF(prevX + itemWidth - 2, (this.Height - 5) / 2 + 2, 1, (this.Height - 5) / 2);
                    brush = new LinearGradientBrush(rectF, NTSkin.TabSplitColor1, NTSkin.TabBackColorEnd, LinearGradientMode.Vertical);
                    g.FillRectangle(brush, rectF);
                    brush.Dispose();

                    rectF = new RectangleF(prevX + itemWidth - 1, 2, 1, (this.Height - 5) / 2);
                    brush = new LinearGradientBrush(rectF, NTSkin.TabBackColorBegin, NTSkin.TabSplitColor2, LinearGradientMode.Vertical);
                    g.FillRectangle(brush, rectF);
                    brush.Dispose();

                    rectF = new RectangleF(prevX + itemWidth - 1, (this.Height - 5) / 2 + 2, 1, (this.Height - 5) / 2);
                    brush = new LinearGradientBrush(rectF, NTSkin.TabSplitColor2, NTSkin.TabBackColorEnd, LinearGradientMode.Vertical);
                    g.FillRectangle(brush, rectF);
                    brush.Dispose();

                    // Only the unselected arrow is drawn bold and at the narrow 2-pixel offset;
                    // every other caption starts at prevX + 15.
                    if (ShowArrow_bool && i == 0)
                        g.DrawString(tabs[i], new Font(this.Font, FontStyle.Bold), new SolidBrush(NTSkin.MainButtonForeColor), prevX + 2, (this.Height - sizeF.Height) / 2);
                    else
                        g.DrawString(tabs[i], this.Font, new SolidBrush(NTSkin.MainButtonForeColor), prevX + 15, (this.Height - sizeF.Height) / 2);
                }

                // The next tab starts where this one ends, so tabs touch with no gap between them.
                prevX += itemWidth;
            }
        }

        /// <summary>
        /// Paints the strip behind the tabs: one gradient over the top fifth, a second gradient
        /// down to the row above the bottom border, then the border lines. With Height 25, the
        /// first band covers rows 0 to 4 and the second rows 5 to 23, leaving row 24 for the bottom
        /// line.
        /// </summary>
        private void DrawSplit(Graphics g)
        {
            int borderHeight = this.Height / 5;

            Rectangle rect = new Rectangle(0, 0, this.Width, borderHeight);
            LinearGradientBrush brush = new LinearGradientBrush(rect, NTSkin.TabBackColorBegin, NTSkin.TabBackColorMiddle, LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect);
            brush.Dispose();

            rect = new Rectangle(0, borderHeight, this.Width, this.Height - borderHeight - 1);
            brush = new LinearGradientBrush(rect, NTSkin.TabBackColorMiddle, NTSkin.TabBackColorEnd, LinearGradientMode.Vertical);
            g.FillRectangle(brush, rect);
            brush.Dispose();

            // 最下边的横边
            g.DrawLine(borderColor, 0, this.Height - 1, this.Width - 1, this.Height - 1);

            // 最左边的竖边
            if (ShowArrow_bool)
                g.DrawLine(borderColor, 0, 0, 0, this.Height - 1);
        }

        /// <summary>
        /// The background is drawn before the tabs so that the tabs paint over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle rectCLient = pe.ClipRectangle;
            // Skips painting entirely when the invalidated region is two pixels or less in either
            // direction. In that case tabsWidth keeps its previous contents.
            if (rectCLient.Width <= 2 || pe.ClipRectangle.Height <= 2)
                return;

            DrawSplit(pe.Graphics);
            DrawTab(pe.Graphics);
        }

        /// <summary>
        /// The layout depends on Height, so a resize repaints the whole control.
        /// </summary>
        private void NTSimpleTabControl_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Finds the tab under the click by summing the stored widths, with each tab owning [prevX,
        /// prevX + width). With widths 22 and 70, a click at x = 50 hits index 1. Clicks to the
        /// right of the last tab do nothing.
        /// </summary>
        private void NTSimpleTabControl_MouseClick(object sender, MouseEventArgs e)
        {
            float prevX = 0;

            for (int i = 0; i < tabsWidth.Count; i++)
            {
                if (e.X >= prevX && e.X < prevX + tabsWidth[i])
                {
                    // The arrow at index 0 never becomes selected, but clicking it still repaints
                    // and raises TabClick.
                    if ((ShowArrow_bool && i > 0) || !ShowArrow_bool)
                        selectedIndex = i;

                    Invalidate();

                    if (TabClick != null)
                        TabClick(tabs[i]);

                    break;
                }
                prevX += tabsWidth[i];
            }
        }

        /// <summary>
        /// MouseMove skips its cursor update while this is true; MouseLeave sets it back to false.
        /// </summary>
        bool flag = false;

        private void NTSimpleTabControl_MouseLeave(object sender, EventArgs e)
        {
            flag = false;
            // Restores the default cursor once the pointer leaves the control.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the hand cursor anywhere left of the total tab width from the last paint, arrow
        /// included. Over the empty area to the right, it shows the default cursor.
        /// </summary>
        private void NTSimpleTabControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (flag)
                return;

            float prevX = 0;

            for (int i = 0; i < tabsWidth.Count; i++)
                prevX += tabsWidth[i];

            if (e.X < prevX)
                this.Cursor = Cursors.Hand;
            else
                this.Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the constructor; wires up the resize and mouse handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SizeChanged += new System.EventHandler(this.NTSimpleTabControl_SizeChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NTSimpleTabControl_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NTSimpleTabControl_MouseMove);
            this.MouseLeave += new System.EventHandler(this.NTSimpleTabControl_MouseLeave);
        }
    }
}
