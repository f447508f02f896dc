/*
 * Drives a day chart's user-drawn lines through the mouse. A UCUserDraw tool bar picks a line
 * kind, then press, move and release on the chart's graphicView draw or drag a line, and the chart
 * keeps lines per region and per instrument. Host builds the form, Drag replays one
 * press-move-release, and points are placed with the region's data-index-to-pixel mapping so that
 * line ends land on known bars.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVel.UI.Tests;
using PublicLibrary.Struct;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class UserDrawTests
    {
        static MouseEventArgs Left(Point p)
        {
            // Left button, one click, no wheel delta.
            return new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
        }

        static void Drag(graphicView view, Point from, Point to)
        {
            // Invokes the view's handlers by name, in the order press, move, release, all with the
            // left button.
            Ui.Call(view, "OnMouseDown", Left(from));
            Ui.Call(view, "OnMouseMove", Left(to));
            Ui.Call(view, "OnMouseUp", Left(to));
        }

        /// <summary>
        /// A drawing tool bar beside a day chart of 60 bars, as a host lays them out.
        /// </summary>
        static graphicView Host(Form form, string code, out UCUserDraw tools, out DayChart chart)
        {
            // Docked right and added to the form before the chart is loaded onto it.
            tools = new UCUserDraw { Dock = DockStyle.Right };
            form.Controls.Add(tools);
            chart = ChartTests.LoadedDayChart(form, code, 60);
            graphicView view = ChartTests.View(chart, "g_gView");
            view.paintAll();
            return view;
        }

        [Fact]
        public void ToolBarKindIsDrawnWithTheMouseSelectedDraggedAndDeleted()
        {
            using (Form form = ChartTests.Form(1000, 600))
            {
                UCUserDraw tools;
                DayChart chart;
                graphicView view = Host(form, "W1", out tools, out chart);
                graphicRegionView main = view.GRegionList[0];
                // a sits at bar 40 and b at bar 50 in the main region, 150 and 100 pixels below
                // its top.
                Point a = new Point((int)main.GetGrvPointFromDataIndex(40), main.GfxRect.Top + 150);
                Point b = new Point((int)main.GetGrvPointFromDataIndex(50), main.GfxRect.Top + 100);

                ((ButtonBase)tools.Controls.Find("btnXianDuaoKuo", false)[0]).PerformClick();
                Assert.Equal(ULType.XianDuan, tools.TypeOfDrawLine);
                Assert.True(tools.IsDrawAnyThing);
                Drag(view, a, b);
                IUserLine line = Assert.Single(main.uLines);
                Assert.IsType<UserLine_XianDuan>(line);
                // Both ends snap to the data indices under the press and release points.
                Assert.Equal(40, line.StartDataPoint.DataPoint_XIndex);
                Assert.Equal(50, line.EndDataPoint.DataPoint_XIndex);
                Assert.True(chart.UserLineFocused);
                Assert.False(tools.IsDrawAnyThing);

                // A press on an empty spot near the region's lower left corner drops the focus.
                Ui.Call(view, "OnMouseDown", Left(new Point(main.GfxRect.Left + 5, main.GfxRect.Bottom - 5)));
                Assert.False(chart.UserLineFocused);
                Point c = new Point((int)main.GetGrvPointFromDataIndex(30), main.GfxRect.Top + 60);
                // Pressing on the start handle and dragging moves only that end, here to bar 30,
                // while the end stays at 50.
                Drag(view, a, c);
                Assert.True(chart.UserLineFocused);
                Assert.Equal(30, line.StartDataPoint.DataPoint_XIndex);
                Assert.Equal(50, line.EndDataPoint.DataPoint_XIndex);

                graphicRegionView sub = view.GRegionList[1];
                tools.TypeOfDrawLine = ULType.XianDuan;
                Drag(view, new Point(a.X, sub.GfxRect.Top + 5), new Point(b.X, sub.GfxRect.Bottom - 5));
                // After drawing, the line in the second region is the focused one, so deleting
                // removes it and leaves the main line as the same object.
                chart.DeleteUserLine();
                Assert.Same(line, Assert.Single(main.uLines));
                Assert.Empty(sub.uLines);
            }
        }

        [Fact]
        public void LinesComeBackWithTheirInstrumentAndTheSelectButtonClearsTheRegion()
        {
            using (Form form = ChartTests.Form(1000, 600))
            {
                UCUserDraw tools;
                DayChart chart;
                graphicView view = Host(form, "W2", out tools, out chart);
                ChartTests.Instrument("W3");
                graphicRegionView main = view.GRegionList[0];
                Point a = new Point((int)main.GetGrvPointFromDataIndex(20), main.GfxRect.Top + 40);
                // The kind is set directly on the tool bar without clicking a button.
                tools.TypeOfDrawLine = ULType.GoldenLines;
                Drag(view, a, new Point(a.X + 60, a.Y + 60));
                Assert.Single(main.uLines);
                tools.TypeOfDrawLine = ULType.XianDuan;
                Drag(view, new Point(a.X, view.GRegionList[1].GfxRect.Top + 5), new Point(a.X + 60, view.GRegionList[1].GfxRect.Bottom - 5));

                // Switching to W3 with its own bars shows no lines in the main region: uLines is
                // null rather than empty. Loading W2 again brings back the lines of both regions
                // with their kinds.
                chart.Load("W3", CycleType.cycle_day);
                chart.LoadMsg(ChartTests.Bars(60), PublicLibrary.Data.GetQIndex("W3"), 60);
                Assert.Null(view.GRegionList[0].uLines);
                chart.Load("W2", CycleType.cycle_day);
                IUserLine back = Assert.Single(view.GRegionList[0].uLines);
                Assert.IsType<UserLine_GoldLine>(back);
                Assert.IsType<UserLine_XianDuan>(Assert.Single(view.GRegionList[1].uLines));
                view.paintAll();

                // A press inside the main region followed by the select button empties that
                // region's line list.
                Ui.Call(view, "OnMouseDown", Left(new Point(5, view.GRegionList[0].GfxRect.Bottom - 5)));
                ((ButtonBase)tools.Controls.Find("btnSelect", false)[0]).PerformClick();
                Assert.Empty(view.GRegionList[0].uLines);
            }
        }
    }
}
