using System;
using System.Collections.Generic;
using System.Drawing;
using PublicLibrary;
using virtualMachine;

namespace GraphicsLibrary
{
    /// <summary>
    /// One region of a graphicView: its lines, its value axis and its user lines. All regions share
    /// the view's x axis.
    /// </summary>
    public class graphicRegionView
    {
        private readonly graphicView view;
        private readonly graphicRegionStatus status;
        internal List<outputLines> lines = new List<outputLines>();
        internal outputLines auctionLines;
        internal string titleText = string.Empty;
        internal float? centralValue;
        internal int heightPercent;
        private Q_NowBase nowBase;
        private float yMin = 0, yMax = 1;

        public Rectangle Rect;
        public Rectangle GfxRect;
        public Point CursorPoint;
        public List<IUserLine> uLines;
        public Font userLineTextFont = Data.CompositePublicElement.font_Coord;

        public graphicRegionView(graphicView view, int regionIndex, graphicRegionStatus status)
        {
            this.view = view;
            this.RegionIndex = regionIndex;
            this.status = status;
        }

        public int RegionIndex { get; private set; }

        public graphicRegionStatus getStatus()
        {
            return status;
        }

        public graphicViewStatus VStatues
        {
            get { return status._vStatus; }
        }

        public void SetStatusNowBase(Q_NowBase nowBase)
        {
            this.nowBase = nowBase;
        }

        public bool isPointYInsideGfxRect()
        {
            return CursorPoint.Y >= GfxRect.Top && CursorPoint.Y <= GfxRect.Bottom;
        }

        /// <summary>
        /// The value at the height of the last mouse point.
        /// </summary>
        public float GetYData()
        {
            return GetDataPriceFromGrvPoint(CursorPoint.Y);
        }

        private float SlotWidth
        {
            get { return GfxRect.Width / (float)Math.Max(1, view.FixedDisplayDistance); }
        }

        /// <summary>
        /// The x of the centre of a data slot.
        /// </summary>
        public float GetGrvPointFromDataIndex(int index)
        {
            return GfxRect.Left + (index - VStatues._showBeginIndex + 0.5f) * SlotWidth;
        }

        public int GetDataIndexFromGrvPoint(int x)
        {
            return VStatues._showBeginIndex + (int)Math.Floor((x - GfxRect.Left) / SlotWidth);
        }

        /// <summary>
        /// The y of a value on this region's axis.
        /// </summary>
        public float GetGrvPointFromDataPrice(float price)
        {
            return GfxRect.Bottom - (price - yMin) / (yMax - yMin) * GfxRect.Height;
        }

        public float GetDataPriceFromGrvPoint(int y)
        {
            return yMin + (GfxRect.Bottom - y) * (yMax - yMin) / Math.Max(1, GfxRect.Height);
        }

        public string getNumberString(float value)
        {
            return string.Format(status._strFromat, value);
        }

        public Rectangle[] DrawFocusedFlagOnPoint(Graphics g, Point[] points)
        {
            Rectangle[] rects = LineHelper.FormatRect(GfxRect, points);
            foreach (Rectangle rect in rects)
            {
                if (rect.Width > 0 && rect.Height > 0)
                    g.FillRectangle(Brushes.White, rect);
            }
            return rects;
        }

        /// <summary>
        /// Distinct Fibonacci numbers 0, 1, 2, 3, 5, 8 ... up to max.
        /// </summary>
        public List<int> GetFbncList(int max)
        {
            List<int> list = new List<int>();
            for (int a = 0, b = 1; a <= max; b = a + b, a = b - a)
            {
                if (!list.Contains(a))
                    list.Add(a);
            }
            return list;
        }

        /// <summary>
        /// Every line of the region with the auction lines, if any, after them.
        /// </summary>
        internal IEnumerable<outputLines> AllLines()
        {
            foreach (outputLines line in lines)
                yield return line;
            if (auctionLines != null)
                yield return auctionLines;
        }

        private static float ValueAt(valueList list, int index)
        {
            return index >= 0 && index < list.getLength() ? list[index] : float.NaN;
        }

