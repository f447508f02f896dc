/*
 * Lists the cell kinds of a grid, the three horizontal alignments for its content, and its sort
 * orders: none, ascending or descending.
 */
namespace CalroVel.UI.Grid
{
    public enum CellType
    {
        #region
        None,
        HeaderCell,
        ContentCell
        #endregion
    }

    public enum GridViewContentAlignment
    {
        #region
        Left,
        Middle,
        Right
        #endregion
    }

    public enum SortMode
    {
        #region
        None,
        Asc,
        Desc
        #endregion
    }
}
