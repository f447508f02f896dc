/*
 * Draws an unbounded straight line through two anchor data points and hit-tests the mouse against
 * it. The anchors are mapped to view pixels and stretched across the graphic region, and point
 * rectangles for the anchors are recorded on each draw. Hit-testing returns true on a hit and sets
 * hitInfo.isOnUserPoint and pointIndex, where 1 is the start anchor and 2 is the end anchor.
 */
using System;
using System.Drawing;

namespace GraphicsLibrary
{
    /// <summary>
    /// 2点直线
    /// </summary>
    public class UserLine_ZhiXian : UserLine
    {
        #region - ctor -

        public UserLine_ZhiXian()
        {
        }

        #endregion

        #region - Overrides of UserLine -

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            base.InitLineData(grv, p);
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            // Equal anchors give no direction, so nothing is drawn and pointRects keep their old
            // value.
            if(!startDataPoint.Equals(endDataPoint))
            {
                Point p1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point p2_pnt = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);
                Point tp1;
                Point tp2;
                // Each call starts at one anchor and heads through the other. The line is drawn
                // only when both calls succeed, between the two points they return, so it spans
                // the region in both directions.
                if(LineHelper.RayExitPoint(grv.GfxRect, p1, p2_pnt, out tp2) && LineHelper.RayExitPoint(grv.GfxRect, p2_pnt, p1, out tp1))
                {
                    gr.DrawLine(p, tp1, tp2);
                }
                // When focused, marks are drawn on both anchors and their rectangles are kept;
                // otherwise the rectangles are only computed.
                if (Focused)
                    pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { p1, p2_pnt });
                else
                    pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { p1, p2_pnt });
            }
        }

        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
            float xx1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
            float xx2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);
            // Horizontal tolerance is 3 pixels on each side of the mouse.
            float mouseP1 = point.X - 3;
            float mouseP2 = point.X + 3;

            float yy1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
            float yy2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);
            float top = 0,bottom = 0;
            // Vertical line under the mouse: a hit on either anchor within 5 pixels vertically
            // sets that point, and any other Y still counts as a hit on the line.
            if(startDataPoint.DataPoint_XIndex == endDataPoint.DataPoint_XIndex && xx1 > mouseP1 && xx1 < mouseP2)
            {
                top = yy1 - 5;
                bottom = yy1 + 5;
                if (point.Y > top && point.Y < bottom)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 1;
                    return true;
                }
                top = yy2 - 5;
                bottom = yy2 + 5;
                if (point.Y > top && point.Y < bottom)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 2;
                    return true;
                }
                else
                {
                    info.isOnUserPoint = false;
                    return true;
                }

            }
            // Linear interpolation of the line's Y at grv.VStatues._curIndex. For example, start
            // index 10 at y 100, end index 20 at y 200 and current index 15 give 100 -
            // (-5)(-100)/(-10) = 150.
            float midYDataDist = yy1 - (startDataPoint.DataPoint_XIndex - grv.VStatues._curIndex) * (yy1 - yy2) / (startDataPoint.DataPoint_XIndex - endDataPoint.DataPoint_XIndex);
            // The band is uneven, from 10 pixels above the line to 5 below.
            top = midYDataDist - 10;
            bottom = midYDataDist + 5;
            if (point.Y > top && point.Y < bottom)
            {
                // Inside the band, the start anchor wins over the end anchor when both are within
                // the X tolerance.
                if(xx1 > mouseP1 && xx1 < mouseP2)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 1;
                }
                else if(xx2 > mouseP1 && xx2 < mouseP2)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 2;
                }
                else
                    info.isOnUserPoint = false;
                return true;
            }
            else
                return false;
        }

        #endregion
    }
}