        /// <summary>
        /// Sets the value axis from the values in the shown range; sticks include zero, and a
        /// central value puts the axis symmetric around it.
        /// </summary>
        internal void ComputeYRange()
        {
            float min = float.MaxValue, max = float.MinValue;
            foreach (outputLines line in AllLines())
            {
                for (int k = 0; k < line.vList.Count; k++)
                {
                    int pattern = line.outPattern[k];
                    if (pattern == outputLines.PATTERN_STICK || pattern == outputLines.PATTERN_VOLSTICK)
                    {
                        min = Math.Min(min, 0);
                        max = Math.Max(max, 0);
                    }
                    for (int i = VStatues._showBeginIndex; i <= VStatues._showEndIndex; i++)
                    {
                        float value = ValueAt(line.vList[k], i);
                        if (!float.IsNaN(value))
                        {
                            min = Math.Min(min, value);
                            max = Math.Max(max, value);
                        }
                    }
                }
            }
            if (min > max)
            {
                min = centralValue ?? 0;
                max = min;
            }
            if (centralValue.HasValue)
            {
                float distance = Math.Max(Math.Abs(max - centralValue.Value), Math.Abs(min - centralValue.Value));
                min = centralValue.Value - distance;
                max = centralValue.Value + distance;
            }
            if (max - min < 1e-6f)
            {
                float half = Math.Max(Math.Abs(max) * 0.01f, 0.5f);
                min -= half;
                max += half;
            }
            float pad = (max - min) * 0.05f;
            yMin = min - pad;
            yMax = max + pad;
        }

        /// <summary>
        /// Draws the border, grid, value labels, title and lines of the region.
        /// </summary>
        internal void Draw(Graphics g, Font font, bool isMain)
        {
            Pen border = Data.CompositePublicElement.Pen_border;
            g.DrawRectangle(border, GfxRect);
            using (Pen grid = new Pen(border.Color) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
            using (StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i <= 4; i++)
                {
                    float y = GfxRect.Bottom - GfxRect.Height * i / 4f;
                    if (i > 0 && i < 4)
                        g.DrawLine(grid, GfxRect.Left, y, GfxRect.Right, y);
                    string label = getNumberString(GetDataPriceFromGrvPoint((int)y));
                    g.DrawString(label, font, Data.CompositePublicElement.Brush_TrendTxt_color,
                        new RectangleF(GfxRect.Right + 2, y - 8, Rect.Right - GfxRect.Right - 2, 16), left);
                }
            }
            DrawTitle(g, font, isMain);
            g.SetClip(GfxRect);
            foreach (outputLines line in AllLines())
                DrawLines(g, line);
            g.ResetClip();
        }

        private void DrawTitle(Graphics g, Font font, bool isMain)
        {
            float x = Rect.Left + 2;
            if (isMain)
            {
                string head = status._index.code + " " + status._Cycle + " " + titleText;
                if (nowBase.zxj > 0)
                    head += " " + getNumberString(nowBase.zxj);
                g.DrawString(head, font, Brushes.White, x, Rect.Top + 1);
                x += g.MeasureString(head, font).Width + 6;
            }
            int cur = VStatues._curIndex;
            foreach (outputLines line in AllLines())
            {
                for (int k = 0; k < line.vList.Count; k++)
                {
                    float value = ValueAt(line.vList[k], cur);
                    string text = line.outVarNameList[k] + ":" + (float.IsNaN(value) ? "-" : getNumberString(value));
                    using (SolidBrush brush = new SolidBrush(line.outColor[k]))
                        g.DrawString(text, font, brush, x, Rect.Top + 1);
                    x += g.MeasureString(text, font).Width + 4;
                }
            }
        }

        private void DrawLines(Graphics g, outputLines line)
        {
            int begin = VStatues._showBeginIndex, end = VStatues._showEndIndex;
            float half = Math.Max(1f, SlotWidth * 0.35f);
            for (int k = 0; k < line.vList.Count; k++)
            {
                int pattern = line.outPattern[k];
                if (pattern == outputLines.PATTERN_CANDLE && k + 3 < line.vList.Count)
                {
                    for (int i = begin; i <= end; i++)
                        DrawCandle(g, i, half, ValueAt(line.vList[k], i), ValueAt(line.vList[k + 1], i),
                            ValueAt(line.vList[k + 2], i), ValueAt(line.vList[k + 3], i));
                    k += 3;
                    continue;
                }
                using (Pen pen = new Pen(line.outColor[k], line.outThick[k]))
                {
                    PointF? last = null;
                    for (int i = begin; i <= end; i++)
                    {
                        float value = ValueAt(line.vList[k], i);
                        if (float.IsNaN(value))
                        {
                            last = null;
                            continue;
                        }
                        PointF p = new PointF(GetGrvPointFromDataIndex(i), GetGrvPointFromDataPrice(value));
                        if (pattern == outputLines.PATTERN_LINE)
                        {
                            if (last.HasValue)
                                g.DrawLine(pen, last.Value, p);
                            last = p;
                        }
                        else
                        {
                            float zero = GetGrvPointFromDataPrice(0);
                            Brush brush = pattern == outputLines.PATTERN_VOLSTICK ? pen.Brush
                                : value >= 0 ? (Brush)Data.CompositePublicElement.Brush_UpPrice : Data.CompositePublicElement.Brush_DownPrice;
                            float width = pattern == outputLines.PATTERN_VOLSTICK ? half * 2 : 1;
                            g.FillRectangle(brush, p.X - width / 2, Math.Min(p.Y, zero), width, Math.Max(1, Math.Abs(zero - p.Y)));
                        }
                    }
                }
            }
        }

