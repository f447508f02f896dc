/*
 * Draws vertical lines at data-index offsets from a single anchor point, with the offsets taken
 * from the view's GetFbncList, and hit-tests clicks against those lines. Only the start point is
 * used: InitLineData sets it and leaves the end and extra points as they were.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GraphicsLibrary
{
    public class UserLine_Fibonacci:UserLine
    {
        public UserLine_Fibonacci()
        {
        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            drawUserLineDataPoint dp = LineHelper.grvPointToUserLinePoint(grv, p);
            focused = true;
            this.startDataPoint = dp;
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
             // The span passed is the number of indexes from the start point to the last visible
             // index. Each offset is added to the start index, and the loop stops at the first one
             // that lands past the visible end.
             List<int> fbncList = grv.GetFbncList(grv.VStatues._showEndIndex - this.startDataPoint.DataPoint_XIndex);

             for (int i = 0; i < fbncList.Count; i++)
            {
                 int dataIndex = this.startDataPoint.DataPoint_XIndex + fbncList.ElementAt(i);

                 if (dataIndex > grv.VStatues._showEndIndex )
                {
                    break;
                }
                float x = grv.GetGrvPointFromDataIndex(this.startDataPoint.DataPoint_XIndex + fbncList.ElementAt(i));
                gr.DrawLine(p, x, grv.GfxRect.Top, x, grv.GfxRect.Bottom);
             }

            Point p1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
            // The single anchor is passed twice, so both handle rectangles sit on the start point.
            Point p2_pnt = p1;
            if (this.focused)
            {
                pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { p1, p2_pnt }) ;
            }
            else
            {
                pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { p1, p2_pnt }) ;
            }
        }

        public override  bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
             // x and y are the lower and upper bounds of a window 3 pixels either side of the
             // click's x. A hit on any line reports isOnUserPoint false, so it counts as on a line
             // rather than on an anchor handle.
             float x = point.X - 3;
             float y = point.X + 3;
             List<int> fbncList = grv.GetFbncList(grv.VStatues._showEndIndex - this.startDataPoint.DataPoint_XIndex);
             for (int i = 0; i < fbncList.Count; i++)
             {
                 int dataIndex = this.startDataPoint.DataPoint_XIndex + fbncList.ElementAt(i);
                 float pntX =  grv.GetGrvPointFromDataIndex(dataIndex);
                    if (pntX > x && pntX < y)
                    {
                        info.isOnUserPoint = false;
                        return true; 
                    }
                }
            return false ;
        }
    }
}
