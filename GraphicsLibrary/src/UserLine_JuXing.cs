/*
 * Draws a user-placed rectangle whose opposite corners are the start and end data points, and
 * hit-tests the mouse against its corners and edges. Draw maps both points to view pixels through
 * LineHelper and orders the corners so the rectangle always has positive width and height. It then
 * stores the corner marker rectangles in pointRects. PointAtLine works in the same pixel space and
 * uses the view's current data index to reject clicks outside the rectangle's horizontal span
 * before it tests the edge bands.
 */
using System;
using System.Drawing;
using CalroVel.UI;

namespace GraphicsLibrary
{
    public class UserLine_JuXing : UserLine
    {
        public UserLine_JuXing()
        {

        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            base.InitLineData(grv, p);
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            // When both data points are equal nothing is drawn and pointRects is left as it was.
            if (!startDataPoint.Equals(endDataPoint))
            {
                Point pt1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point pt2 = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);


                // The branches pick the top-left corner from the two points; e.g. pt1=(50,20),
                // pt2=(10,80) takes the first inner branch and gives Rectangle(10,20,40,60). When
                // the points share a Y, the rectangle would have zero height, so a single line is
                // drawn instead.
                if (pt2.X < pt1.X)
                {
                    if (pt1.Y < pt2.Y)
                    {
                        Rectangle rect = new Rectangle(pt2.X, pt1.Y, pt1.X - pt2.X, pt2.Y - pt1.Y);
                        gr.DrawRectangle(p, rect);
                    }
                    else if (pt1.Y > pt2.Y)
                    {
                        Rectangle rect = new Rectangle(pt2.X, pt2.Y, pt1.X - pt2.X, pt1.Y - pt2.Y);
                        gr.DrawRectangle(p, rect);
                    }
                    else
                    {
                        gr.DrawLine(p, pt2, pt1);
                    }
                }
                else if (pt2.X > pt1.X)
                {
                    if (pt1.Y < pt2.Y)
                    {
                        Rectangle rect = new Rectangle(pt1.X, pt1.Y, pt2.X - pt1.X, pt2.Y - pt1.Y);
                        gr.DrawRectangle(p, rect);
                    }
                    else if (pt1.Y > pt2.Y)
                    {
                        Rectangle rect = new Rectangle(pt1.X, pt2.Y, pt2.X - pt1.X, pt1.Y - pt2.Y);
                        gr.DrawRectangle(p, rect);
                    }
                    else
                    {
                        gr.DrawLine(p, pt1, pt2);
                    }
                }
                else
                {
                    // Same X gives a vertical line; if both pixels coincide neither branch draws
                    // anything, yet the markers below are still recorded.
                    if (pt1.Y < pt2.Y)
                    {
                        gr.DrawLine(p, pt1, pt2);
                    }
                    else if (pt1.Y > pt2.Y)
                    {
                        gr.DrawLine(p, pt2, pt1);
                    }
                }

                // Either way pointRects is replaced from the two corner points, pt1 first; only
                // the focused case draws flags.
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
            // Rejects the mouse unless the view's current data index lies between the two corners'
            // X indices inclusive, in either order, so the tests below can assume the mouse is
            // within the rectangle's horizontal span.
            if ((startDataPoint.DataPoint_XIndex >= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex <= startDataPoint.DataPoint_XIndex && grv.VStatues._curIndex >= endDataPoint.DataPoint_XIndex)
                || (startDataPoint.DataPoint_XIndex <= endDataPoint.DataPoint_XIndex && grv.VStatues._curIndex >= startDataPoint.DataPoint_XIndex && grv.VStatues._curIndex <= endDataPoint.DataPoint_XIndex))
            {
                float xCoord1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
                float xCoord2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);

                // Vertical edges are matched within 3 pixels either side of the mouse X.
                float minXCoord = point.X - 3;
                float maxXCoord = point.X + 3;

                float yCoord1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
                float yCoord2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);

                // Each corner's Y band is asymmetric, from 10 less to 5 more than its pixel Y;
                // e.g. yCoord1=100 gives 90 to 105.
                float minY1 = yCoord1 - 10;
                float maxY1 = yCoord1 + 5;

                float minY2 = yCoord2 - 10;
                float maxY2 = yCoord2 + 5;

                // Near the start corner's vertical edge, a Y inside its band reports handle 1.
                // Otherwise it is an edge hit when the Y lies between the outer ends of both
                // bands; e.g. yCoord1=100, yCoord2=200 accepts Y from 90 to 205. Edge hits return
                // true without touching info.
                if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                {
                    if (point.Y > minY1 && point.Y < maxY1)
                    {
                        info.isOnUserPoint = true;
                        info.pointIndex = 1;
                        return true;
                    }
                    else if (yCoord1 >= yCoord2 && point.Y > minY2 && point.Y < maxY1)
                    {
                        return true;
                    }
                    else if (yCoord2 >= yCoord1 && point.Y > minY1 && point.Y < maxY2)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else if (xCoord2 > minXCoord && xCoord2 < maxXCoord)
                {
                    // Same test at the end corner's vertical edge, reporting handle 2.
                    if (point.Y > minY2 && point.Y < maxY2)
                    {
                        info.isOnUserPoint = true;
                        info.pointIndex = 2;
                        return true;
                    }
                    else if (yCoord1 >= yCoord2 && point.Y > minY2 && point.Y < maxY1)
                    {
                        return true;
                    }
                    else if (yCoord2 >= yCoord1 && point.Y > minY1 && point.Y < maxY2)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else if ((point.Y > minY1 && point.Y < maxY1) || (point.Y > minY2 && point.Y < maxY2))
                {
                    // Between the vertical edges, a hit needs the Y to fall in either corner's
                    // band, that is, on the top or bottom edge.
                    return true;
                }
                else
                    return false;
            }
            else
                return false;

        }
    }
}
