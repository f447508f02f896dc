/*
 * Draws a straight segment between the two user points and hit-tests the mouse against it. Draw
 * maps both data points to screen coordinates, skips the shape when both lie left of the plot, and
 * otherwise stores handle rectangles in pointRects for dragging. PointAtLine only answers inside
 * the segment's index range. It handles same-index segments separately; otherwise it compares the
 * mouse Y with the segment's Y interpolated at the view's current index, reporting handle 1 or 2
 * through info.
 */
using System;
using System.Drawing;
using CalroVel.UI;

namespace GraphicsLibrary
{
    /// <summary>
    /// 线段
    /// </summary>
    public class UserLine_XianDuan : UserLine
    {
        public UserLine_XianDuan()
        {

        }

        /// <summary>
        /// Placement comes entirely from the base class; this shape needs no extra point.
        /// </summary>
        public override void InitLineData(graphicRegionView grv, Point p)
        {
            base.InitLineData(grv, p);
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            if (!startDataPoint.Equals(endDataPoint))
            {

                // Screen points are recomputed on every call, so the segment follows scrolling and
                // zoom.
                Point pt1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point pt2 = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);
                // If either point lies inside or right of the plot left edge the segment is still
                // drawn, and clipping is left to the Graphics object.
                if (pt1.X < grv.GfxRect.Left && pt2.X < grv.GfxRect.Left)//两点都在坐标系左边时不绘制
                {
                    // Returning here also skips updating pointRects, so the old handle areas stay.
                    return;
                }
                else
                {
                        gr.DrawLine(p, pt1, pt2);
                }
                

              
                //焦点样式
                if (this.Focused)
                {
                    // Handles always sit on the two end points.
                    this.pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { pt1, pt2 });
                }
                else
                    this.pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { pt1, pt2 });
            }
        }

        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {

            // Segments hit only between their two indices, in either order.
            if ((startDataPoint.DataPoint_XIndex >= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex <= startDataPoint.DataPoint_XIndex && grv.VStatues._curIndex >= endDataPoint.DataPoint_XIndex)
                || (startDataPoint.DataPoint_XIndex <= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex >= startDataPoint.DataPoint_XIndex && grv.VStatues._curIndex <= endDataPoint.DataPoint_XIndex))
            {
                // The Xs only decide whether a handle is grabbed; the on-line test itself uses the
                // view's current index, not the mouse X.
                float xCoord1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
                float xCoord2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);

                float minXCoord = point.X - 3;
                float maxXCoord = point.X + 3;

                float yCoord1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
                float yCoord2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);

                float minY;
                float maxY;

                // With equal indices, the interpolation below would divide by zero, so a vertical
                // segment is tested here first.
                if (startDataPoint.DataPoint_XIndex == endDataPoint.DataPoint_XIndex)
                {
                    if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                    {

                        // Handle bands here are 5 pixels each way, unlike the 10-above, 5-below
                        // band of the sloped case.
                        minY = yCoord1 - 5; 
                        maxY = yCoord1 + 5;
                        if (point.Y > minY && point.Y < maxY)
                        {
                            info.isOnUserPoint = true;
                            info.pointIndex = 1;
                            return true;
                        }

                        minY = yCoord2 - 5;
                        maxY = yCoord2 + 5;
                        if (point.Y > minY && point.Y < maxY)
                        {
                            info.isOnUserPoint = true;
                            info.pointIndex = 2;
                            return true;
                        }

                        // For a vertical segment, the hit counts only strictly between the two end
                        // Ys.
                        if ((point.Y > yCoord1 && point.Y < yCoord2) || (point.Y > yCoord2 && point.Y < yCoord1))
                        {
                            info.isOnUserPoint = false;
                            return true;
                        }
                    }
                }

                //根据两个坐标点，计算当前位置的Y，并确定处于当前位置一定的Y范围时命中
                float yCoord = yCoord1 - (startDataPoint.DataPoint_XIndex - grv.VStatues._curIndex) * (yCoord1 - yCoord2) / (startDataPoint.DataPoint_XIndex - endDataPoint.DataPoint_XIndex);

                // Example: start index 10 at Y 100, end index 20 at Y 60, current index 15 give
                // yCoord 100 - (-5 * 40) / -10 = 80, hit for Y in (70, 85).
                minY = yCoord - 10;
                maxY = yCoord + 5;

                if (point.Y > minY && point.Y < maxY)
                {
                    // The start handle is checked first, so if both Xs lie within 3 pixels of the
                    // mouse, handle 1 wins.
                    if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                    {
                        info.isOnUserPoint = true;
                        info.pointIndex = 1;
                    }
                    else if (xCoord2 > minXCoord && xCoord2 < maxXCoord)
                    {
                        info.isOnUserPoint = true;
                        info.pointIndex = 2;
                    }
                    else
                        info.isOnUserPoint = false;

                    // Any point on the band is a hit; info tells the caller whether a handle was
                    // grabbed.
                    return true;
                }

            }

            // Reached when the current index is outside the segment's range or the mouse Y is off
            // the band.
            return false;

        }
    }
}
