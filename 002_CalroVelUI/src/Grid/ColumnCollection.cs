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

        public void Add(Column column)
        {
            columns.Add(column);
        }
    }
}