        private void DrawCandle(Graphics g, int index, float half, float open, float high, float low, float close)
        {
            if (float.IsNaN(open) || float.IsNaN(high) || float.IsNaN(low) || float.IsNaN(close))
                return;
            float x = GetGrvPointFromDataIndex(index);
            float yOpen = GetGrvPointFromDataPrice(open), yClose = GetGrvPointFromDataPrice(close);
            bool up = close >= open;
            Color color = up ? Data.CompositePublicElement.Brush_UpPrice.Color : Data.CompositePublicElement.Brush_DownPrice.Color;
            using (Pen pen = new Pen(color))
            {
                g.DrawLine(pen, x, GetGrvPointFromDataPrice(high), x, GetGrvPointFromDataPrice(low));
                RectangleF body = new RectangleF(x - half, Math.Min(yOpen, yClose), half * 2, Math.Max(1, Math.Abs(yOpen - yClose)));
                if (up)
                {
                    g.FillRectangle(Brushes.Black, body.X, body.Y, body.Width, body.Height);
                    g.DrawRectangle(pen, body.X, body.Y, body.Width, body.Height);
                }
                else
                    g.FillRectangle(pen.Brush, body);
            }
        }

        public enum PageTypeKind
        {
            qday
        }

        /// <summary>
        /// The user lines of every page kind, instrument and indicator, kept for the session.
        /// </summary>
        public class AllDrawLines
        {
            public static readonly AllDrawLines Instance = new AllDrawLines();
            private readonly Dictionary<PageTypeKind, PageTypeOfDrawLinesData> pages = new Dictionary<PageTypeKind, PageTypeOfDrawLinesData>();

            public PageTypeOfDrawLinesData FindOrCreatePageTypeOfDrawLinesData(PageTypeKind kind)
            {
                PageTypeOfDrawLinesData page;
                if (!pages.TryGetValue(kind, out page))
                {
                    page = new PageTypeOfDrawLinesData();
                    pages.Add(kind, page);
                }
                return page;
            }
        }

        public class PageTypeOfDrawLinesData
        {
            private readonly Dictionary<string, StockOfDrawLinesData> stocks = new Dictionary<string, StockOfDrawLinesData>();

            /// <summary>
            /// The instrument's lines, or null when it has none.
            /// </summary>
            public StockOfDrawLinesData FindStockOfDrawLinesData(string code)
            {
                StockOfDrawLinesData stock;
                stocks.TryGetValue(code ?? string.Empty, out stock);
                return stock;
            }

            public StockOfDrawLinesData FindOrCreateStockOfDrawLinesData(string code)
            {
                StockOfDrawLinesData stock = FindStockOfDrawLinesData(code);
                if (stock == null)
                {
                    stock = new StockOfDrawLinesData();
                    stocks.Add(code ?? string.Empty, stock);
                }
                return stock;
            }
        }

        public class StockOfDrawLinesData
        {
            private readonly Dictionary<string, List<IUserLine>> regions = new Dictionary<string, List<IUserLine>>();

            /// <summary>
            /// The lines drawn over that indicator, made when missing.
            /// </summary>
            public List<IUserLine> FindRegionOfDrawLinesData(string name)
            {
                List<IUserLine> list;
                if (!regions.TryGetValue(name, out list))
                {
                    list = new List<IUserLine>();
                    regions.Add(name, list);
                }
                return list;
            }
        }
    }
}
