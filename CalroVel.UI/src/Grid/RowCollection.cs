/*
 * Holds the grid's rows in display order and keeps each row's Index equal to its position: Add
 * stamps the next index, and Remove and Sort renumber every row afterwards. Sort orders by one
 * column's cell text with a number-or-text comparer and refills the same list.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalroVel.UI.Grid
{
    public class RowCollection
    {
        private readonly GridView grid;
        private readonly List<Row> rows = new List<Row>();

        public RowCollection(GridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public Row this[int index]
        {
            get { return rows[index]; }
        }

        /// <summary>
        /// Appends the row and gives it one cell per column.
        /// </summary>
        public void Add(Row row)
        {
            // Index is set before Init so Init sees a non-negative index and builds plain cells,
            // not header cells; for example, the first row added gets 0.
            row.Index = rows.Count;
            row.Init(grid);
            rows.Add(row);
        }

        public void Remove(Row row)
        {
            rows.Remove(row);
            Renumber();
        }

        /// <summary>
        /// Orders the rows by the text of one column: as numbers when both texts are numbers,
        /// otherwise as text.
        /// </summary>
        public void Sort(SortMode mode, int column)
        {
            Comparer<string> comparer = Comparer<string>.Create(Compare);
            List<Row> sorted = mode == SortMode.Asc
                ? rows.OrderBy(r => r.Cells[column].Text, comparer).ToList()
                : rows.OrderByDescending(r => r.Cells[column].Text, comparer).ToList();
            rows.Clear();
            rows.AddRange(sorted);
            Renumber();
        }

        private static int Compare(string a, string b)
        {
            double x, y;
            // Numbers are compared only when both texts parse: "10" against "9" gives 10 > 9,
            // while "10" against "abc" falls back to culture text order.
            if (double.TryParse(a, out x) && double.TryParse(b, out y))
                return x.CompareTo(y);
            return string.Compare(a, b, System.StringComparison.CurrentCulture);
        }

        private void Renumber()
        {
            for (int i = 0; i < rows.Count; i++)
                rows[i].Index = i;
        }
    }
}
