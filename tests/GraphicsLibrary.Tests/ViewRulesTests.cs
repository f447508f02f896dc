/*
 * Checks the view's index and pixel rules. These cover how graphicRegionControl clamps the shown
 * range and cursor to the loaded bars and how arrow keys move them, and how a region maps bar
 * indexes and prices to pixels and back. They also cover where LineHelper ends a ray at a
 * rectangle's edge and which offsets GetFbncList returns.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class ViewRulesTests
    {
        [Fact]
        public void ShownRangeAndCursorStayOnTheDataAndFollowTheKeys()
        {
            graphicView view = new graphicView { Width = 600, Height = 400 };
            graphicRegionControl control = view.getController();
            // Fifty bars are shown at once. With 120 loaded, the view shows the last fifty, 70 to
            // 119, with the cursor on the last bar.
            control.setFixedDisplayDistance(50);
            control.setUserObj(ChartTests.Bars(120));
            graphicViewStatus status = view.GRegionList[0].VStatues;
            Assert.Equal(new[] { 70, 119, 119 }, new[] { status._showBeginIndex, status._showEndIndex, status._curIndex });

            // An out-of-range begin, end and cursor are clamped to 0, 119 and 119.
            control.setShowRange(-5, 500, 600);
            Assert.Equal(new[] { 0, 119, 119 }, new[] { status._showBeginIndex, status._showEndIndex, status._curIndex });
            // A cursor before the shown range moves to the range's first bar.
            control.setShowRange(70, 119, 3);
            Assert.Equal(70, status._curIndex);

            Message msg = new Message();
            // Left at the first shown bar scrolls the window one bar back and keeps the cursor on
            // its new first bar.
            view.processCmdKey(ref msg, Keys.Left);
            Assert.Equal(new[] { 69, 118, 69 }, new[] { status._showBeginIndex, status._showEndIndex, status._curIndex });
            control.setShowRange(70, 119, 119);
            // Right at the last bar has nowhere to go and leaves everything as it is. Up is not
            // handled and returns false.
            view.processCmdKey(ref msg, Keys.Right);
            Assert.Equal(new[] { 70, 119, 119 }, new[] { status._showBeginIndex, status._showEndIndex, status._curIndex });
            Assert.False(view.processCmdKey(ref msg, Keys.Up));

            view.processCmdKey(ref msg, Keys.Left);
            // The Left above moved the cursor within the window to 118. Reloading the same number
            // of bars keeps it there. One more bar shifts the window to 71..120 and puts the
            // cursor on the new last bar.
            control.setUserObj(ChartTests.Bars(120));
            Assert.Equal(118, status._curIndex);
            control.setUserObj(ChartTests.Bars(121));
            Assert.Equal(new[] { 71, 120, 120 }, new[] { status._showBeginIndex, status._showEndIndex, status._curIndex });
        }

        [Fact]
        public void SlotsAndValuesMapToPixelsAndBack()
        {
            using (Form form = ChartTests.Form())
            {
            graphicView view = ChartTests.View(ChartTests.LoadedDayChart(form, "R1", 120), "g_gView");
            view.paintAll();
            graphicRegionView region = view.GRegionList[0];
            // With 50 bars shown, each bar gets a fiftieth of the width, and bar 70, the first
            // shown, is centred in the first slot.
            float slot = region.GfxRect.Width / 50f;
            Assert.Equal(region.GfxRect.Left + slot / 2, region.GetGrvPointFromDataIndex(70), 3);
            for (int i = 70; i < 120; i += 7)
                Assert.Equal(i, region.GetDataIndexFromGrvPoint((int)region.GetGrvPointFromDataIndex(i)));
            // The price change for one pixel down, used as the tolerance for the round trip.
            float perPixel = region.GetDataPriceFromGrvPoint(0) - region.GetDataPriceFromGrvPoint(1);
            foreach (float price in new[] { 10f, 13.5f, 16f })
            {
                int y = (int)System.Math.Round(region.GetGrvPointFromDataPrice(price));
                Assert.InRange(region.GetGrvPointFromDataPrice(price), region.GfxRect.Top, region.GfxRect.Bottom);
                Assert.Equal(price, region.GetDataPriceFromGrvPoint(y), perPixel);
            }
            // A cursor 10 pixels below the main region's top is inside that region vertically but
            // not inside the second region.
            region.CursorPoint = new Point(5, region.GfxRect.Top + 10);
            Assert.True(region.isPointYInsideGfxRect());
            Assert.False(view.GRegionList[1].isPointYInsideGfxRect());
            }
        }

        [Fact]
        public void RayEndsWhereItLeavesTheRectangle()
        {
            Rectangle rect = new Rectangle(0, 0, 100, 100);
            Point end;
            // A horizontal ray exits at the right edge.
            Assert.True(LineHelper.RayExitPoint(rect, new Point(10, 50), new Point(20, 50), out end));
            Assert.Equal(new Point(100, 50), end);
            // A diagonal toward the top left meets the corner.
            Assert.True(LineHelper.RayExitPoint(rect, new Point(50, 50), new Point(40, 40), out end));
            Assert.Equal(new Point(0, 0), end);
            // With slope 1/2, the 50 pixels to x = 100 add 25 to y, giving 75.
            Assert.True(LineHelper.RayExitPoint(rect, new Point(50, 50), new Point(60, 55), out end));
            Assert.Equal(new Point(100, 75), end);
            // A zero direction or a start outside the rectangle gives false.
            Assert.False(LineHelper.RayExitPoint(rect, new Point(5, 5), new Point(5, 5), out end));
            Assert.False(LineHelper.RayExitPoint(rect, new Point(150, 50), new Point(160, 50), out end));
        }

        [Fact]
        public void FibonacciOffsetsAreDistinctAndAscending()
        {
            graphicView view = new graphicView();
            graphicRegionView region = view.GRegionList[0];
            // Offsets up to the limit of 20 are listed, with the repeated 1 listed once and 21
            // left out. A limit of 0 gives only 0, and a negative limit gives nothing.
            Assert.Equal(new[] { 0, 1, 2, 3, 5, 8, 13 }, region.GetFbncList(20));
            Assert.Equal(new[] { 0 }, region.GetFbncList(0));
            Assert.Empty(region.GetFbncList(-1));
        }
    }
}
