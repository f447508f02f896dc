/*
 * Builds a demonstration window around both libraries from generated data. CreateMarket fills the
 * shared Market with one GoldMarket per code and writes the first code's bars to the day-line
 * file. CreateForm lays out the charts, tool bar, quote panel, buttons and tabbed controls and
 * keeps them in the static fields. Once the form is shown, ShowInstrument loads the current code
 * into the charts, and a one-second timer runs Tick to move the live quote. The code field decides
 * which instrument Quote, ShowInstrument and Tick work on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalroVel.UI;
using CalroVel.UI.Grid;
using GraphicsLibrary;
using GraphicsLibrary.trendBase;
using PublicLibrary;
using PublicLibrary.Requst;
using PublicLibrary.Struct;
using PublicLibrary.View.Graphic;

namespace Example
{
    /// <summary>
    /// Hosts both libraries the way the quote client does: a market with generated bars, minutes
    /// and a live quote, the charts, the drawing tool bar, the quote panel and the themed controls.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Seeded with 7 and shared by every generator here, so the generated data repeats between
        /// runs and the order of calls decides which numbers each generator draws.
        /// </summary>
        static readonly Random random = new Random(7);
        static readonly string[] codes = { "AU", "AG" };
        /// <summary>
        /// Generated day bars per code; ShowInstrument reads them by the current code.
        /// </summary>
        static readonly Dictionary<string, List<q_dayBase>> bars = new Dictionary<string, List<q_dayBase>>();
        static DayChart day;
        static MinuteChart minute;
        static UCTrendTtile trend;
        static GridView grid;
        /// <summary>
        /// The first code is shown at start; the "切换品种" button flips between the two codes.
        /// </summary>
        static string code = codes[0];

        class SplashForm : NTSplashForm
        {
            readonly Label status = new Label { Dock = DockStyle.Bottom, ForeColor = Color.White };

            public SplashForm()
            {
                BackColor = Color.FromArgb(40, 40, 40);
                Size = new Size(360, 120);
                StartPosition = FormStartPosition.CenterScreen;
                Controls.Add(status);
            }

            /// <summary>
            /// NTSplasher's Status arrives here, so the label shows the status that was set last.
            /// </summary>
            protected override void SetStatusText(string text)
            {
                status.Text = text;
            }
        }

        [STAThread]
        static void Main()
        {
            // The skin is set before any themed control is created, so the splash and the form are
            // built with its palette.
            NTSkin.InitSkinStyle(SkinStyle.Black);
            NTSplasher splasher = new NTSplasher(new SplashForm());
            splasher.Show();
            // Set before CreateMarket, so the splash shows while the market is generated.
            splasher.Status = "载入行情…";
            CreateMarket();
            Form form = CreateForm();
            // The splash stays up until the main window is first displayed, and the charts are
            // loaded only into controls that already exist.
            form.Shown += (s, e) =>
            {
                splasher.Close();
                ShowInstrument();
                Timer timer = new Timer { Interval = 1000 };
                // A WinForms Timer ticks on the UI thread, so Tick can update the controls
                // directly.
                timer.Tick += (t, a) => Tick();
                timer.Start();
            };
            Application.Run(form);
        }

        static void CreateMarket()
        {
            Market market = null;
            // GetMarket hands back the market through ref, and the lines below use it without a
            // null check.
            Data.GetMarket(ConfigurationCenter.ConfigurationCenter.eorTW, ref market);
            market.iTodayDate = DataConversion.DateTimeToInt32(DateTime.Today);
            List<GoldMarket> quotes = new List<GoldMarket>();
            foreach (string c in codes)
            {
                // AU starts near 380 and AG near 5; each code gets 120 days.
                bars[c] = Bars(c == "AU" ? 380 : 5);
                float close = bars[c][bars[c].Count - 1].spj;
                // The previous close is the last generated close rounded to cents, so 384.5678
                // becomes 384.57; open starts equal to it.
                decimal lastClose = Math.Round((decimal)close, 2);
                GoldMarket quote = new GoldMarket { code = c, lastClose = lastClose, open = lastClose, volume = 1000 };
                SetQuote(quote, close);
                quotes.Add(quote);
            }
            // Quotes are stored in the order of codes, and Quote later reads this array at the
            // index that Data.GetQIndex reports.
            market.m_glodArray = quotes.ToArray();
            // Only the first code's bars go to the file that the "日线文件" button loads.
            WriteDayBarFile(bars[codes[0]]);
        }

        static List<q_dayBase> Bars(float price)
        {
            List<q_dayBase> list = new List<q_dayBase>();
            // Covers 120 consecutive calendar days ending yesterday, weekends included.
            DateTime date = DateTime.Today.AddDays(-120);
            for (int i = 0; i < 120; i++)
            {
                float open = price;
                // Each close moves up to ±1.5% from its open and never drops below 1. Example:
                // open 380 with a draw of 0.9 gives 380 + 0.4 × 380 × 0.03 = 384.56.
                price = Math.Max(1, open + (float)(random.NextDouble() - 0.5) * open * 0.03f);
                // High and low lie up to 1% beyond the larger and the smaller of open and close,
                // so every bar contains its open and close.
                float high = Math.Max(open, price) * (1 + (float)random.NextDouble() * 0.01f);
                float low = Math.Min(open, price) * (1 - (float)random.NextDouble() * 0.01f);
                // zdf and zf are percentages of the open; 380 closing at 384.56 gives zdf 1.2.
                list.Add(new q_dayBase
                {
                    date = DataConversion.DateTimeToUInt32(date.AddDays(i)), kpj = open, zgj = high, zdj = low, spj = price,
                    qsp = open, cjl = random.Next(1000, 9000), cjje = random.Next(1000, 9000) * price,
                    zdf = (price - open) / open * 100, zf = (high - low) / open * 100
                });
            }
            return list;
        }

        static void WriteDayBarFile(List<q_dayBase> list)
        {
            // File.Create replaces any existing file. Bars are written back to back,
            // q_dayBase.Size bytes each, with no header.
            using (FileStream file = File.Create(FilePaths.DataPath + ConfigurationCenter.ConfigurationCenter.dayLineFile))
            {
                byte[] bytes = new byte[q_dayBase.Size];
                foreach (q_dayBase bar in list)
                {
                    // The one buffer is pinned so that StructureToPtr can write the bar's bytes
                    // into it, and it is released before those bytes are written out.
                    GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    Marshal.StructureToPtr(bar, handle.AddrOfPinnedObject(), false);
                    handle.Free();
                    file.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>
        /// A trading day of minutes from 06:00 of the day before date.
        /// </summary>
        static List<Q_minBase> Minutes(DateTime date, float price, int count)
        {
            List<Q_minBase> list = new List<Q_minBase>();
            // Starts at 06:00 of the previous day: 900 minutes reach 20:59, and 1440 cover a full
            // day.
            DateTime start = date.AddDays(-1).AddHours(6);
            for (int i = 0; i < count; i++)
            {
                // Each minute moves up to ±0.1% from the one before, a random walk from the given
                // price.
                price += (float)(random.NextDouble() - 0.5) * price * 0.002f;
                // Volume is 1 to 59, and turnover is volume times price.
                float volume = random.Next(1, 60);
                list.Add(new Q_minBase { cjsj = DataConversion.DateTimeToUInt32(start.AddMinutes(i)), zxj = price, cjl = volume, cjje = volume * price });
            }
            return list;
        }

        static void SetQuote(GoldMarket quote, float last)
        {
            // The price is rounded to two decimals before any field is set.
            decimal price = Math.Round((decimal)last, 2);
            quote.last = price;
            // High and low start at 0 on a new quote: the first call sets both to the price, and
            // after that they only widen.
            quote.high = Math.Max(quote.high, price);
            quote.low = quote.low == 0 ? price : Math.Min(quote.low, price);
            quote.upDown = price - quote.lastClose;
            // upDownRate is a fraction rather than a percentage, so 384.57 against 380 gives about
            // 0.012; a zero previous close gives 0.
            quote.upDownRate = quote.lastClose == 0 ? 0 : quote.upDown / quote.lastClose;
            // Grows by ten times the price on every call.
            quote.turnOver += price * 10;
            quote.quoteTime = DateTime.Now.ToString("HH:mm:ss");
            // The book step is 0.05% of the price rounded to cents, with a floor of one cent.
            // Example: 384.57 gives 0.19, so ask1 = 384.76 and bid5 = 383.62.
            decimal step = Math.Max(0.01m, Math.Round(price * 0.0005m, 2));
            quote.ask1 = price + step; quote.ask2 = price + 2 * step; quote.ask3 = price + 3 * step; quote.ask4 = price + 4 * step; quote.ask5 = price + 5 * step;
            quote.bid1 = price - step; quote.bid2 = price - 2 * step; quote.bid3 = price - 3 * step; quote.bid4 = price - 4 * step; quote.bid5 = price - 5 * step;
            // Random.Next's upper bound is exclusive, so each lot is 1 to 49.
            quote.askLot1 = random.Next(1, 50); quote.askLot2 = random.Next(1, 50); quote.askLot3 = random.Next(1, 50); quote.askLot4 = random.Next(1, 50); quote.askLot5 = random.Next(1, 50);
            quote.bidLot1 = random.Next(1, 50); quote.bidLot2 = random.Next(1, 50); quote.bidLot3 = random.Next(1, 50); quote.bidLot4 = random.Next(1, 50); quote.bidLot5 = random.Next(1, 50);
        }

        static GoldMarket Quote()
        {
            Market market = null;
            Data.GetMarket(ConfigurationCenter.ConfigurationCenter.eorTW, ref market);
            // Picks the current code's quote from the shared market at the index that
            // Data.GetQIndex reports.
            return market.m_glodArray[Data.GetQIndex(code).index];
        }

        static void ShowInstrument()
        {
            Q_Index index = Data.GetQIndex(code);
            day.Load(code, CycleType.cycle_day);
            // The day chart gets every generated bar of the current code.
            day.LoadMsg(bars[code], index, bars[code].Count);
            minute.Load(code, CycleType.MIN);
            // Today's minutes start from the quote's previous close. For the minute chart they
            // become day-bar records: time goes into date and price into close, while volume and
            // turnover stay as they are.
            List<Q_minBase> today = Minutes(DateTime.Today, (float)Quote().lastClose, 900);
            minute.LoadMsg(today.ConvertAll(m => new q_dayBase { date = m.cjsj, spj = m.zxj, cjl = m.cjl, cjje = m.cjje }));
            trend.Index = index;
            trend.Glob = Quote();
        }

        /// <summary>
        /// The live quote moves: the quote panel, and the last day bar through the indicators.
        /// </summary>
        static void Tick()
        {
            GoldMarket quote = Quote();
            // The price moves up to ±0.2% from the last price, and SetQuote then rebuilds the book
            // and widens high and low.
            SetQuote(quote, (float)quote.last * (1 + (float)(random.NextDouble() - 0.5) * 0.004f));
            quote.volume += random.Next(1, 30);
            trend.Glob = quote;
            // The day chart receives the moved quote first, then the index of the current code.
            day.LoadMsg(new List<GoldMarket> { quote });
            day.LoadMsg(Data.GetQIndex(code));
            // A random row's column 1 ("最新") changes. Only that column has ShowChanged, so the
            // changed cell is highlighted.
            grid.Rows[random.Next(grid.RowCount)].Cells[1].Text = (100 + random.Next(100)).ToString();
            grid.UpdateData();
        }

        /// <summary>
        /// Answers a history request with generated days, newest first, a moment after the request.
        /// </summary>
        static void AnswerHistory(DataUpdate update)
        {
            Requst_0x15 request = (Requst_0x15)update.ob;
            Dictionary<int, StructReturnHistoryMinute> days = new Dictionary<int, StructReturnHistoryMinute>();
            DateTime date = DataConversion.Int32ToDate(request.iTradeTime);
            // Generates iStep days going back from the request's trading day, without that day
            // itself.
            for (int i = 0; i < request.iStep; i++)
            {
                // Monday steps back to the previous Friday, and every other day steps back one
                // calendar day, so a start on Sunday still yields Saturday.
                date = date.AddDays(date.DayOfWeek == DayOfWeek.Monday ? -3 : -1);
                // Keyed by the day as an integer date; each day holds 1440 minutes starting from
                // the current quote's previous close.
                days[DataConversion.DateTimeToInt32(date)] = new StructReturnHistoryMinute
                {
                    IsDataValid = true,
                    HistoryMinutes = Minutes(date, (float)Quote().lastClose, 1440).ToArray()
                };
            }
            // A quote server answers after the request has returned.
            Timer answer = new Timer { Interval = 200 };
            // The timer disposes itself on its first tick, so the answer is delivered once.
            answer.Tick += (s, e) => { answer.Dispose(); minute.LoadHisMinute(days); };
            answer.Start();
        }

        static Form CreateForm()
        {
            // KeyPreview lets the form see Delete before the focused control does.
            Form form = new Form { Text = "Example", ClientSize = new Size(1260, 960), KeyPreview = true, StartPosition = FormStartPosition.Manual };
            day = new DayChart { Bounds = new Rectangle(0, 0, 820, 545) };
            minute = new MinuteChart { Bounds = new Rectangle(0, 550, 820, 410) };
            // The minute chart asks for history through this event, and AnswerHistory replies
            // later from a timer.
            minute.RequstHistoryMinute += AnswerHistory;
            UCUserDraw tools = new UCUserDraw { Location = new Point(825, 0), BackColor = Color.FromArgb(60, 60, 60) };
            trend = new UCTrendTtile { Bounds = new Rectangle(975, 0, 285, 545) };
            // Double-clicking a price in the quote panel shows its code, direction and price in a
            // themed OK/Cancel box.
            trend.PriceDoubleClick += (c, dir, price) => NTMessageBox.Show(c + " " + dir + " " + price, "下单", MessageBoxButtons.OKCancel);
            form.Controls.AddRange(new Control[] { day, minute, tools, trend });

            // Buttons stack 32 pixels apart in the column beside the charts, starting at y = 100.
            int y = 100;
            foreach (KeyValuePair<string, EventHandler> action in new Dictionary<string, EventHandler>
            {
                { "日线文件", (s, e) => day.LoadMsg() },
                { "切换品种", (s, e) => { code = code == codes[0] ? codes[1] : codes[0]; ShowInstrument(); } },
                { "删除画线", (s, e) => { day.DeleteUserLine(); minute.DeleteUserLine(); } },
                { "切换周期", (s, e) => day.ChangeCycle(day.Cycle == CycleType.cycle_day ? CycleType.MIN : CycleType.cycle_day) },
                { "消息框", (s, e) => NTMessageBox.Show("这是主题消息框。", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) },
            })
            {
                NTButton button = new NTButton { Text = action.Key, Bounds = new Rectangle(830, y, 135, 26) };
                button.Click += action.Value;
                form.Controls.Add(button);
                y += 32;
            }
            form.KeyDown += (s, e) =>
            {
                // Delete removes drawn lines from both charts, just as the "删除画线" button does.
                if (e.KeyCode == Keys.Delete)
                {
                    day.DeleteUserLine();
                    minute.DeleteUserLine();
                }
            };
            AddControls(form, new Rectangle(830, 550, 425, 405));
            return form;
        }

        static void AddControls(Form form, Rectangle area)
        {
            NTSimpleTabControl tabs = new NTSimpleTabControl { Bounds = new Rectangle(area.X, area.Y, area.Width, 24), ShowArrow = true };
            tabs.Add("表格");
            tabs.Add("滚动");
            // The first column stays in place when the grid scrolls sideways.
            grid = new GridView { Bounds = new Rectangle(area.X, area.Y + 26, area.Width, 220), ShowHorizontalLine = true, ShowVerticalLine = true, FixedColumnCount = 1 };
            // Only the "最新" column highlights changed cells, which Tick relies on.
            foreach (string header in new[] { "代码", "最新", "涨跌", "总量", "总额", "时间" })
                grid.Columns.Add(new Column(header, 80) { ShowChanged = header == "最新" });
            for (int i = 0; i < 14; i++)
            {
                Row row = new Row();
                grid.Rows.Add(row);
                string[] values = { "C" + i, (100 + random.Next(100)).ToString(), (random.Next(-50, 50) / 10.0).ToString(), random.Next(10000).ToString(), random.Next(100000).ToString(), DateTime.Now.ToString("HH:mm") };
                for (int k = 0; k < values.Length; k++)
                    row.Cells[k].Text = values[k];
            }
            grid.UpdateView();
            // Sits in the grid's place, hidden at first; 20 labels 30 pixels apart fill the
            // 600-pixel scroll height.
            NTScrollPanel scroll = new NTScrollPanel { Bounds = grid.Bounds, Visible = false, SrcollHeight = 600 };
            for (int i = 0; i < 20; i++)
                scroll.AddControl(new Label { Text = "第 " + (i + 1) + " 行", Bounds = new Rectangle(10, i * 30, 200, 24) });
            // The tab names decide which of the two controls is visible.
            tabs.TabClick = tab =>
            {
                grid.Visible = tab == "表格";
                scroll.Visible = tab == "滚动";
            };

            NTPictureButton picture = new NTPictureButton { Location = new Point(area.X, area.Y + 260),
                DefaultImage = Swatch(Color.SteelBlue), MouseEnterImage = Swatch(Color.Orange),
                MouseLeaveImage = Swatch(Color.SteelBlue), UnenableImage = Swatch(Color.Gray) };
            // The button starts with its default image and takes that image's size.
            picture.BackgroundImage = picture.DefaultImage;
            picture.Size = picture.DefaultImage.Size;
            NTNumericUpDown number = new NTNumericUpDown { Bounds = new Rectangle(area.X + 110, area.Y + 262, 100, 24), DecimalPlaces = 0, Maximum = 1000 };
            // Each click on the picture button toggles whether the number box is enabled.
            picture.Click += (s, e) => number.Enabled = !number.Enabled;
            form.Controls.AddRange(new Control[] { tabs, grid, scroll, picture, number });
        }

        static Bitmap Swatch(Color color)
        {
            // A 96×28 block of one colour with a white caption, one for each button state.
            Bitmap bitmap = new Bitmap(96, 28);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
                g.DrawString("图片按钮", SystemFonts.DefaultFont, Brushes.White, 8, 7);
            }
            return bitmap;
        }
    }
}
