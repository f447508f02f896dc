/*
 * Checks the themed controls through their protected handlers. The splash runs on its own thread,
 * takes status text and closes. The scroll panel, simple tabs, picture button and number box react
 * to mouse and keys, and the black skin sets the colours that controls read.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CalroVel.UI.Tests
{
    public class ControlTests
    {
        class RecordingSplashForm : NTSplashForm
        {
            /// <summary>
            /// Shown keeps the last text passed to SetStatusText, and Changed wakes the test thread
            /// that is waiting for it.
            /// </summary>
            public string Shown;
            public int LoadedOnThread;
            public readonly ManualResetEvent Changed = new ManualResetEvent(false);

            protected override void OnLoad(EventArgs e)
            {
                // Records the loading thread so that the test can check the splash form is not
                // loaded on the test thread.
                LoadedOnThread = Thread.CurrentThread.ManagedThreadId;
                base.OnLoad(e);
            }

            protected override void SetStatusText(string _StatusInfo)
            {
                Shown = _StatusInfo;
                Changed.Set();
            }
        }

        [Fact]
        public void SplasherRunsOnItsOwnThreadTakesStatusAndCloses()
        {
            RecordingSplashForm form = new RecordingSplashForm();
            NTSplasher splasher = new NTSplasher(form);
            splasher.Show();
            // Waits up to 5 s for the form to appear before setting the status.
            SpinWait.SpinUntil(() => form.IsHandleCreated && form.Visible, 5000);
            splasher.Status = "loading";
            // The status may reach the form later, on the splash thread, so the test waits on the
            // event before reading Shown.
            Assert.True(form.Changed.WaitOne(5000));
            Assert.Equal("loading", form.Shown);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, form.LoadedOnThread);
            splasher.Close();
            Assert.True(SpinWait.SpinUntil(() => form.IsDisposed, 5000));
            // After Close, reading Status throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => splasher.Status);

            RecordingSplashForm quick = new RecordingSplashForm();
            splasher = new NTSplasher(quick);
            // Close straight after Show must still dispose the form, even if it never had time to
            // appear.
            splasher.Show();
            splasher.Close();
            Assert.True(SpinWait.SpinUntil(() => quick.IsDisposed, 5000));
        }

        [Fact]
        public void ScrollPanelShowsABarAndScrollsByWheelAndKeys()
        {
            NTScrollPanel panel = new NTScrollPanel { Width = 200, Height = 100 };
            using (Form f = Ui.Host(panel))
            {
                // 400 of content in a 100-high panel needs a vertical bar.
                panel.SrcollHeight = 400;
                Assert.True(panel.VerticalScrollVisible);
                Control content = panel.ContentContrl;
                // The wheel event moves the content above the top edge.
                Ui.Call(content, "OnMouseWheel", Ui.Mouse(5, 5, -120));
                int afterWheel = content.Top;
                Assert.True(afterWheel < 0);
                Ui.Call(content, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Assert.True(content.Top < afterWheel);
                // Up after Down returns exactly to where the wheel left the content.
                Ui.Call(content, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal(afterWheel, content.Top);
                // With very tall content, a wheel step still moves the content further up.
                panel.SrcollHeight = 100000;
                Ui.Call(content, "OnMouseWheel", Ui.Mouse(5, 5, -120));
                Assert.True(content.Top < afterWheel);
                // Content shorter than the panel hides the bar and puts the content back at 0.
                panel.SrcollHeight = 50;
                Assert.False(panel.VerticalScrollVisible);
                Assert.Equal(0, content.Top);
            }
        }

        [Fact]
        public void TabClickSelectsAndRaisesTabClickButTheArrowSelectsNothing()
        {
            NTSkin.InitSkinStyle(SkinStyle.Black);
            NTSimpleTabControl tabs = new NTSimpleTabControl { Width = 300, Height = 24 };
            tabs.Add("one");
            tabs.Add("two");
            string clicked = null;
            tabs.TabClick = t => clicked = t;
            using (Form f = Ui.Host(tabs))
            {
                tabs.Refresh();
                // x = 290 lies past both tabs in the 300-wide strip, so no tab is hit and TabClick
                // is not raised.
                Ui.Call(tabs, "OnMouseClick", Ui.Mouse(290, 5));
                Assert.Null(clicked);
                // The second tab starts at the first tab's text width plus 35, so this x lands
                // inside it.
                int secondTabX = TextRenderer.MeasureText("one", tabs.Font).Width + 35;
                Ui.Call(tabs, "OnMouseClick", Ui.Mouse(secondTabX, 5));
                Assert.Equal("two", clicked);
                Assert.Equal(1, tabs.SelectedIndex);

                tabs.ShowArrow = true;
                // Showing the arrow puts it at index 0, so the selected tab moves from 1 to 2.
                Assert.Equal(2, tabs.SelectedIndex);
                tabs.Refresh();
                Ui.Call(tabs, "OnMouseClick", Ui.Mouse(2, 5));
                // The arrow raises TabClick with "►" but leaves the selection on the second tab.
                Assert.Equal("►", clicked);
                Assert.Equal(2, tabs.SelectedIndex);
            }
        }

        [Fact]
        public void PictureButtonFollowsStateAndTakesThePictureSize()
        {
            Bitmap normal = new Bitmap(30, 20), hover = new Bitmap(30, 20), disabled = new Bitmap(30, 20);
            NTPictureButton button = new NTPictureButton { DefaultImage = normal, MouseEnterImage = hover, UnenableImage = disabled };
            Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(hover, button.BackgroundImage);
            Ui.Call(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Same(normal, button.BackgroundImage);
            button.Enabled = false;
            // When disabled, the button shows UnenableImage, and mouse enter does not replace it.
            Assert.Same(disabled, button.BackgroundImage);
            Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Same(disabled, button.BackgroundImage);
            button.Enabled = true;
            Assert.Same(normal, button.BackgroundImage);
            // The size follows the default picture, so a new width does not stick.
            button.Width = 80;
            Assert.Equal(new Size(30, 20), button.Size);
        }

        [Fact]
        public void NumericUpDownDropsTypedDot()
        {
            NTNumericUpDown spin = new NTNumericUpDown();
            KeyPressEventArgs dot = new KeyPressEventArgs('.');
            KeyPressEventArgs digit = new KeyPressEventArgs('5');
            Ui.Call(spin, "OnKeyPress", dot);
            Ui.Call(spin, "OnKeyPress", digit);
            // A typed dot is swallowed, while a digit passes through.
            Assert.True(dot.Handled);
            Assert.False(digit.Handled);
        }

        [Fact]
        public void BlackSkinSetsThePaletteControlsDrawWith()
        {
            NTSkin.InitSkinStyle(SkinStyle.Black);
            Assert.Equal(Color.FromArgb(18, 18, 18), NTSkin.TradeTitleBackColor);
            Grid.GridView grid = new Grid.GridView();
            // The grid's first child control takes the skin's title colour when it is created.
            Assert.Equal(NTSkin.TradeTitleBackColor, grid.Controls[0].BackColor);
        }
    }
}
