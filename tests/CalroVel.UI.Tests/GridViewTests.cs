/*
 * Checks GridView's header sorting, selection and keys, changed-cell highlighting, scroll bars
 * with a fixed column, and painting of each column in place. Grid builds a grid of two 60-pixel
 * columns from string rows and lays it out. Column reads back the text of one column in row order.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVel.UI.Grid;
using Xunit;

namespace CalroVel.UI.Tests
{
    public class GridViewTests
    {
        static GridView Grid(params string[][] rows)
        {
            GridView grid = new GridView { Width = 300, Height = 120 };
            grid.Columns.Add(new Column("Name", 60));
            grid.Columns.Add(new Column("Price", 60));
            foreach (string[] values in rows)
            {
                Row row = new Row();
                grid.Rows.Add(row);
                for (int i = 0; i < values.Length; i++)
                    row.Cells[i].Text = values[i];
            }
            // UpdateView lays out the rows and scroll bars, so the tests can click and paint
            // straight away.
            grid.UpdateView();
            return grid;
        }

        static string[] Column(GridView grid, int col)
        {
            return Enumerable.Range(0, grid.RowCount).Select(i => grid.Rows[i].Cells[col].Text).ToArray();
        }

        [Fact]
        public void HeaderClickSortsByNumberThenFlips()
        {
            GridView grid = Grid(new[] { "a", "10" }, new[] { "b", "9" }, new[] { "c", "100" });
            // The Price header begins after the first 60-pixel column and its margin, and this x
            // lies 5 pixels inside it.
            int priceHeaderX = 60 + grid.ColumnMargin + 5;
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(priceHeaderX, 5));
            // Sorted as numbers; text order would have put "100" before "9".
            Assert.Equal(new[] { "9", "10", "100" }, Column(grid, 1));
            Assert.Equal(SortMode.Asc, grid.Columns[1].Sort);
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(priceHeaderX, 5));
            // A second click on the same header reverses the order.
            Assert.Equal(new[] { "100", "10", "9" }, Column(grid, 1));
            // After sorting, row indexes follow the new display order.
            Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 3).Select(i => grid.Rows[i].Index).ToArray());
            // The header texts stay the bare column names whatever the sort.
            Assert.Equal(new[] { "Name", "Price" }, grid.Header.Cells.Select(c => c.DisplayText));
        }

        [Fact]
        public void TextColumnsSortAsTextAndOtherColumnsLoseTheirSort()
        {
            // "x" in Price is not a number, and the Name column holds text, so clicking Name sorts
            // alphabetically.
            GridView grid = Grid(new[] { "b", "10" }, new[] { "c", "9" }, new[] { "a", "x" });
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(60 + grid.ColumnMargin + 5, 5));
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(5, 5));
            Assert.Equal(new[] { "a", "b", "c" }, Column(grid, 0));
            // Sorting by Name clears the sort that was set on Price.
            Assert.Equal(SortMode.None, grid.Columns[1].Sort);
        }

        [Fact]
        public void ClickAndArrowKeysMoveTheSelection()
        {
            GridView grid = Grid(new[] { "a" }, new[] { "b" }, new[] { "c" });
            // 25 pixels below the header lands in the second row.
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(5, grid.Header.Height + 25));
            Assert.Equal(1, grid.SelectedIndex);
            Ui.Call(grid, "ProcessDialogKey", Keys.Down);
            Ui.Call(grid, "ProcessDialogKey", Keys.Down);
            // The second Down does not go past the last row, so the selection stays at 2.
            Assert.Equal(2, grid.SelectedIndex);
            Ui.Call(grid, "ProcessDialogKey", Keys.Up);
            Assert.Equal(1, grid.SelectedIndex);
            Assert.Single(Enumerable.Range(0, 3), i => grid.Rows[i].Selected);
            using (Form f = Ui.Host(grid))
            {
                TextBox next = new TextBox { Top = 200 };
                f.Controls.Add(next);
                grid.Focus();
                // The grid handles Tab and moves focus to the next control on the form.
                Assert.True((bool)Ui.Call(grid, "ProcessDialogKey", Keys.Tab));
                Assert.True(next.Focused);
            }
        }

        [Fact]
        public void ChangedCellIsHighlightedForOnePaint()
        {
            GridView grid = Grid(new[] { "a", "1" });
            grid.Columns[1].ShowChanged = true;
            Cell cell = grid.Rows[0].Cells[1];
            cell.TextChanged = false;
            // Writing the same text leaves TextChanged false; only a different text sets it.
            cell.Text = "1";
            Assert.False(cell.TextChanged);
            cell.Text = "2";
            Assert.True(cell.TextChanged);
            using (Form f = Ui.Host(grid))
            {
                grid.Refresh();
                // One paint draws the highlight and clears the flag.
                Assert.False(cell.TextChanged);
            }
        }

        [Fact]
        public void ScrollBarsShowForOverflowAndFixedColumnsStayOutOfTheScroll()
        {
            // 20 rows in a 120-high grid, with two columns in 100 pixels, overflow in both
            // directions.
            GridView grid = Grid(Enumerable.Range(0, 20).Select(i => new[] { "n" + i, i.ToString() }).ToArray());
            grid.FixedColumnCount = 1;
            grid.Width = 100;
            grid.UpdateView();
            Panel[] bars = grid.Controls.OfType<Panel>().ToArray();
            Assert.All(bars, p => Assert.True(p.Visible));
            // The fixed first column counts toward FixedHorizontalContentSize, so only the second
            // column remains in the scrolling width.
            Assert.Equal(60 + grid.ColumnMargin, grid.FixedHorizontalContentSize);
            Assert.Equal(2 + 60 + grid.ColumnMargin, grid.HorizontalContentSize);

            grid.HorizontalContentLocation = -20;
            // Even when scrolled 20 pixels left, a click inside the fixed column still hits column
            // 0, since fixed columns do not move.
            Ui.Call(grid, "OnMouseDown", Ui.Mouse(60 + grid.ColumnMargin - 10, 5));
            Assert.Equal(SortMode.Asc, grid.Columns[0].Sort);
            Assert.Equal(SortMode.None, grid.Columns[1].Sort);

            grid.Columns[1].Width = 200000;
            grid.Width = 300;
            grid.UpdateView();
            // Right scrolls the wide content further to the left.
            Ui.Call(grid, "ProcessDialogKey", Keys.Right);
            Assert.True(grid.HorizontalContentLocation < -20);
        }

        [Fact]
        public void EveryColumnIsPaintedInItsPlace()
        {
            GridView grid = Grid(new[] { "a", "1" });
            grid.AutoResizeColumn = true;
            grid.Width = 100;
            Row row = grid.Rows[0];
            row.Cells[1].Style = new GridViewCellStyle { BackColor = Color.Red };
            // A null first cell must not stop the second cell from being painted in its own place.
            row.Cells[0] = null;
            using (Bitmap bmp = new Bitmap(300, 40))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Ui.Call(grid, "Paint", g, row, 0f, 0f, 0, 1);
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                // Red appears 50 pixels into the second column but not in the first, so each
                // column is painted at its own offset.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(60 + grid.ColumnMargin + 50, 5).ToArgb());
            }
        }
    }
}
