/*
 * Draws a pair of parallel lines, each extended to the view edges in both directions, and
 * hit-tests the mouse against them. InitLineData sets start and end to the clicked data point and
 * sets the optional extra point to the point 20 pixels further in Y. Draw shifts the end point by
 * the start-to-extra offset to get the second line. PointAtLine interpolates each line's pixel Y
 * at the view's current data index, and tests lines whose start and end share an X index
 * separately. Draw and PointAtLine both read the state that InitLineData sets up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalroVel.UI;

namespace GraphicsLibrary
{
    public class UserLine_PingXingXian : UserLine
    {
        public UserLine_PingXingXian()
        {

        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {

            // Both ends start at the click, so Draw draws nothing until the end point is moved
            // away from the start.
            drawUserLineDataPoint dp = LineHelper.grvPointToUserLinePoint(grv, p);
           

            focused = true;
            startDataPoint = dp;
            endDataPoint = dp;

            // Only the extra point is stored; the second line's offset from the first is derived
            // from it, here 20 pixels in Y.
            p.Y += 20;
            dp = LineHelper.grvPointToUserLinePoint(grv, p);
            extraDataPoint = dp;

        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {

            if (!startDataPoint.Equals(endDataPoint))
            {
                Point pt1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point pt2 = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);

                Point pt3, pt4;
                // RayExitPoint is called once in each direction to find where the line through pt1
                // and pt2 leaves GfxRect on each side; the line is drawn only if both exits are
                // found.
                if (LineHelper.RayExitPoint(grv.GfxRect, pt1, pt2, out pt3) && LineHelper.RayExitPoint(grv.GfxRect, pt2, pt1, out pt4))
                {
                    gr.DrawLine(p, pt4, pt3);
                }

                Point pt5, pt6;

                if (extraDataPoint.HasValue)
                {
                    pt5 = LineHelper.userLinePointToGrvPoint(grv, extraDataPoint.Value);
                    // pt6 is pt2 shifted by the pt1-to-pt5 offset, so pt5-pt6 is parallel to
                    // pt1-pt2; e.g. pt1=(10,50), pt2=(110,30), pt5=(10,70) gives pt6=(110,50). pt3
                    // and pt4 are reused for its exits.
                    pt6 = new Point(pt2.X + (pt5.X - pt1.X), pt2.Y + (pt5.Y - pt1.Y));

                    if (LineHelper.RayExitPoint(grv.GfxRect, pt5, pt6, out pt3) && LineHelper.RayExitPoint(grv.GfxRect, pt6, pt5, out pt4))
                    {
                        gr.DrawLine(p, pt4, pt3);
                    }
                    // The extra point gets a third marker; pt6 is derived and has none.
                    if (this.Focused)
                    {
                        this.pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { pt1, pt2, pt5 });
                    }
                    else
                        this.pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { pt1, pt2, pt5 });
                }
                else
                {
                    if (this.Focused)
                    {
                        this.pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { pt1, pt2 });
                    }
                    else
                        this.pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { pt1, pt2 });
                    
                }
            }
        }

        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
            float xCoord1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
            float xCoord2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);
            // extraDataPoint.Value is read unconditionally, so a hit test needs the extra point to
            // be set, as InitLineData does; otherwise Nullable.Value throws.
            float xCoord3 = grv.GetGrvPointFromDataIndex(extraDataPoint.Value.DataPoint_XIndex);

            float minXCoord = point.X - 3;
            float maxXCoord = point.X + 3;

            float yCoord1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
            float yCoord2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);
            float yCoord3 = grv.GetGrvPointFromDataPrice(extraDataPoint.Value.DataPoint_YData);

            float minY;
            float maxY;

            // When start and end share an X index the lines are vertical, so they are tested by X
            // alone. A mouse within 3 pixels of a line's X hits it at any Y, and within 5 pixels
            // of a point's Y it grabs that handle. If neither X matches, control falls through to
            // the interpolation below.
            if (startDataPoint.DataPoint_XIndex == endDataPoint.DataPoint_XIndex)
            {
                if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                {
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
                    info.isOnUserPoint = false;
                    return true;
                }
                else if (xCoord3 > minXCoord && xCoord3 < maxXCoord)
                {
                    {
                        minY = yCoord3 - 5;
                        maxY = yCoord3 + 5;
                        if (point.Y > minY && point.Y < maxY)
                        {
                            info.isOnUserPoint = true;
                            info.pointIndex = 3;
                            return true;
                        }

                        info.isOnUserPoint = false;
                        return true;
                    }
                }
            }

            // Linear interpolation of the first line's pixel Y at the current index; e.g. start
            // index 10 at Y 100, end index 20 at Y 200, current index 15 gives 100 -
            // (-5)(-100)/(-10) = 150. The band then accepts Y from 10 less to 5 more.
            float yCoord = yCoord1 - (startDataPoint.DataPoint_XIndex - grv.VStatues._curIndex) * (yCoord1 - yCoord2) / (startDataPoint.DataPoint_XIndex - endDataPoint.DataPoint_XIndex);

            minY = yCoord - 10;
            maxY = yCoord + 5;

            // Inside the band the handle tests only check X, since Y already matches; a hit away
            // from both handles clears isOnUserPoint.
            if (point.Y > minY && point.Y < maxY)
            {
                if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 1;
                    return true;
                }
                else if (xCoord2 > minXCoord && xCoord2 < maxXCoord)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 2;
                    return true;
                }
                else
                    info.isOnUserPoint = false;
                return true;
            }
            else
            {
                // The second line has the same slope, anchored at the extra point's index and
                // pixel Y instead of the start's.
                yCoord = yCoord3 - (extraDataPoint.Value.DataPoint_XIndex - grv.VStatues._curIndex) * (yCoord1 - yCoord2) / (startDataPoint.DataPoint_XIndex - endDataPoint.DataPoint_XIndex);

                minY = yCoord - 10;
                maxY = yCoord + 5;

                if (point.Y > minY && point.Y < maxY)
                {
                    if (xCoord3 > minXCoord && xCoord3 < maxXCoord)
                    {
                        info.isOnUserPoint = true;
                        info.pointIndex = 3;
                        return true;
                    }
                    else
                        info.isOnUserPoint = false;
                    return true;
                }
            }

            return false;

        }
    }
}
