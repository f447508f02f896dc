/*
 * Tests smaller controls on their own: the indicator tab strip's favourite-driven tabs and
 * overflow scrolling, the quote panel's level hit-testing and tick list, a checkable button,
 * ControlBase's layout formula evaluator, and GraphicsControl's buffered painting. Most controls
 * are hosted in a shown form via Ui.Host. The formula test uses a plain panel, which is never
 * shown. Protected handlers are raised through Ui.Call, and private state is read through Field,
 * which looks only at fields declared on the runtime type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalroVel.UI.Tests;
using GraphicsLibrary.trendBase;
using PublicLibrary;
using Xunit;

namespace GraphicsLibrary.Tests
{
    public class ControlTests
    {
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void IndicatorTabsComeFromTheFavouritesAndScrollWhenTheyOverflow()
        {
            UCZiBiaoToolBar bar = new UCZiBiaoToolBar { Width = 300 };
            List<string> clicked = new List<string>();
            bar.ClickTabItem += tab => clicked.Add(tab.name);
            using (Form f = Ui.Host(bar))
            {
                bar.Refresh();
                // Without overflow, the leftmost tab at x = 2 is VOL.
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2, 5));
                Assert.Equal(new[] { "VOL" }, clicked);

                // A border of 20 makes the tabs overflow after Reload, and two scroll arrows, each
                // one arrow-width wide, appear at the left. A click at 2 × arrow + 2 hits the
                // first visible tab. A click at arrow + 2 (second arrow) scrolls forward, which
                // brings MACD first. A click at 2 (first arrow) scrolls back to VOL.
                bar._fViewborder = 20;
                bar.Reload();
                int arrow;
                using (Graphics g = bar.CreateGraphics())
                    arrow = (int)g.MeasureString(">>", bar.Font).Width;
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2 * arrow + 2, 5));
                Assert.Equal("VOL", clicked[1]);
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(arrow + 2, 5));
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2 * arrow + 2, 5));
                Assert.Equal("MACD", clicked[2]);
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2, 5));
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2 * arrow + 2, 5));
                Assert.Equal("VOL", clicked[3]);

                // The favourites path is pointed at a temp file listing four indicators while the
                // bar reloads. The path is then restored and the file deleted. After three forward
                // scrolls, a reload with the restored favourites and one back scroll, the first
                // tab clicked is expected to be VOL.
                string favourites = FilePaths.user_favouriteIndicator;
                FilePaths.user_favouriteIndicator = Path.GetTempFileName();
                File.WriteAllText(FilePaths.user_favouriteIndicator, "<root><myFavourite><i>VOL</i><i>MACD</i><i>KDJ</i><i>RSI</i></myFavourite></root>");
                bar.Reload();
                File.Delete(FilePaths.user_favouriteIndicator);
                FilePaths.user_favouriteIndicator = favourites;
                for (int i = 0; i < 3; i++)
                    Ui.Call(bar, "OnMouseClick", Ui.Mouse(arrow + 2, 5));
                bar.Reload();
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2, 5));
                Ui.Call(bar, "OnMouseClick", Ui.Mouse(2 * arrow + 2, 5));
                Assert.Equal("VOL", clicked[4]);
            }
        }

        static GoldMarket Quote()
        {
            // Five ask levels at 11 to 15 and five bid levels at 9 to 5, around a last price of
            // 10.
            return new GoldMarket
            {
                code = "Q1", quoteTime = "10:00:00", last = 10, lastClose = 9, volume = 100,
                ask1 = 11, ask2 = 12, ask3 = 13, ask4 = 14, ask5 = 15,
                bid1 = 9, bid2 = 8, bid3 = 7, bid4 = 6, bid5 = 5,
            };
        }

        [Fact]
        public void QuotePanelReportsTheLevelDoubleClickedAndGrowsTicksWithVolume()
        {
            Market market = null;
            Data.GetMarket("CP5", ref market);
            // Replaces the market's quotes, so Data.GetQIndex("Q1") finds this quote.
            market.m_glodArray = new[] { Quote() };
            UCTrendTtile panel = new UCTrendTtile { Width = 260, Height = 500 };
            List<string> prices = new List<string>();
            panel.PriceDoubleClick += (code, dir, price) => prices.Add(code + " " + dir + " " + price);
            using (Form f = Ui.Host(panel, 300, 560))
            {
                GoldMarket quote = market.m_glodArray[0];
                panel.Index = Data.GetQIndex("Q1");
                panel.Glob = quote;
                // _line is the row height. Each double click lands mid-row on rows 0, 5, 9 and 12.
                // Row 0 reports the sell side at 15, row 5 the buy side at 9, row 9 the buy side
                // at 5, and row 12 reports nothing.
                float line = Field<float>(panel, "_line");
                Ui.Call(panel, "OnMouseDoubleClick", Ui.Mouse(50, (int)(line * 0.5f)));
                Ui.Call(panel, "OnMouseDoubleClick", Ui.Mouse(50, (int)(line * 5.5f)));
                Ui.Call(panel, "OnMouseDoubleClick", Ui.Mouse(50, (int)(line * 9.5f)));
                Ui.Call(panel, "OnMouseDoubleClick", Ui.Mouse(50, (int)(line * 12.5f)));
                Assert.Equal(new[] { "Q1 sell 15", "Q1 buy 9", "Q1 buy 5" }, prices);

                List<QuoteSnapshot> ticks = Field<List<QuoteSnapshot>>(panel, "_list");
                // Setting the same quote with unchanged volume adds no tick. Raising the volume
                // from 100 to 130 to 160 adds ticks of 30 each, and repeating 160 adds none.
                panel.Glob = quote;
                Assert.Empty(ticks);
                quote.volume = 130;
                panel.Glob = quote;
                quote.volume = 160;
                panel.Glob = quote;
                panel.Glob = quote;
                Assert.Equal(new long[] { 30, 30 }, ticks.ConvertAll(t => t.vol));

                // Hovering mid-row on row 6 sets _mouseMoveBox to 2.
                Ui.Call(panel, "OnMouseMove", Ui.Mouse(50, (int)(line * 6.5f)));
                Assert.Equal(2, Field<int>(panel, "_mouseMoveBox"));

                // Switching Index to a different code clears the tick list.
                panel.Index = new Q_Index { code = "OTHER", marketname = "CP5" };
                Assert.Empty(ticks);
            }
        }

        [Fact]
        public void PerformClickTogglesACheckableButtonAndRaisesTheEvent()
        {
            ButtonCheckable button = new ButtonCheckable("B") { Width = 40, Height = 20 };
            int changes = 0;
            button.CheckStateChanged += (s, e) => changes++;
            int clicks = 0;
            button.Click += (s, e) => clicks++;
            using (Form f = Ui.Host(button))
            {
                // Each PerformClick flips Checked and ButtonState and raises both
                // CheckStateChanged and Click. SetCheckedStateWithoutFireEvent sets the state but
                // leaves changes at 2.
                button.PerformClick();
                Assert.True(button.Checked);
                Assert.Equal(ButtonState.Checked, button.ButtonState);
                button.PerformClick();
                Assert.False(button.Checked);
                Assert.Equal(ButtonState.Normal, button.ButtonState);
                Assert.Equal(2, changes);
                Assert.Equal(2, clicks);
                button.SetCheckedStateWithoutFireEvent(true);
                Assert.True(button.Checked);
                Assert.Equal(ButtonState.Checked, button.ButtonState);
                Assert.Equal(2, changes);
            }
        }

        /// <summary>
        /// Exposes the protected getLocationFromXmlStr. The constructor sets getLocationType, and
        /// the tests pass 1 for the parent and 2 for the control itself.
        /// </summary>
        class Layout : ControlBase
        {
            public Layout(int type) { getLocationType = type; }
            public float Eval(string formula, int widthOrHeight) { return getLocationFromXmlStr(formula, widthOrHeight); }
        }

        [Fact]
        public void LayoutFormulaScalesAgainstParentOrSelf()
        {
            // Before byParent has a parent, "500%w" evaluates to 1.
            Layout byParent = new Layout(1), bySelf = new Layout(2) { Width = 100, Height = 50 };
            Assert.Equal(1f, byParent.Eval("500%w", 1));
            Panel parent = new Panel { Width = 1000, Height = 400 };
            parent.Controls.Add(byParent);
            parent.Controls.Add(bySelf);
            // %w and %h are read per thousand of the reference size. 174.5 of parent width 1000 is
            // 174.5. Adding 20 gives 194.5, halving gives 97.25, adding 2 gives 99.25, then ×5 ×2
            // gives 992.5. 250 of parent height 400 is 100. 500 of the control's own height 50 is
            // 25.
            Assert.Equal(992.5f, byParent.Eval("(((174.5%w+20)/2+2)*5)*2", 1));
            Assert.Equal(100f, byParent.Eval("250%h", 2));
            Assert.Equal(25f, bySelf.Eval("500%h", 2));
            // * and / bind tighter than + and -, and operators of equal rank group left to right,
            // so 10-2-3 is 5 and 8/4/2 is 1. Parentheses may give negative results. A malformed
            // formula, such as an unclosed paren or a missing number, gives 0.
            Assert.Equal(14f, byParent.Eval("2+3*4", 1));
            Assert.Equal(5f, byParent.Eval("10-2-3", 1));
            Assert.Equal(1f, byParent.Eval("8/4/2", 1));
            Assert.Equal(-4f, byParent.Eval("2*(1-3)", 1));
            Assert.Equal(12f, byParent.Eval("10-(1-3)", 1));
            Assert.Equal(0f, byParent.Eval("(1+2", 1));
            Assert.Equal(0f, byParent.Eval("%w", 1));
        }

        class Painted : GraphicsControl
        {
            public int Reset, Repaints;
            /// <summary>
            /// Fills a red rectangle inset 2 pixels whenever the buffer is reset. Repaints counts
            /// calls to OnRePaint.
            /// </summary>
            protected override void OnBufferedGraphicsReseted()
            {
                Reset++;
                BufferedGraphics.Graphics.FillRectangle(Brushes.Red, 2, 2, Width - 4, Height - 4);
            }
            protected override int OnRePaint(PaintEventArgs e)
            {
                Repaints++;
                return base.OnRePaint(e);
            }
        }

        [Fact]
        public void BufferIsCopiedToTheScreenWithFocusBorderAndFirstPaintHooks()
        {
            // CanAllowFocus lets the control take focus, which the later focus-frame check relies
            // on.
            Painted control = new Painted { Width = 40, Height = 30, CanAllowFocus = true };
            int firstPaints = 0;
            control.FirstPaint += (s, e) => firstPaints++;
            using (Form f = Ui.Host(control))
            {
                // Two refreshes still raise FirstPaint only once, and IsFirstPaint is false
                // afterwards.
                control.Refresh();
                control.Refresh();
                Application.DoEvents();
                Assert.Equal(1, firstPaints);
                Assert.False(control.IsFirstPaint);
                Assert.True(control.Repaints >= 1);

                // Rendering the focused control into a bitmap gives red at the center, from the
                // buffer, and the focus-frame pen color at the corner, inside the 2-pixel margin
                // the fill leaves.
                control.Focus();
                using (Bitmap bmp = new Bitmap(40, 30))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        control.Render(g, new Rectangle(0, 0, 40, 30), 0, 0);
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
                    Assert.Equal(Data.CompositePublicElement.Pen_focusframe.Color.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                }
                // CopyFromScreen reads actual screen pixels, so this check needs the form visible
                // and uncovered on the desktop. A red center shows the buffer reached the screen.
                using (Bitmap screen = new Bitmap(1, 1))
                {
                    using (Graphics g = Graphics.FromImage(screen))
                        g.CopyFromScreen(control.PointToScreen(new Point(20, 15)), Point.Empty, new Size(1, 1));
                    Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(0, 0).ToArgb());
                }
            }
        }
    }
}
