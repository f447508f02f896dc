/*
 * Keeps the grid's columns in order and keeps the header and rows in step with them: adding a
 * column calls the header's Init and appends one blank cell to each existing row.
 */
using System.Collections.Generic;

namespace CalroVel.UI.Grid
{
    public class ColumnCollection
    {
        private readonly GridView grid;
        private readonly List<Column> columns = new List<Column>();

        public ColumnCollection(GridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public Column this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>
        /// Adds the column, and its cell to the header and to every row.
        /// </summary>
        public void Add(Column column)
        {
            // The column is stored first so that Header.Init already counts it among the grid's
            // columns.
            columns.Add(column);
            grid.Header.Init(grid);
            for (int i = 0; i < grid.Rows.Count; i++)
                grid.Rows[i].Cells.Add(new Cell(new GridViewCellStyle()));
        }
    }
}
