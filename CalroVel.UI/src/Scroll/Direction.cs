/*
 * Scroll step directions, plus the two orientations used in drawing.
 */
namespace CalroVel.UI.Scroll
{
    /// <summary>
    /// 滚动条的模式
    /// </summary>
    public enum Direction
    {
        Left,
        Right,
        Up,
        Down,
        Horizontal,
        Vertical
    }
}
