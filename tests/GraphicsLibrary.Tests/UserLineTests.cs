/*
 * Tests each user-line kind directly on a day-chart region, without mouse events. A line is
 * created through ULTypeMapper and anchored at two fixed points, then drawn, hit-tested with
 * PointAtLine and round-tripped through XML. xUnit builds a new instance for every test, so each
 * test gets its own form and 50-bar chart, and Dispose closes the form. Probe points are
 * interpolated from a and b, so a change to the region's pixel mapping moves every probe with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class UserLineTests : IDisposable
    {
        readonly Form form;
        readonly graphicRegionView region;
        readonly Point a, b;

        public UserLineTests()
        {
            form = ChartTests.Form();
            DayChart chart = ChartTests.LoadedDayChart(form, "U1", 50);
            graphicView view = ChartTests.View(chart, "g_gView");
            view.paintAll();
            region = view.GRegionList[0];
            // a is bar 10, 150 pixels below the region top. b is bar 20, 100 pixels below it, so a
            // is the lower point on screen.
            a = new Point((int)region.GetGrvPointFromDataIndex(10), region.GfxRect.Top + 150);
            b = new Point((int)region.GetGrvPointFromDataIndex(20), region.GfxRect.Top + 100);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        IUserLine Line(ULType type, bool backwards = false)
        {
            // The start comes from the pixel point through InitLineData, and the end is converted
            // to a data point separately. With backwards set, the two points are swapped.
            IUserLine line = ULTypeMapper.Instance.GetUserLine(type);
            line.InitLineData(region, backwards ? b : a);
            line.EndDataPoint = LineHelper.grvPointToUserLinePoint(region, backwards ? a : b);
            return line;
        }

        bool Hit(IUserLine line, int x, int y, out hitInfo info)
        {
            info = new hitInfo();
            // Before each hit test the current index is set to the bar under x, as a mouse move
            // would set it.
            region.VStatues._curIndex = region.GetDataIndexFromGrvPoint(x);
            return line.PointAtLine(region, new Point(x, y), ref info);
        }

        bool Hit(IUserLine line, int x, int y)
        {
            hitInfo info;
            return Hit(line, x, y, out info);
        }

        static int Between(int from, int to, float t)
        {
            // t = 0 gives from, 1 gives to and 0.5 the midpoint. t = 1.5 lies past to, and -0.5
            // lies before from.
            return (int)Math.Round(from + (to - from) * t);
        }

        [Theory]
        [InlineData(ULType.XianDuan)]
        [InlineData(ULType.SheXian)]
        [InlineData(ULType.ZhiXian)]
        [InlineData(ULType.GoldenLines)]
        [InlineData(ULType.PinXingZhiXian)]
        [InlineData(ULType.JuXinKuang)]
        [InlineData(ULType.Percent)]
        public void EachKindDrawsHandlesAndHitsItsStartPoint(ULType type)
        {
            IUserLine line = Line(type);
            Assert.Equal(type, line.ULType);
            // New lines start focused.
            Assert.True(line.Focused);
            using (Bitmap bmp = new Bitmap(form.Width, form.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Pen pen = new Pen(Color.Cyan))
            {
                // Focused drawing paints white handles, so the pixel at a is white and
                // PointRects[0] covers the start. After unfocusing, PointRects[1] still covers the
                // end.
                line.Draw(region, g, pen, pen);
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(a.X, a.Y).ToArgb());
                Assert.True(line.PointRects[0].Contains(a));
                line.Focused = false;
                line.Draw(region, g, pen, pen);
                Assert.True(line.PointRects[1].Contains(b));
            }
            hitInfo info;
            Assert.True(Hit(line, a.X, a.Y, out info));
            Assert.True(info.isOnUserPoint);
            // Handle indexes count from 1: start is 1, end 2 and extra point 3.
            Assert.Equal(1, info.pointIndex);
            // The region's bottom edge is away from every shape.
            Assert.False(Hit(line, a.X, region.GfxRect.Bottom - 2));
        }

        [Fact]
        public void SegmentStopsAtItsEndsWhileRayAndLineGoOn()
        {
            IUserLine segment = Line(ULType.XianDuan), ray = Line(ULType.SheXian), straight = Line(ULType.ZhiXian);
            hitInfo info;
            // The segment is hit at its midpoint off any handle, and at its end as handle 2.
            Assert.True(Hit(segment, Between(a.X, b.X, 0.5f), Between(a.Y, b.Y, 0.5f), out info));
            Assert.False(info.isOnUserPoint);
            Assert.True(Hit(segment, b.X, b.Y, out info));
            Assert.Equal(2, info.pointIndex);

            // Half a length past b, only the ray and the straight line reach. Half a length before
            // a, only the straight line does.
            int beyondX = Between(a.X, b.X, 1.5f), beyondY = Between(a.Y, b.Y, 1.5f);
            Assert.False(Hit(segment, beyondX, beyondY));
            Assert.True(Hit(ray, beyondX, beyondY));
            Assert.True(Hit(straight, beyondX, beyondY));

            int behindX = Between(a.X, b.X, -0.5f), behindY = Between(a.Y, b.Y, -0.5f);
            Assert.False(Hit(ray, behindX, behindY));
            Assert.True(Hit(straight, behindX, behindY));

            // A ray started at b points back through a, so it reaches behind a but not past b.
            IUserLine backwards = Line(ULType.SheXian, true);
            Assert.True(Hit(backwards, behindX, behindY));
            Assert.False(Hit(backwards, beyondX, beyondY));
        }

        [Fact]
        public void LevelsChannelRectangleAndFibonacciHaveTheirOwnShapes()
        {
            // x = 5 is near the left edge. The level lines reach it at 0.382 and at 0.5 of the way
            // from a to b, but nothing lies 20 pixels below a.
            Assert.True(Hit(Line(ULType.GoldenLines), 5, Between(a.Y, b.Y, 0.382f)));
            Assert.True(Hit(Line(ULType.Percent), 5, Between(a.Y, b.Y, 0.5f)));
            Assert.False(Hit(Line(ULType.GoldenLines), 5, a.Y + 20));

            IUserLine channel = Line(ULType.PinXingZhiXian);
            // The channel's extra point is created 20 pixels below the start, so the parallel line
            // runs 20 pixels below the a–b line and its start is handle 3.
            Assert.Equal(a.Y + 20, (int)Math.Round(region.GetGrvPointFromDataPrice(channel.ExtraDataPoint.Value.DataPoint_YData)));
            Assert.True(Hit(channel, Between(a.X, b.X, 0.5f), Between(a.Y, b.Y, 0.5f) + 20));
            hitInfo info;
            Assert.True(Hit(channel, a.X, a.Y + 20, out info));
            Assert.Equal(3, info.pointIndex);

            IUserLine box = Line(ULType.JuXinKuang);
            // The rectangle is hit on its top edge at b's height but not in its interior.
            Assert.True(Hit(box, Between(a.X, b.X, 0.5f), b.Y));
            Assert.False(Hit(box, Between(a.X, b.X, 0.5f), Between(a.Y, b.Y, 0.5f)));

            IUserLine fibonacci = Line(ULType.Fibonacci);
            // Vertical lines sit at Fibonacci offsets from bar 10, giving bars 10, 11, 12, 13, 15,
            // 18 and 23, so bar 15 hits and bar 14 does not.
            Assert.True(Hit(fibonacci, (int)region.GetGrvPointFromDataIndex(15), 5));
            Assert.False(Hit(fibonacci, (int)region.GetGrvPointFromDataIndex(14), 5));
        }

        [Fact]
        public void EveryKindRoundTripsThroughXml()
        {
            XmlDocument doc = new XmlDocument();
            foreach (ULType type in new[] { ULType.XianDuan, ULType.SheXian, ULType.ZhiXian, ULType.GoldenLines,
                ULType.PinXingZhiXian, ULType.JuXinKuang, ULType.Fibonacci, ULType.Percent })
            {
                IUserLine line = Line(type);
                // Fixed points replace the drawn ones, so every kind is checked on the same
                // values, including a negative price.
                line.StartDataPoint = new drawUserLineDataPoint { DataPoint_XIndex = 3, DataPoint_YData = 12.5f, RegionID = 1 };
                line.EndDataPoint = new drawUserLineDataPoint { DataPoint_XIndex = 9, DataPoint_YData = -0.25f, RegionID = 1 };
                if (line.ExtraDataPoint.HasValue)
                    line.ExtraDataPoint = new drawUserLineDataPoint { DataPoint_XIndex = 4, DataPoint_YData = 8, RegionID = 1 };
                // FromXmlNode rebuilds the concrete type from the node alone.
                IUserLine back = UserLine.FromXmlNode(line.ToXmlNode(doc));
                Assert.IsType(line.GetType(), back);
                Assert.Equal(type, back.ULType);
                Assert.Equal(line.StartDataPoint, back.StartDataPoint);
                Assert.Equal(line.EndDataPoint, back.EndDataPoint);
                Assert.Equal(line.ExtraDataPoint, back.ExtraDataPoint);
            }
            // None has no mapping, so the lookup throws.
            Assert.Throws<KeyNotFoundException>(() => ULTypeMapper.Instance.GetUserLine(ULType.None));
        }
    }
}
