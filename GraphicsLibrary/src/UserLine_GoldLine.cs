/*
 * Draws horizontal lines at the two anchor prices plus three level lines at 23.6, 38.2 and 61.8
 * percent of the way from start to end, each labelled at the left edge of the drawing rectangle.
 * PointAtLine counts a click as a hit when it falls in a band from 10 pixels above to 5 pixels
 * below any of these five lines. It also reports an anchor handle when the click is in that
 * anchor's band and within 3 pixels of its x. Start and end come from the base InitLineData, so
 * nothing is drawn until the end point moves off the start.
 */
using System;
using System.Drawing;

namespace GraphicsLibrary
{
    public class UserLine_GoldLine:UserLine 
    {
        public UserLine_GoldLine()
        {
        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            base.InitLineData(grv, p);
        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            // A new line has start equal to end, and a zero-height span has no levels to place, so
            // in both cases drawing returns before pointRects is updated.
            if (startDataPoint.Equals(endDataPoint))
            {
                return;
            }
            Point p1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
            Point p2_pnt = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);
            int startY = p1.Y;
            int endY = p2_pnt.Y;
            if (startY == endY)
            {
                return;
            }
            gr.DrawLine(p, grv.GfxRect.Left, startY, grv.GfxRect.Right, startY);
            gr.DrawLine(p, grv.GfxRect.Left, endY, grv.GfxRect.Right, endY);
            SolidBrush sb = new SolidBrush(p.Color);
            // Each level is start Y moved toward end Y by its fraction: with startY 100 and endY
            // 200 the levels fall at 123.6, 138.2 and 161.8.
            float pnt_Y  = startY - (startY - endY)  * 0.236f;
            gr.DrawLine(p2, grv.GfxRect.Left, pnt_Y, grv.GfxRect.Right, pnt_Y);//0.236
            gr.DrawString("23.6%", grv.userLineTextFont, sb, grv.GfxRect.Left, pnt_Y);

            pnt_Y = startY - (startY - endY) * 0.382f;
            gr.DrawLine(p2, grv.GfxRect.Left, pnt_Y, grv.GfxRect.Right, pnt_Y);//0.382
            gr.DrawString("38.2%", grv.userLineTextFont, sb, grv.GfxRect.Left, pnt_Y);

            pnt_Y = startY - (startY - endY) * 0.618f;
            gr.DrawLine(p2, grv.GfxRect.Left, pnt_Y, grv.GfxRect.Right, pnt_Y);//0.618
            gr.DrawString("61.8%", grv.userLineTextFont, sb, grv.GfxRect.Left, pnt_Y);
            sb.Dispose();




            if (this.focused)
            {
                pointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[]{ p1, p2_pnt});
            }
            else
            {
                pointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { p1, p2_pnt }) ;
            }
        }

        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
            float xpnt1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
            float xpnt2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);
            float x1 = point.X - 3;
            float x2 = point.X + 3;
            float ypnt1 = grv.GetGrvPointFromDataPrice (startDataPoint.DataPoint_YData );
            float ypnt2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);
            float y1 = ypnt1 - 10;
            float y2 = ypnt1 + 5;
            float y3 = ypnt2 - 10;
            float y4 = ypnt2 + 5;
            // The start band is tested before the end band, so where the two overlap the start
            // line wins. A click in a band returns true even when it is off the anchor, and the
            // handle is marked only when x is also close.
            if (point.Y > y1 && point.Y < y2)
            {
                if (xpnt1 > x1 && xpnt1 < x2)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 1;
                }
                return true;
            }
            else if (point.Y > y3 && point.Y < y4)
            {
                if (xpnt2 > x1 && xpnt2 < x2)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 2;
                }
                return true;
            }

            // Levels here are measured from the start point, as they are drawn. When ypnt1 equals
            // ypnt2, both blocks run.
            float pnt_Y;
            if (ypnt1 >= ypnt2)
            {
                // With ypnt1 200 and ypnt2 100 the span is 100 and the levels are 176.4, 161.8 and
                // 138.2, each hit from 10 above to 5 below.
                pnt_Y = ypnt1 - ypnt2;
                float y = ypnt1 - pnt_Y * 0.236f;
                float bandTop = y - 10;
                float bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
                y = ypnt1 - pnt_Y * 0.382f;
                bandTop = y - 10;
                bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
                y = ypnt1 - pnt_Y * 0.618f;
                bandTop = y - 10;
                bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
            }
            if (ypnt1 <= ypnt2)
            {
                pnt_Y = ypnt2 - ypnt1;
                float y = ypnt1 + pnt_Y * 0.236f;
                float bandTop = y - 10;
                float bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
                y = ypnt1 + pnt_Y * 0.382f;
                bandTop = y - 10;
                bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
                y = ypnt1 + pnt_Y * 0.618f;
                bandTop = y - 10;
                bandBottom = y + 5;
                if (point.Y > bandTop && point.Y < bandBottom)
                {
                    return true;
                }
            }
            // Clicks outside all five bands miss, whatever their x.
            return false;
        }


    }
}
