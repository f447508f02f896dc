/*
 * Drives the modal message box through its buttons, the Enter and Escape keys, its close label and
 * title-bar dragging, and checks the DialogResult, text or position each one gives. Each test
 * hands ShowAnd an action and a show call. A WinForms timer, started before the modal loop begins,
 * finds the visible dialog among the open forms and runs the action on it from inside that loop.
 * The action reaches the dialog's named child controls through Find and raises protected handlers
 * through Ui.Call. The assembly attribute turns off parallel test runs, so only one test scans
 * Application.OpenForms at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroVel.UI.Tests
{
    public class NTMessageBoxTests
    {
        /// <summary>
        /// Shows the dialog modally and, once it is open, hands it to act.
        /// </summary>
        static DialogResult ShowAnd(Action<Form> act, Func<DialogResult> show)
        {
            // The timer ticks on the UI thread's message loop, and that loop keeps running while
            // show() blocks inside the modal dialog, so the tick can reach the open box. The first
            // poll comes about 50 ms after the timer starts.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Checking Visible skips a message box that exists but is not yet shown. The
                    // first visible one found is taken.
                    if (f is NTMessageBox && f.Visible)
                    {
                        // The timer is stopped before act runs so the tick cannot fire again while
                        // act is closing the dialog.
                        timer.Stop();
                        act(f);
                        return;
                    }
                }
            };
            // Starting the timer before show means the tick is already pending when the modal loop
            // begins pumping messages.
            timer.Start();
            // show blocks until the dialog closes, so act must close it, by a button, key, close
            // label or Close(), or this call never returns.
            DialogResult result = show();
            timer.Dispose();
            return result;
        }

        /// <summary>
        /// The search is recursive (true) and takes the first match. A missing name yields an empty
        /// array, and indexing it throws IndexOutOfRangeException.
        /// </summary>
        static Control Find(Form f, string name)
        {
            return f.Controls.Find(name, true)[0];
        }

        [Fact]
        public void YesNoSecondButtonGivesNo()
        {
            // With YesNo the second button is the No button.
            Assert.Equal(DialogResult.No, ShowAnd(f => ((Button)Find(f, "_btn2")).PerformClick(),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.YesNo)));
        }

        [Fact]
        public void ButtonsMapToTheLayoutsResults()
        {
            // The first button of the one-argument Show gives OK. The second button of OKCancel
            // and the third of YesNoCancel both give Cancel. The overload with three extra strings
            // still returns Yes for the first YesNo button.
            Assert.Equal(DialogResult.OK, ShowAnd(f => ((Button)Find(f, "_btn1")).PerformClick(),
                () => NTMessageBox.Show("text")));
            Assert.Equal(DialogResult.Cancel, ShowAnd(f => ((Button)Find(f, "_btn2")).PerformClick(),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand)));
            Assert.Equal(DialogResult.Cancel, ShowAnd(f => ((Button)Find(f, "_btn3")).PerformClick(),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, FormStartPosition.CenterScreen)));
            Assert.Equal(DialogResult.Yes, ShowAnd(f => ((Button)Find(f, "_btn1")).PerformClick(),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.YesNo, MessageBoxIcon.None, FormStartPosition.CenterScreen, "a", "b", "c")));
        }

        [Fact]
        public void EnterAcceptsEscapeTakesSecondButtonAndCloseLabelCancels()
        {
            // Enter gives OK on the single-button box. Escape on YesNoCancel gives No, the second
            // button's result, not Cancel. The close label gives Cancel even on a YesNo box, which
            // has no Cancel button.
            Assert.Equal(DialogResult.OK, ShowAnd(f => Ui.Call(f, "ProcessDialogKey", Keys.Enter),
                () => NTMessageBox.Show("text", FormStartPosition.CenterScreen)));
            Assert.Equal(DialogResult.No, ShowAnd(f => Ui.Call(f, "ProcessDialogKey", Keys.Escape),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.YesNoCancel)));
            Assert.Equal(DialogResult.Cancel, ShowAnd(f => Ui.Call(Find(f, "_lblClose"), "OnClick", EventArgs.Empty),
                () => NTMessageBox.Show("text", "caption", MessageBoxButtons.YesNo)));
        }

        [Fact]
        public void OpensWithTextButtonsAndIconAndSizesToTheText()
        {
            // These locals are filled inside the callback, which runs on this thread before show
            // returns, so the asserts below see the values.
            string[] texts = null;
            Image icon = null;
            int height = 0, lineHeight = 0;
            bool thirdVisible = true;
            ShowAnd(f =>
            {
                texts = new[] { Find(f, "_lblTitle").Text, Find(f, "_lblMessage").Text, Find(f, "_btn1").Text, Find(f, "_btn2").Text };
                icon = ((PictureBox)Find(f, "_PicBoxIcon")).Image;
                height = Find(f, "_lblMessage").Height;
                // This measures the height of one line of the same text in the label's font. For
                // the two-line message, the assertion expects the label to be three of these lines
                // tall.
                lineHeight = TextRenderer.MeasureText(new string('x', 18) + "y", Find(f, "_lblMessage").Font).Height;
                thirdVisible = Find(f, "_btn3").Visible;
                // Closing the form ends the modal loop, so ShowAnd can return.
                f.Close();
            }, () => NTMessageBox.Show(new string('x', 18) + "\r\n" + "y", "caption", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            // The title label carries the caption, the message keeps its \r\n unchanged, and the
            // two buttons carry the YesNo captions in order.
            Assert.Equal(new[] { "caption", new string('x', 18) + "\r\n" + "y", "是", "否" }, texts);
            Assert.NotNull(icon);
            Assert.Equal(3 * lineHeight, height);
            Assert.False(thirdVisible);
        }

        [Fact]
        public void DraggingTheTitleMovesTheDialog()
        {
            Point before = Point.Empty, after = Point.Empty;
            ShowAnd(f =>
            {
                Control title = Find(f, "_PanelTitle");
                before = f.Location;
                // The drag goes from (10,5) to (14,8) on the title panel, an offset of (4,3). The
                // assert expects the form to move by that same offset. The Manual start position
                // only fixes where the form opens.
                Ui.Call(title, "OnMouseDown", Ui.Mouse(10, 5));
                Ui.Call(title, "OnMouseMove", Ui.Mouse(14, 8));
                Ui.Call(title, "OnMouseUp", Ui.Mouse(14, 8));
                after = f.Location;
                f.Close();
            }, () => NTMessageBox.Show("text", FormStartPosition.Manual));
            Assert.Equal(new Point(before.X + 4, before.Y + 3), after);
        }
    }
}
