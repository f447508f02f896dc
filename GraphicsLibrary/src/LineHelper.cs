using System;
using System.Drawing;

namespace GraphicsLibrary
{
    /// <summary>
    /// A user line's point in data terms: the bar slot, the value and the region.
    /// </summary>
    public struct drawUserLineDataPoint
    {
        public int DataPoint_XIndex;
        public float DataPoint_YData;
        public int RegionID;
    }

    public static class LineHelper
    {
        private const int HandleSize = 6;

        public static drawUserLineDataPoint grvPointToUserLinePoint(graphicRegionView grv, Point p)
        {
            drawUserLineDataPoint dp = new drawUserLineDataPoint();
            dp.DataPoint_XIndex = grv.GetDataIndexFromGrvPoint(p.X);
            dp.DataPoint_YData = grv.GetDataPriceFromGrvPoint(p.Y);
            dp.RegionID = grv.RegionIndex;
            return dp;
        }

        public static Point userLinePointToGrvPoint(graphicRegionView grv, drawUserLineDataPoint point)
        {
            return new Point((int)grv.GetGrvPointFromDataIndex(point.DataPoint_XIndex),
                (int)grv.GetGrvPointFromDataPrice(point.DataPoint_YData));
        }

        /// <summary>
        /// The handle squares around the points, cut to the plot area.
        /// </summary>
        public static Rectangle[] FormatRect(Rectangle gfxRect, Point[] points)
        {
            Rectangle[] rects = new Rectangle[points.Length];
            for (int i = 0; i < points.Length; i++)
                rects[i] = Rectangle.Intersect(gfxRect,
                    new Rectangle(points[i].X - HandleSize / 2, points[i].Y - HandleSize / 2, HandleSize, HandleSize));
            return rects;
        }

        /// <summary>
        /// Where the ray from a through b leaves the rectangle; false when a equals b or the ray
        /// never reaches it going forward.
        /// </summary>
        public static bool RayExitPoint(Rectangle rect, Point a, Point b, out Point end)
        {
            end = a;
            int dx = b.X - a.X, dy = b.Y - a.Y;
            if (dx == 0 && dy == 0)
                return false;
            double tx = dx > 0 ? (double)(rect.Right - a.X) / dx : dx < 0 ? (double)(rect.Left - a.X) / dx : double.MaxValue;
            double ty = dy > 0 ? (double)(rect.Bottom - a.Y) / dy : dy < 0 ? (double)(rect.Top - a.Y) / dy : double.MaxValue;
            double t = Math.Min(tx, ty);
            if (t < 0)
                return false;
            end = new Point((int)Math.Round(a.X + t * dx), (int)Math.Round(a.Y + t * dy));
            return true;
        }
    }
}
