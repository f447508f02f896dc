/*
 * Tests the day-bar and minute charts end to end. Helpers add an instrument to a shared market,
 * build synthetic bars, host a chart in a shown form and load data into it. The tests then read
 * private fields by reflection to check the plotted series, the cursor, the info box, the
 * indicator tabs and the history days. Keys go through ProcessCmdKey and mouse input through
 * Ui.Call. Day-chart tests assert right after loading. Minute-chart tests poll with WaitFor,
 * pumping messages, until the view reports the expected counts. Market state from Data is shared
 * across tests, and instruments are added to it, not reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalroVel.UI.Tests;
using GraphicsLibrary.trendBase;
using PublicLibrary;
using PublicLibrary.Requst;
using PublicLibrary.Struct;
using PublicLibrary.View.Graphic;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Looks only on the object's runtime type. A private field that is declared only on a base
        /// class is not found, GetField returns null, and the call throws NullReferenceException.
        /// </summary>
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Fetches the named market, sets its today date, and returns the quote with this code. If
        /// the market has no such quote, a flat quote at 10 is appended. Later calls return that
        /// same entry, so changes made by one test stay visible to later ones.
        /// </summary>
        internal static GoldMarket Instrument(string code, string market = "CP5")
        {
            Market m = null;
            Data.GetMarket(market, ref m);
            m.iTodayDate = 20261214;
            GoldMarket quote = m.m_glodArray.FirstOrDefault(q => q.code == code);
            if (quote == null)
            {
                quote = new GoldMarket { code = code, last = 10, lastClose = 10, high = 10, low = 10 };
                // Arrays have a fixed length, so Concat builds a new array with the quote added at
                // the end.
                m.m_glodArray = m.m_glodArray.Concat(new[] { quote }).ToArray();
            }
            return quote;
        }

        /// <summary>
        /// Bar i falls on consecutive days, with close 10 + i % 7, so closes cycle through 10 to
        /// 16. For example, i = 9 gives close 12, open 11, high 13, low 10 and previous close 11.
        /// Volume and amount grow by one per bar.
        /// </summary>
        internal static List<q_dayBase> Bars(int count)
        {
            List<q_dayBase> bars = new List<q_dayBase>();
            for (int i = 0; i < count; i++)
            {
                float close = 10 + i % 7;
                bars.Add(new q_dayBase
                {
                    date = DataConversion.DateTimeToUInt32(new DateTime(2026, 1, 1).AddDays(i)),
                    kpj = close - 1, spj = close, zgj = close + 1, zdj = close - 2, qsp = close - 1,
                    cjl = 100 + i, cjje = 1000 + i, zdf = i, zf = 2 * i
                });
            }
            return bars;
        }

        internal static DayChart LoadedDayChart(Form form, string code, int bars)
        {
            Instrument(code);
            DayChart chart = new DayChart { Dock = DockStyle.Fill };
            form.Controls.Add(chart);
            // DoEvents lets the docked chart lay out at the form's size before data arrives. Load
            // sets the code and cycle, and LoadMsg then supplies the bars, the index and the bar
            // count.
            Application.DoEvents();
            chart.Load(code, CycleType.cycle_day);
            chart.LoadMsg(Bars(bars), Data.GetQIndex(code), bars);
            return chart;
        }

        internal static Form Form(int width = 800, int height = 600)
        {
            Form form = new Form { Width = width, Height = height, StartPosition = FormStartPosition.Manual };
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static graphicView View(object chart, string field)
        {
            return Field<graphicView>(chart, field);
        }

        /// <summary>
        /// Flattens the output variable names of every line in the region, in line order.
        /// </summary>
        static List<string> VarNames(graphicRegionView region)
        {
            return region.lines.SelectMany(l => l.outVarNameList).ToList();
        }

        /// <summary>
        /// Sends the key with an empty Message and returns ProcessCmdKey's result, which tests use
        /// to see whether the key was reported as handled.
        /// </summary>
        static bool Key(Control chart, Keys key)
        {
            Message msg = new Message();
            return (bool)Ui.Call(chart, "ProcessCmdKey", msg, key);
        }

        [Fact]
        public void DayChartDrawsCandlesAveragesVolumeAndDates()
        {
            using (Form form = Form())
            {
                DayChart chart = LoadedDayChart(form, "D1", 30);
                graphicView view = View(chart, "g_gView");
                // The main region holds the four price series and three averages. The second
                // region holds volume.
                Assert.Equal(new[] { "OPEN", "HIGH", "LOW", "CLOSE", "MA5", "MA10", "MA20" }, VarNames(view.GRegionList[0]));
                Assert.Equal(new[] { "VOL" }, VarNames(view.GRegionList[1]));
                Assert.Equal(30, view.DateInfo.Count);
                // After loading, the cursor sits on the last bar: with 30 bars that is index 29.
                Assert.Equal(29, view.GRegionList[0].VStatues._curIndex);
                Assert.Equal(CycleType.cycle_day, chart.Cycle);

                view.Refresh();
                using (Bitmap bmp = new Bitmap(view.Width, view.Height))
                {
                    view.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    // Counts pixels inside the main plot that are exactly the up or down brush
                    // color, sampling every second row. More than 100 such pixels shows that
                    // candle bodies were painted.
                    int up = Data.CompositePublicElement.Brush_UpPrice.Color.ToArgb(), down = Data.CompositePublicElement.Brush_DownPrice.Color.ToArgb();
                    Rectangle plot = view.GRegionList[0].GfxRect;
                    int candles = 0;
                    for (int x = plot.Left; x < plot.Right; x++)
                        for (int y = plot.Top; y < plot.Bottom; y += 2)
                        {
                            int c = bmp.GetPixel(x, y).ToArgb();
                            if (c == up || c == down) candles++;
                        }
                    Assert.True(candles > 100);
                }

                // Switching to MIN updates chart.Cycle and the cycle label in the main region's
                // status.
                chart.ChangeCycle(CycleType.MIN);
                Assert.Equal(CycleType.MIN, chart.Cycle);
                Assert.Equal("分时", view.GRegionList[0].getStatus()._Cycle);
            }
        }

        [Fact]
        public void DayChartReloadsTheDayBarFileAndRefreshesTheLastBarFromTheQuote()
        {
            using (Form form = Form())
            {
                DayChart chart = LoadedDayChart(form, "D0", 5);
                List<q_dayBase> bars = Bars(12);
                // Writes the 12 bars as raw structs, q_dayBase.Size bytes each, into the day-line
                // file, so the parameterless LoadMsg can read them back. Pinning the byte array
                // gives StructureToPtr a fixed address to copy into.
                using (FileStream file = File.Create(FilePaths.DataPath + ConfigurationCenter.ConfigurationCenter.dayLineFile))
                {
                    foreach (q_dayBase bar in bars)
                    {
                        byte[] bytes = new byte[q_dayBase.Size];
                        GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                        Marshal.StructureToPtr(bar, handle.AddrOfPinnedObject(), false);
                        // The handle is freed right after the copy. The managed byte array is what
                        // gets written.
                        handle.Free();
                        file.Write(bytes, 0, bytes.Length);
                    }
                }
                chart.LoadMsg();
                Assert.Equal(bars, chart._ListQDays);
                // Truncates the day-line file to empty, so a later reload does not pick up these
                // bars.
                File.Create(FilePaths.DataPath + ConfigurationCenter.ConfigurationCenter.dayLineFile).Dispose();
                graphicView view = View(chart, "g_gView");
                Assert.Equal(12, view.DateInfo.Count);

                // After the live quote and a reload by index, the last bar keeps its open from the
                // file. Its high, low and close become the quote's 50, 1 and 42. vList is ordered
                // open, high, low, close.
                GoldMarket live = new GoldMarket { code = "D0", last = 42, high = 50, low = 1 };
                chart.LoadMsg(new List<GoldMarket> { live });
                chart.LoadMsg(Data.GetQIndex("D0"));
                outputLines kline = view.GRegionList[0].lines[0];
                Assert.Equal(new[] { bars[11].kpj, 50f, 1f, 42f }, kline.vList.Select(v => v[11]));
            }
        }

        [Fact]
        public void DoubleClickShowsCrosshairAndInfoBoxThatFollowsTheCursor()
        {
            using (Form form = Form())
            {
                DayChart chart = LoadedDayChart(form, "D2", 20);
                graphicView view = View(chart, "g_gView");
                UserControl1 box = Field<UserControl1>(chart, "cursorInfoBox");
                int doubleClicks = 0, presses = 0;
                chart.DouBClick += () => doubleClicks++;
                chart.MouseDownn += (s, e) => presses++;

                graphicRegionView main = view.GRegionList[0];
                // The press lands at the x position of bar 12, so the cursor moves to that bar.
                Ui.Call(view, "OnMouseDown", Ui.Mouse((int)main.GetGrvPointFromDataIndex(12), 100));
                Assert.Equal(12, main.VStatues._curIndex);
                // One press and one double click are counted. The double click turns the crosshair
                // on and shows the info box.
                Ui.Call(view, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(1, presses);
                Assert.Equal(1, doubleClicks);
                Assert.True(view.GRegionList[0].getStatus().IsDrawCrossCursor);
                Assert.True(box.Visible);

                // Each Left key moves one bar, so two of them go from 12 to 10, and Right then
                // gives 11. values[0] in the box holds the bar under the cursor. It is compared
                // with freshly built bars, which are identical because Bars is deterministic.
                Key(chart, Keys.Left);
                Key(chart, Keys.Left);
                Assert.Equal(10, main.VStatues._curIndex);
                Assert.Equal(Bars(20)[10], (q_dayBase)Field<object[]>(box, "values")[0]);
                Key(chart, Keys.Right);
                Assert.Equal(Bars(20)[11], (q_dayBase)Field<object[]>(box, "values")[0]);

                // Moving to bar 3's x position moves the cursor there. values[1] follows the price
                // at the cursor's y, checked at two heights.
                int x = (int)main.GetGrvPointFromDataIndex(3);
                Ui.Call(view, "OnMouseMove", Ui.Mouse(x, main.GfxRect.Top + 10));
                Assert.Equal(3, main.VStatues._curIndex);
                Assert.Equal(Bars(20)[3], (q_dayBase)Field<object[]>(box, "values")[0]);
                Assert.Equal(main.GetYData(), (float)Field<object[]>(box, "values")[1]);
                Ui.Call(view, "OnMouseMove", Ui.Mouse(x, main.GfxRect.Top + 60));
                Assert.Equal(main.GetYData(), (float)Field<object[]>(box, "values")[1]);

                // Escape makes ProcessCmdKey return false but still hides the box. The next double
                // click turns the crosshair off, and the box stays hidden.
                Assert.False(Key(chart, Keys.Escape));
                Assert.False(box.Visible);
                Ui.Call(view, "OnDoubleClick", EventArgs.Empty);
                Assert.False(main.getStatus().IsDrawCrossCursor);
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void IndicatorTabReplacesTheSubChartIndicator()
        {
            using (Form form = Form())
            {
                DayChart chart = LoadedDayChart(form, "D3", 40);
                graphicView view = View(chart, "g_gView");
                UCZiBiaoToolBar bar = chart._ZBtoolBar;
                // Refresh lays out the tabs. The first tab is taken as the width of "VOL" plus 4,
                // so a click at vol + 3 lands on the second tab, which the asserts show is MACD.
                bar.Refresh();
                int vol;
                using (Graphics g = bar.CreateGraphics())
                    vol = (int)g.MeasureString("VOL", bar.Font).Width + 4;
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(vol + 3, 5));
                Assert.Equal(new[] { "MACD" }, view.GRegionList[1].getStatus()._indiNames);
                Assert.Equal(new[] { "DIF", "DEA", "MACD" }, VarNames(view.GRegionList[1]));
                // Hovering over the sub-chart makes GetIndiName report MACD. Pressing in the main
                // region then makes it report MA.
                Ui.Call(view, "OnMouseMove", Ui.Mouse(50, view.GRegionList[1].GfxRect.Top + 5));
                Assert.Equal("MACD", chart.GetIndiName());

                Ui.Call(view, "OnMouseDown", Ui.Mouse(50, view.GRegionList[0].GfxRect.Top + 5));
                Ui.Call(view, "OnMouseMove", Ui.Mouse(50, view.GRegionList[0].GfxRect.Top + 5));
                Assert.Equal("MA", chart.GetIndiName());
                // With the main region pressed, SetIndic("VOL") leaves the sub-chart's MACD in
                // place. After a press in the sub-chart, SetIndic replaces that region's
                // indicator, first with VOL, then with MA.
                chart.SetIndic("VOL");
                Assert.Equal(new[] { "MACD" }, view.GRegionList[1].getStatus()._indiNames);

                Ui.Call(view, "OnMouseDown", Ui.Mouse(50, view.GRegionList[1].GfxRect.Top + 5));
                chart.SetIndic("VOL");
                Assert.Equal(new[] { "VOL" }, VarNames(view.GRegionList[1]));
                chart.SetIndic("MA");
                Assert.Equal(new[] { "MA5", "MA10", "MA20" }, VarNames(view.GRegionList[1]));
                UCZiBiaoToolBar.ReloadAll();
            }
        }

        /// <summary>
        /// One bar per minute from a fixed start time, priced 10 + i, except minute 1, which is 0.
        /// Volume is 2 and amount is 2 × (10 + i) even for minute 1, so the average line still
        /// counts that minute.
        /// </summary>
        internal static List<q_dayBase> Minutes(int count)
        {
            DateTime start = new DateTime(2026, 12, 13, 6, 0, 0);
            return Enumerable.Range(0, count).Select(i => new q_dayBase
            {
                date = DataConversion.DateTimeToUInt32(start.AddMinutes(i)),
                spj = i == 1 ? 0 : 10 + i, cjl = 2, cjje = 2 * (10 + i)
            }).ToList();
        }

        /// <summary>
        /// Polls for up to 10 seconds, pumping messages every 10 ms so that results posted to the
        /// UI thread get applied. The final Assert fails the test on timeout.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Waits until the chart's background computation has drawn count minutes with today
        /// starting at slot today.
        /// </summary>
        static void WaitForMinutes(graphicView view, int count, int today)
        {
            // All three must hold: the view's data count, the length of the sub-chart's first
            // volume series, and a date marker flagged as today's first index at the given slot.
            WaitFor(() => view.DataCount == count && view.GRegionList[1].lines.Count > 0
                && view.GRegionList[1].lines[0].vList[0].getLength() == count
                && view.DateInfo.Exists(d => d.isToDayOneIndex && d.index == today));
        }

        static MinuteChart LoadedMinuteChart(Form form, string code, string market, int minutes)
        {
            GoldMarket quote = Instrument(code, market);
            // lastClose 9 becomes the central value the minute chart centers on.
            quote.lastClose = 9;
            MinuteChart chart = new MinuteChart { Dock = DockStyle.Fill };
            form.Controls.Add(chart);
            Application.DoEvents();
            chart.Load(code, CycleType.MIN);
            chart.LoadMsg(Minutes(minutes));
            graphicView view = View(chart, "g_gView");
            // No history days are shown yet, so today starts at slot 0.
            WaitForMinutes(view, minutes, 0);
            return chart;
        }

        [Fact]
        public void MinuteChartDrawsPriceAndAverageAroundThePreviousClose()
        {
            using (Form form = Form())
            {
                MinuteChart chart = LoadedMinuteChart(form, "M1", "CP5", 30);
                graphicView view = View(chart, "g_gView");
                graphicRegionView main = view.GRegionList[0];
                Assert.Equal(new[] { "PRICE", "AVG" }, VarNames(main));
                Assert.Equal(new[] { "VOL" }, VarNames(view.GRegionList[1]));
                outputLines prices = main.lines[0];
                // Minute 1's price of 0 is plotted as the previous price, 10. The average is the
                // running amount divided by the running volume: 20/2 = 10, 42/4 = 10.5, 66/6 = 11.
                Assert.Equal(new[] { 10f, 10f, 12f }, prices.vList[0].ToArray(3));
                Assert.Equal(new[] { 10f, 10.5f, 11f }, prices.vList[1].ToArray(3));
                // One day of this market fills 1440 slots. The previous close is drawn at the
                // vertical middle of the plot.
                Assert.Equal(1440, view.FixedDisplayDistance);
                Assert.Equal(9f, main.centralValue);
                Assert.Equal(main.GfxRect.Top + main.GfxRect.Height / 2f, main.GetGrvPointFromDataPrice(9), 0);
                Assert.True(view.DateInfo.First().isToDayOneIndex);
                Assert.Equal(1439, view.DateInfo.Last().index);

                UserControl1 box = Field<UserControl1>(chart, "cursorInfoBox");
                Ui.Call(view, "OnDoubleClick", EventArgs.Empty);
                // Turning the crosshair on leaves the cursor on minute 29, so one Left gives 28.
                // That minute's price is 38 = 10 + 28, and values[2] carries the previous close,
                // 9.
                Key(chart, Keys.Left);
                Assert.Equal(28, main.VStatues._curIndex);
                Q_minBase minute = (Q_minBase)Field<object[]>(box, "values")[0];
                Assert.Equal(38f, minute.zxj);
                Assert.Equal(9f, (float)Field<object[]>(box, "values")[2]);
            }
        }

        [Fact]
        public void HongKongDayHas603Slots()
        {
            using (Form form = Form())
            {
                MinuteChart chart = LoadedMinuteChart(form, "H1", "HK1", 20);
                graphicView view = View(chart, "g_gView");
                // In HK1 a day spans 603 slots, prices use three decimals, and the drawn date
                // markers sit at slots 0, 150, 330 and 481.
                Assert.Equal(603, view.FixedDisplayDistance);
                Assert.Equal("{0:F3}", view.GRegionList[0].getStatus()._strFromat);
                Assert.Equal(new[] { 0, 150, 330, 481 }, view.DateInfo.Where(d => !d.isNotDraw).Select(d => d.index));
                // As asserted, changeHistoryShow(5) widens the view to four days, with today
                // starting at slot 3 × 603.
                chart.changeHistoryShow(5);
                Assert.Equal(4 * 603, view.FixedDisplayDistance);
                WaitForMinutes(view, 20, 3 * 603);

                // All three keyed days take a 603-slot block, including the one marked invalid,
                // which gives 3 × 603 + 20 points. Blocks run oldest first, so slot 2 × 603 starts
                // the block for the largest key. Its price and average are both 7, since amount /
                // volume = 7.
                chart.LoadHisMinute(new Dictionary<int, StructReturnHistoryMinute>
                {
                    { 20261211, new StructReturnHistoryMinute { IsDataValid = true, HistoryMinutes = Enumerable.Repeat(new Q_minBase { zxj = 7, cjl = 1, cjje = 7 }, 603).ToArray() } },
                    { 20261210, new StructReturnHistoryMinute { IsDataValid = false } },
                    { 20261209, new StructReturnHistoryMinute { IsDataValid = true, HistoryMinutes = Enumerable.Repeat(new Q_minBase { zxj = 5, cjl = 1, cjje = 5 }, 603).ToArray() } },
                });
                WaitForMinutes(view, 3 * 603 + 20, 3 * 603);
                Assert.Equal(7f, view.GRegionList[0].lines[0].vList[0][2 * 603]);
                Assert.Equal(7f, view.GRegionList[0].lines[0].vList[1][2 * 603]);
            }
        }

        [Fact]
        public void HistoryDaysAreRequestedAndPutBeforeToday()
        {
            using (Form form = Form())
            {
                MinuteChart chart = LoadedMinuteChart(form, "M2", "CP5", 30);
                graphicView view = View(chart, "g_gView");
                List<DataUpdate> requests = new List<DataUpdate>();
                chart.RequstHistoryMinute += r => requests.Add(r);
                // Each Down key adds one history day: two presses give 2 × 1440 = 2880 slots. The
                // first request carries step 1, the code, the market's today date, the MIN type
                // and the tag code + "MIN".
                Key(chart, Keys.Down);
                Key(chart, Keys.Down);
                Assert.Equal(2880, view.FixedDisplayDistance);
                Requst_0x15 request = (Requst_0x15)requests[0].ob;
                Assert.Equal(new object[] { 1, "M2", 20261214, RequstType.MIN, "M2MIN" },
                    new object[] { request.iStep, request.sCode, request.iTradeTime, requests[0].bdataType, requests[0].sTag });
                Assert.Equal("M2", requests[0].CodeIndex.code);

                // A full 1440-minute history day at price 5.
                Q_minBase[] day = Enumerable.Range(0, 1440).Select(i => new Q_minBase { zxj = 5, cjl = 1, cjje = 5 }).ToArray();
                chart.LoadHisMinute(new Dictionary<int, StructReturnHistoryMinute>
                {
                    { 20261211, new StructReturnHistoryMinute { IsDataValid = true, HistoryMinutes = day } }
                });
                // 1470 = 1440 history slots + 30 of today's minutes, with today starting at slot
                // 1440. Slot 0 holds the history price 5, and slot 1440 holds today's first price,
                // 10.
                WaitForMinutes(view, 1470, 1440);
                Assert.Equal(5f, view.GRegionList[0].lines[0].vList[0][0]);
                Assert.Equal(10f, view.GRegionList[0].lines[0].vList[0][1440]);
                Assert.Equal(1440, view.DateInfo.Single(d => d.isToDayOneIndex).index);
                // As asserted, the first date marker's time moved forward one day converts to the
                // loaded day's key.
                Assert.Equal(20261211, DataConversion.DateTimeToInt32(DataConversion.UInt32ToDateTime(view.DateInfo[0].time).AddDays(1)));

                // Up removes a history day, so the view goes back to 1440 slots and today's 30
                // minutes at slot 0.
                Key(chart, Keys.Up);
                Assert.Equal(1440, view.FixedDisplayDistance);
                WaitForMinutes(view, 30, 0);
            }
        }
    }

    static class ValueListExtensions
    {
        /// <summary>
        /// Reads the first count values through the list's indexer.
        /// </summary>
        public static float[] ToArray(this virtualMachine.valueList list, int count)
        {
            return Enumerable.Range(0, count).Select(i => list[i]).ToArray();
        }
    }
}
