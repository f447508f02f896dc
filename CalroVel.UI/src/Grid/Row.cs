using System.Collections.Generic;

namespace CalroVel.UI.Grid
{
    /// <summary>
    /// A row of cells, one per column. The header row has Index -1.
    /// </summary>
    public class Row
    {
        private readonly List<Cell> cells = new List<Cell>();

        public int Index { get; internal set; } = -1;
        public int Height { get; set; } = 20;
        public bool Selected { get; set; }

        public List<Cell> Cells
        {
            get { return cells; }
        }

        /// <summary>
        /// Makes one cell per column of the grid. The header row shows the columns' header texts
        /// in the grid's default header style.
        /// </summary>
        public void Init(GridView grid)
        {
            cells.Clear();
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (Index == -1)
                {
                    Cell header = new Cell(grid.DefaultHeaderCellStyle);
                    header.Text = grid.Columns[i].HeaderText;
                    header.TextChanged = false;
                    cells.Add(header);
                }
                else
                    cells.Add(new Cell(new GridViewCellStyle()));
            }
        }
    }
}
