/*
 * Draws a quote panel for one instrument into a buffered graphics surface. The top is an
 * order-book ladder with five ask and five bid levels when the market name is "CP5", and only the
 * best ask and bid otherwise. Below it sit a two-column grid of last, open, change, high, low,
 * band, previous close, volume and turnover, and then a list of recent trades built from changes
 * in cumulative volume. ResetTabsBoundsAndReDrawAll is the single drawing path, reached from
 * background painting, buffer resets, Reload and the Glob setter. Mouse handlers map the pointer's
 * Y onto rows of height _line to highlight a ladder level and to raise PriceDoubleClick. The quote
 * in _glob, the instrument in _index, the last seen volume and the trade list carry state between
 * draws.
 */
using PublicLibrary;
using static PublicLibrary.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace GraphicsLibrary.trendBase
{
    /// <summary>
    /// Layout is computed top-down in a single pass. The mouse handlers assume the ladder rows
    /// begin at Y = 0 and are each _line high, so changing row heights or the ladder order means
    /// changing the drawing code and both handlers together.
    /// </summary>
    public class UCTrendTtile : GraphicsControl
    {
        /// <summary>
        /// These formats are static but are rebuilt by every constructor call, so all instances
        /// share the set created last. Each pairs a horizontal and a vertical alignment with
        /// NoWrap, so text that is too long is clipped to its cell instead of wrapping onto the
        /// next row.
        /// </summary>
        private static StringFormat centerCenterStringFormat;
        private static StringFormat leftCenterStringFormat;
        private static StringFormat rightCenterStringFormat;
        private static StringFormat leftBottomStringFormat;
        private static StringFormat rightBottomStringFormat;
        private string _quoteTime = "";
        /// <summary>
        /// Ladder row under the pointer. Values -5 to -1 are ask levels five down to one, top to
        /// bottom, and 1 to 5 are bid levels one to five. The initial 0 draws no highlight, and a
        /// pointer below the ten rows leaves the last value in place.
        /// </summary>
        private int _mouseMoveBox;
        public float _fViewborder;
        private GoldMarket _glob = new GoldMarket();
        /// <summary>
        /// Recent trades, oldest first, appended only by ResetTabsBoundsAndReDrawAll and drawn
        /// newest-first under the trade header.
        /// </summary>
        private List<QuoteSnapshot> _list = new List<QuoteSnapshot>();
        #region 布局
        /// <summary>
        /// _init and _quoteTimeWidth gate the one-time text measurement. _line is the row height
        /// and _line2 is the width of the label column.
        /// </summary>
        private bool _init;
        private float _line;
        private float _line2;
        private float _quoteTimeWidth;
        #endregion

        /// <summary>
        /// Cumulative volume at the last recorded trade. Zero means no baseline has been taken yet,
        /// so the next draw only stores the current volume.
        /// </summary>
        private long _lastVol;
        /// <summary>
        /// Current instrument. Its code decides whether a new Index resets the trade state, and a
        /// marketname of "CP5" switches on the full five-level ladder and mouse interaction.
        /// </summary>
        private Q_Index _index;

        /// <summary>
        /// Raised with the instrument code, "sell" or "buy", and the price of the level that was
        /// double-clicked.
        /// </summary>
        public delegate void PriceDoubleClickEventHandler(string code, string dir, decimal price);
        public event PriceDoubleClickEventHandler PriceDoubleClick;

        public UCTrendTtile()
        {
            CanAllowFocus = false;
            centerCenterStringFormat = new StringFormat();
            centerCenterStringFormat.Alignment = StringAlignment.Center;
            centerCenterStringFormat.LineAlignment = StringAlignment.Center;
            centerCenterStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            leftCenterStringFormat = new StringFormat();
            leftCenterStringFormat.Alignment = StringAlignment.Near;
            leftCenterStringFormat.LineAlignment = StringAlignment.Center;
            leftCenterStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            leftBottomStringFormat = new StringFormat();
            leftBottomStringFormat.Alignment = StringAlignment.Near;
            leftBottomStringFormat.LineAlignment = StringAlignment.Far;
            leftBottomStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            rightBottomStringFormat = new StringFormat();
            rightBottomStringFormat.Alignment = StringAlignment.Far;
            rightBottomStringFormat.LineAlignment = StringAlignment.Far;
            rightBottomStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            rightCenterStringFormat = new StringFormat();
            rightCenterStringFormat.Alignment = StringAlignment.Far;
            rightCenterStringFormat.LineAlignment = StringAlignment.Center;
            rightCenterStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            init1();
            MouseDoubleClick += per_Mouse_DoubleClick;
            MouseMove += per_MouseMove;
        }

        /// <summary>
        /// Write-only. It swaps in the new quote and redraws and renders immediately only while the
        /// control is visible. A hidden control keeps the data and shows it on its next paint.
        /// </summary>
        public GoldMarket Glob
        {
            set
            {
                this._glob = value;
                if (Visible)
                    ResetTabsBoundsAndReDrawAll(true, true);
            }
        }
        /// <summary>
        /// Only a different code resets anything. A value with the same code is ignored entirely,
        /// so other fields such as marketname are not taken over. Zeroing _lastVol makes the next
        /// draw take a fresh baseline instead of computing a volume delta across two instruments.
        /// </summary>
        public Q_Index Index
        {
            set
            {
                if (_index.code != value.code)
                {
                    _index = value;
                    _lastVol = 0;
                    _list.Clear();
                }
            }
        }

        #region 控件事件响应

        /// <summary>
        /// Maps the pointer to one of ten ladder rows by integer multiples of _line, and only for
        /// "CP5". For example, with _line = 20 and e.Y = 45, the third band [40, 60) matches and
        /// the box becomes -3, which is ask level three. Other markets never change the box, so no
        /// highlight appears there.
        /// </summary>
        private void per_MouseMove(object sender, MouseEventArgs e)
        {
            int previousBox = _mouseMoveBox;

            if (_index.marketname == "CP5")
            {
                if (e.Y >= _line * 0 && e.Y < _line * 1)
                    _mouseMoveBox = -5;
                else if (e.Y >= _line * 1 && e.Y < _line * 2)
                    _mouseMoveBox = -4;
                else if (e.Y >= _line * 2 && e.Y < _line * 3)
                    _mouseMoveBox = -3;
                else if (e.Y >= _line * 3 && e.Y < _line * 4)
                    _mouseMoveBox = -2;
                else if (e.Y >= _line * 4 && e.Y < _line * 5)
                    _mouseMoveBox = -1;
                else if (e.Y >= _line * 5 && e.Y < _line * 6)
                    _mouseMoveBox = 1;
                else if (e.Y >= _line * 6 && e.Y < _line * 7)
                    _mouseMoveBox = 2;
                else if (e.Y >= _line * 7 && e.Y < _line * 8)
                    _mouseMoveBox = 3;
                else if (e.Y >= _line * 8 && e.Y < _line * 9)
                    _mouseMoveBox = 4;
                else if (e.Y >= _line * 9 && e.Y < _line * 10)
                    _mouseMoveBox = 5;
            }
            // Repainting only on a row change avoids a full redraw for every mouse-move event
            // inside the same row.
            if (previousBox != _mouseMoveBox)
                this.Invalidate();
        }

        /// <summary>
        /// Uses the same row bands as per_MouseMove. The top five rows hit the ask side from ask5
        /// down to ask1 as "sell", and the next five hit bid1 to bid5 as "buy". For example, with
        /// _line = 20 and e.Y = 110, the sixth band [100, 120) matches, giving "buy" at bid1.
        /// Right-button double-clicks and other markets do nothing.
        /// </summary>
        private void per_Mouse_DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;
            if (_index.marketname == "CP5")
            {
                string dir = string.Empty;
                decimal price = 0M;
                if (e.Y >= _line * 0 && e.Y < _line * 1)
                {
                    dir = "sell";
                    price = _glob.ask5;
                }
                else if (e.Y >= _line * 1 && e.Y < _line * 2)
                {
                    dir = "sell";
                    price = _glob.ask4;
                }
                else if (e.Y >= _line * 2 && e.Y < _line * 3)
                {
                    dir = "sell";
                    price = _glob.ask3;
                }
                else if (e.Y >= _line * 3 && e.Y < _line * 4)
                {
                    dir = "sell";
                    price = _glob.ask2;
                }
                else if (e.Y >= _line * 4 && e.Y < _line * 5)
                {
                    dir = "sell";
                    price = _glob.ask1;
                }
                else if (e.Y >= _line * 5 && e.Y < _line * 6)
                {
                    dir = "buy";
                    price = _glob.bid1;
                }
                else if (e.Y >= _line * 6 && e.Y < _line * 7)
                {
                    dir = "buy";
                    price = _glob.bid2;
                }
                else if (e.Y >= _line * 7 && e.Y < _line * 8)
                {
                    dir = "buy";
                    price = _glob.bid3;
                }
                else if (e.Y >= _line * 8 && e.Y < _line * 9)
                {
                    dir = "buy";
                    price = _glob.bid4;
                }
                else if (e.Y >= _line * 9 && e.Y < _line * 10)
                {
                    dir = "buy";
                    price = _glob.bid5;
                }
                // A click below the tenth row leaves dir empty, so the event is raised only for a
                // matched row that has at least one subscriber.
                if (dir != string.Empty && PriceDoubleClick != null)
                {
                    PriceDoubleClick(_index.code,dir,price);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        private void init1()
        {
        }

        /// <summary>
        /// Re-runs the setup step and then redraws the buffer and renders it to the screen in one
        /// go.
        /// </summary>
        public void Reload()
        {
            init1();
            ResetTabsBoundsAndReDrawAll(true, true);
        }

        /// <summary>
        /// Refills the buffer without rendering it. Because the base method is not called, the
        /// default background is not painted over the control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            ResetTabsBoundsAndReDrawAll(true, false);
        }

        /// <summary>
        /// Rebuilds the whole panel into BufferedGraphics from _glob and the trade list. A
        /// rectangle cursor is moved row by row, with Y advancing by _line after each row.
        /// needRender decides whether Render pushes the buffer to the screen at the end. The method
        /// also records new trades as a side effect, so the trade list grows only when a draw
        /// happens.
        /// </summary>
        public void ResetTabsBoundsAndReDrawAll(bool needClearByBackColor, bool needRender)
        {
            #region 字体布局
            var g = BufferedGraphics.Graphics;
            // A new font is created on every call and disposed near the end of this method.
            Font font = new Font(PublicResource.Instance.FontName, 10.5f);
            var font_Coord = CompositePublicElement.font_Coord;
            // Measurement runs once, but it repeats on each draw while _quoteTimeWidth is still 0,
            // such as when the first quote time is empty. The row height and label width come from
            // a fixed sample string, not from the live data.
            if (_init == false || _quoteTimeWidth == 0)
            {
                // For example, a measured height of 18 gives _line = 20 and _line2 = 36.
                _line = g.MeasureString("卖五:95.005-7", font).Height + 2;
                _line2 = g.MeasureString("卖五:95.005-7", font).Height * 2;
                _quoteTimeWidth = g.MeasureString(_glob.quoteTime, font).Width;
                _init = true;
            }
            #endregion

            // The whole surface is cleared to black before anything is drawn.
            g.Clear(Color.Black);
            Brush mainTextBrush = CompositePublicElement.Brush_TrendTxt_color;



            Pen mainBorderPen = CompositePublicElement.Pen_border;

            Brush mainListBrush = CompositePublicElement.Brush_TradeBK_color;

            // The cursor cell starts 3 pixels down and is one row high. The ladder and grid rows
            // are all laid out by moving it.
            RectangleF rectangleF = new RectangleF(0f, 3f, this.Width, this._line);
            g.DrawRectangle(mainBorderPen, 0, 0, this.Width - 1, this.Height - 1);

            // The space left after the label column is split evenly between price and lot size.
            // For example, Width 200 and _line2 36 give 82 for each.
            float columnWidth = (this.Width - this._line2) / 2f;
            string text = string.Empty;
            if (_index.marketname == "CP5")
            {
                // Fills the hovered row at index × _line + 1, using the same order as the mouse
                // mapping: -5 to -1 become rows 0 to 4, and 1 to 5 become rows 5 to 9. A box of 0
                // matches no case and draws nothing.
                switch (this._mouseMoveBox)
                {
                    case -5:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 0 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case -4:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 1 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case -3:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 2 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case -2:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 3 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case -1:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 4 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case 1:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 5 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case 2:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 6 + 1f, this.Width - 2, this._line);
                            break;
                        }
                    case 3:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 7 + 1f, this.Width - 2, this._line);
                            break;
                        }
                    case 4:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 8 + 1, this.Width - 2, this._line);
                            break;
                        }
                    case 5:
                        {
                            g.FillRectangle(mainListBrush, 1f, this._line * 9 + 1f, this.Width - 2, this._line);
                            break;
                        }
                }

                // Each ladder row has the same three cells: a left-aligned label, a right-aligned
                // price coloured against lastClose, and a right-aligned lot size.
                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Sell + "五";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.ask5.ToString(), font, getTrendTxtBrush(this._glob.ask5, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.askLot5.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Sell + "四";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.ask4.ToString(), font, getTrendTxtBrush(this._glob.ask4, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.askLot4.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Sell + "三";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.ask3.ToString(), font, getTrendTxtBrush(this._glob.ask3, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.askLot3.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Sell + "二";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.ask2.ToString(), font, getTrendTxtBrush(this._glob.ask2, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.askLot2.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;
            }

            // The best ask is drawn in both modes. For markets other than "CP5" it becomes the
            // first row, because the deeper levels above were skipped.
            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Sell + "一";
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = columnWidth;
            g.DrawString(_glob.ask1.ToString(), font, getTrendTxtBrush(this._glob.ask1, this._glob.lastClose), rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + columnWidth;
            g.DrawString(_glob.askLot1.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
            rectangleF.Y = rectangleF.Y + this._line;

            // Separator between the ask and bid blocks, 2 pixels above the top of the next row.
            g.DrawLine(mainBorderPen, new PointF(0f, rectangleF.Y - 2), new PointF(this.Width, rectangleF.Y - 2));

            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Buy + "一";
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = columnWidth;
            g.DrawString(_glob.bid1.ToString(), font, getTrendTxtBrush(this._glob.bid1, this._glob.lastClose), rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + columnWidth;
            g.DrawString(_glob.bidLot1.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
            rectangleF.Y = rectangleF.Y + this._line;
            // Bid levels two to five appear only for "CP5", so other markets show a two-row
            // ladder.
            if (_index.marketname == "CP5")
            {
                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Buy + "二";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.bid2.ToString(), font, getTrendTxtBrush(this._glob.bid2, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.bidLot2.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Buy + "三";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.bid3.ToString(), font, getTrendTxtBrush(this._glob.bid3, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.bidLot3.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Buy + "四";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.bid4.ToString(), font, getTrendTxtBrush(this._glob.bid4, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.bidLot4.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;

                rectangleF.X = 1;
                rectangleF.Width = this._line2;
                text = LangResource.Instance.Buy + "五";
                g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + this._line2;
                rectangleF.Width = columnWidth;
                g.DrawString(_glob.bid5.ToString(), font, getTrendTxtBrush(this._glob.bid5, this._glob.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + columnWidth;
                g.DrawString(_glob.bidLot5.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
                rectangleF.Y = rectangleF.Y + this._line;
            }

            g.DrawLine(mainBorderPen, new PointF(0f, rectangleF.Y - 1f), new PointF(this.Width, rectangleF.Y - 1f));

            // Each grid row holds two label/value pairs, so each value gets half the width minus a
            // label column. Width / 2 is integer division, so Width 201 with _line2 36 gives 64.
            float width = this.Width / 2 - this._line2;

            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            // The extra pixel keeps the first grid row clear of the separator drawn just above it.
            rectangleF.Y = rectangleF.Y + 1;
            text = LangResource.Instance.Lastest;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            g.DrawString(_glob.last.ToString(), font, getTrendTxtBrush(this._glob.last, this._glob.lastClose), rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Open;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            g.DrawString(_glob.open.ToString(), font, getTrendTxtBrush(this._glob.open, this._glob.lastClose), rectangleF, rightCenterStringFormat);

            rectangleF.Y = rectangleF.Y + this._line;
            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Change;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            // Change is coloured against zero rather than lastClose, so positive change uses the
            // up brush.
            g.DrawString(_glob.upDown.ToString(), font, getTrendTxtBrush(this._glob.upDown, 0M), rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.High;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            g.DrawString(_glob.high.ToString(), font, getTrendTxtBrush(this._glob.high, this._glob.lastClose), rectangleF, rightCenterStringFormat);

            rectangleF.Y = rectangleF.Y + this._line;
            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Change + "%";
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            // Forces the sign to follow upDown, even if the rate's text has none. The text is then
            // parsed back and formatted with {0:F}, so a rate of 0.0123 shows as 1.23% under the
            // usual culture settings.
            text = (_glob.upDownRate * 100).ToString();
            if (_glob.upDown < 0M && !text.StartsWith("-"))
                text = "-" + text;
            g.DrawString(string.Format("{0:F}", Convert.ToDecimal(text)) + "%", font, getTrendTxtBrush(this._glob.upDown, 0M), rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Low;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            g.DrawString(_glob.low.ToString(), font, getTrendTxtBrush(this._glob.low, this._glob.lastClose), rectangleF, rightCenterStringFormat);

            rectangleF.Y = rectangleF.Y + this._line;
            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Band + "%";
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            // Band is the day's range as a percentage of the previous close, for example (96 - 94)
            // / 95 × 100 ≈ 2.11%. A zero lastClose shows 0 instead of dividing by zero.
            float band = float.NaN;
            if (_glob.lastClose != 0)
                band = (float)((_glob.high - _glob.low) / _glob.lastClose * 100);
            else
                band = 0;
            text = band.ToString();
            g.DrawString(string.Format("{0:F}", Convert.ToDecimal(text)) + "%", font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.LastClose;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            g.DrawString(_glob.lastClose.ToString(), font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);

            rectangleF.Y = rectangleF.Y + this._line;
            rectangleF.X = 1;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.TotalQty;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            text = DataConversion.LargeNumberToText(_glob.volume, string.Empty);
            g.DrawString(text, font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.TotalTurnover;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftCenterStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = width;
            text = DataConversion.LargeNumberToText((double)this._glob.turnOver, string.Empty);
            g.DrawString(text, font, CompositePublicElement.Brush_TrendValue_ZF, rectangleF, rightCenterStringFormat);
            rectangleF.Y = rectangleF.Y + this._line;

            // Separator above the trade-list header.
            g.DrawLine(mainBorderPen, new PointF(0f, rectangleF.Y), new PointF(this.Width, rectangleF.Y));

            // The header labels are bottom-aligned. Price starts at 1 + _line2 + width, the start
            // of the grid's second half, and Volume is right-aligned to the control edge.
            rectangleF.X = 1;
            rectangleF.Y = rectangleF.Y + 2;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Time;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftBottomStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.X = rectangleF.X + width;
            rectangleF.Width = this._line2;
            text = LangResource.Instance.Price;
            g.DrawString(text, font, mainTextBrush, rectangleF, leftBottomStringFormat);
            rectangleF.X = rectangleF.X + this._line2;
            rectangleF.Width = this.Width - rectangleF.X;
            text = LangResource.Instance.Volume;
            g.DrawString(text, font, mainTextBrush, rectangleF, rightBottomStringFormat);
            // Advancing by one pixel less than a row places the header underline, and the first
            // trade row starts there.
            rectangleF.Y = rectangleF.Y + this._line - 1;
            g.DrawLine(mainBorderPen, new PointF(0f, rectangleF.Y), new PointF(this.Width, rectangleF.Y));

            #region 递增每秒成交数据
            // Any difference in cumulative volume since the last draw becomes one trade row with
            // the delta as its volume. For example, going from 1000 to 1012 adds a row of 12.
            // Several quote updates between draws merge into one row, and a drop in volume also
            // counts, giving a negative row. If the baseline volume is 0, the next non-zero volume
            // becomes the baseline instead of a trade.
            if (_lastVol == 0) _lastVol = _glob.volume;
            else
            {
                var chg = (_glob.volume - _lastVol);
                if (chg != 0)
                {
                    _lastVol = _glob.volume;
                    QuoteSnapshot snapshot = new QuoteSnapshot();
                    snapshot.quoteTime = _glob.quoteTime;
                    snapshot.last = _glob.last;
                    snapshot.lastClose = _glob.lastClose;
                    snapshot.ask = _glob.ask1;
                    snapshot.bid = _glob.bid1;
                    snapshot.vol = chg;
                    _list.Add(snapshot);
                    // Rows that fit below the header. Convert.ToInt32 rounds to the nearest
                    // integer rather than truncating, so Height 400, Y 300 and _line 20 give 5
                    // rows. Only one oldest entry is dropped per new trade.
                    var rowCount = Convert.ToInt32((Height - rectangleF.Y) / _line);
                    if (_list.Count > rowCount)
                        _list.RemoveAt(0);
                }
            }
            #endregion
            // Drawn newest first from the top. Rows that reach past the bottom edge are clipped by
            // the surface.
            for (int j = _list.Count - 1; j >= 0; j--)
            {
                var tick = _list[j];
                rectangleF.X = 0;
                // The time column width was measured from the quote time at setup, not from each
                // row's own text.
                rectangleF.Width = _quoteTimeWidth;
                g.DrawString(tick.quoteTime, font, mainTextBrush, rectangleF, leftCenterStringFormat);
                rectangleF.X = rectangleF.X + rectangleF.Width;
                // The price column ends 2 pixels before Width / 2 + _line2, so trade prices line
                // up near the grid's second label column.
                rectangleF.Width = this.Width / 2 + this._line2 - rectangleF.X - 2;
                g.DrawString(tick.last.ToString(), font, getTrendTxtBrush(tick.last, tick.lastClose), rectangleF, rightCenterStringFormat);
                rectangleF.X = rectangleF.X + rectangleF.Width;
                rectangleF.Width = this.Width - rectangleF.X;
                var volText = tick.vol.ToString();
                // The checks run in order. A trade at or above the ask takes the up brush, one at
                // or below the bid takes the down brush, and one strictly between them takes the
                // balance brush.
                if (tick.last >= tick.ask)
                    g.DrawString(volText, font, CompositePublicElement.Brush_UpPrice, rectangleF, rightCenterStringFormat);
                else if (tick.last <= tick.bid)
                    g.DrawString(volText, font, CompositePublicElement.Brush_DownPrice, rectangleF, rightCenterStringFormat);
                else if ((tick.bid < tick.last) && (tick.last < tick.ask))
                    g.DrawString(volText, font, CompositePublicElement.Brush_BlancePrice, rectangleF, rightCenterStringFormat);

                rectangleF.Y = rectangleF.Y + this._line;
            }
            // Only the font is disposed here. The brushes and pens come from
            // CompositePublicElement and are left alone.
            font.Dispose();
            // Paint-time calls pass false and only refill the buffer. Data updates and Reload pass
            // true so the result reaches the screen at once.
            if (needRender)
                Render();
        }
        /// <summary>
        /// A reset buffer starts empty, so the panel is redrawn into it straight away, without
        /// rendering.
        /// </summary>
        protected override void OnBufferedGraphicsReseted()
        {
            base.OnBufferedGraphicsReseted();
            ResetTabsBoundsAndReDrawAll(false, false);
        }
        /// <summary>
        /// Chooses the colour by comparing a value with a reference. Prices are compared with
        /// lastClose, and change values with 0, so equality gives the balance brush.
        /// </summary>
        private Brush getTrendTxtBrush(decimal newValue, decimal lastClose)
        {
            if (newValue > lastClose)
            {
                return CompositePublicElement.Brush_UpPrice;
            }
            else if (newValue < lastClose)
            {
                return CompositePublicElement.Brush_DownPrice;
            }
            else
            {

                return CompositePublicElement.Brush_BlancePrice;
            }

        }
    }
}
