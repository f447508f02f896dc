/*
 * Draws a ray that starts at the start data point, passes through the end point and runs on to the
 * edge of the view, and hit-tests the mouse against it. Draw and PointAtLine both map the data
 * points to view pixels. PointAtLine uses the view's current data index to find the ray's pixel Y
 * under the mouse and checks the two points as drag handles.
 */
using System;
using System.Drawing;
using CalroVel.UI;

namespace GraphicsLibrary
{
    public class UserLine_SheXian : UserLine
    {
        public UserLine_SheXian()
        {

        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            base.InitLineData(grv, p);
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            // Equal data points draw nothing and leave pointRects unchanged.
            if (!startDataPoint.Equals(endDataPoint))
            {
                Point pt1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point pt2 = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);

                Point pt3;
                // Only the exit in the pt1-to-pt2 direction is computed, so nothing behind pt1 is
                // drawn; if no exit is found the ray is skipped but markers are still recorded.
                if (LineHelper.RayExitPoint(grv.GfxRect, pt1, pt2, out pt3))
                {
                    gr.DrawLine(p, pt1, pt3);
                }
                if (this.Focused)
                {
                    this.pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { pt1, pt2 });
                }
                else
                    this.pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { pt1, pt2 });
            }
        }

        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
            // The ray runs only one way, so indices behind the start point never hit, but any
            // index past it can, also when the ray points left.
            if ((startDataPoint.DataPoint_XIndex >= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex <= startDataPoint.DataPoint_XIndex) || (startDataPoint.DataPoint_XIndex <= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex >= startDataPoint.DataPoint_XIndex))
            {
                float xCoord1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
                float xCoord2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);

                // The mouse X must be within 3 pixels of a point's pixel X to match it.
                float minXCoord = point.X - 3;
                float maxXCoord = point.X + 3;

                float yCoord1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
                float yCoord2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);

                float minY;
                float maxY;

                // A vertical ray, with a shared X index, is tested by X alone. Within 5 pixels of
                // either point's Y grabs that handle; otherwise only the side the ray runs toward
                // counts, e.g. yCoord1=200, yCoord2=100 accepts only Y less than 200. Anything
                // else falls through to the interpolation below.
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

                        if ((yCoord1 >= yCoord2 && point.Y < yCoord1) || (yCoord1 <= yCoord2 && point.Y > yCoord1))
                        {
                            info.isOnUserPoint = false;
                            return true;
                        }
                    }
                }

                // Interpolates the ray's pixel Y at the current index from the two points' pixel
                // positions, then accepts Y from 10 less to 5 more than it.
                float yCoord = yCoord1 - (startDataPoint.DataPoint_XIndex - grv.VStatues._curIndex) * (yCoord1 - yCoord2) / (startDataPoint.DataPoint_XIndex - endDataPoint.DataPoint_XIndex);

                minY = yCoord - 10;
                maxY = yCoord + 5;

                // Inside the band, a mouse within 3 pixels of a point's X also marks that handle,
                // start first; otherwise it is a body hit.
                if (point.Y > minY && point.Y < maxY)
                {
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
                    return true;
                }
            }

            return false;

        }
    }

}
