/*
 * Draws horizontal price levels between two user-placed points and hit-tests the mouse against
 * them. Draw maps the start and end data points to screen points through LineHelper, draws the two
 * end levels and nine inner fractions across the plot width with a price label on each, then
 * refreshes the handle rectangles in PointRects. PointAtLine uses the view's index-to-pixel and
 * price-to-pixel conversions and reports handle 1 or 2 through info when the mouse is near an end
 * point. The same fraction list appears in both methods, so a level added or moved in one must
 * also change in the other.
 */
using System;
using System.Drawing;
using CalroVel.UI;

namespace GraphicsLibrary
{
    /// <summary>
    /// Horizontal level lines at fixed fractions between the start and end prices, each labelled
    /// with its price.
    /// </summary>
    public class UserLine_Percent : UserLine
    {
        /// <summary>
        /// Adds no state; all setup happens in InitLineData.
        /// </summary>
        public UserLine_Percent()
        {

        }

        public override void InitLineData(graphicRegionView grv, Point p)
        {
            // Placement is left entirely to the base class; unlike the parallel channel, this
            // shape has no extra point.
            base.InitLineData(grv, p);


        }

        public override void Draw(graphicRegionView grv, Graphics gr, Pen p, Pen p2)
        {
            // While the points are equal, nothing is drawn and PointRects keeps its earlier value.
            if (!startDataPoint.Equals(endDataPoint))
            {
                // Pixel positions are recomputed on each call, so the levels follow scrolling and
                // zoom.
                Point pt1 = LineHelper.userLinePointToGrvPoint(grv, startDataPoint);
                Point pt2 = LineHelper.userLinePointToGrvPoint(grv, endDataPoint);

                // Only the Ys matter for the levels; the Xs are used just for the handles at the
                // end.
                int y1 = pt1.Y;
                int y2 = pt2.Y;

                // Equal screen Ys give no levels, since every fraction would fall on the same
                // line.
                if (y1 != y2)
                {
                    // The label brush takes the line colour so each text matches its line.
                    SolidBrush sb = new SolidBrush(p.Color);

                    // levelY and levelPrice are reused for every level. Each label is drawn at the
                    // plot's left edge with its top at the level's Y, so the text hangs just below
                    // its line.
                    float levelY = y1;
                    float levelPrice = startDataPoint.DataPoint_YData;
                    // The two end levels use pen p and span the whole plot width; the inner
                    // fractions use p2.
                    gr.DrawLine(p, grv.GfxRect.Left, y1, grv.GfxRect.Right, y1);
                    // Each label is a lookup string from StringLookup followed by the price
                    // formatted by grv.getNumberString. Every level uses its own lookup key.
                    gr.DrawString(StringLookup.ah(582440000) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    // The end level takes its price directly from the end point, not from a
                    // fraction.
                    levelPrice = endDataPoint.DataPoint_YData;
                    levelY = y2;
                    gr.DrawLine(p, grv.GfxRect.Left, y2, grv.GfxRect.Right, y2);
                    gr.DrawString(StringLookup.ah(582440014) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    // The price and the pixel Y use the same fraction, so labels stay aligned with
                    // their lines. Example: prices 10 and 20 at 0.25 give 12.5; Ys 100 and 60 give
                    // 90.
                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.125f;
                    // At 0.125 with y1 = 100 and y2 = 60, this gives 95; with prices 10 and 20,
                    // the label reads 11.25.
                    levelY = y1 - (y1 - y2) * 0.125f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582440030) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    // Quarter level: Ys 100 and 60 give 90.
                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.25f;
                    levelY = y1 - (y1 - y2) * 0.25f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439853) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    // 0.33 and the later 0.67 are two-digit approximations of one third and two
                    // thirds, so these lines sit slightly off the exact thirds of the span.
                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.33f;
                    levelY = y1 - (y1 - y2) * 0.33f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439868) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.375f;
                    levelY = y1 - (y1 - y2) * 0.375f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439819) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    // Midpoint: prices 10 and 20 give 15, and Ys 100 and 60 give 80.
                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.5f;
                    levelY = y1 - (y1 - y2) * 0.5f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439834) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.625f;
                    levelY = y1 - (y1 - y2) * 0.625f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439913) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.67f;
                    levelY = y1 - (y1 - y2) * 0.67f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439928) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.75f;
                    levelY = y1 - (y1 - y2) * 0.75f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439879) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);

                    levelPrice = startDataPoint.DataPoint_YData - (startDataPoint.DataPoint_YData - endDataPoint.DataPoint_YData) * 0.875f;
                    levelY = y1 - (y1 - y2) * 0.875f;
                    gr.DrawLine(p2, grv.GfxRect.Left, levelY, grv.GfxRect.Right, levelY);
                    gr.DrawString(StringLookup.ah(582439894) + grv.getNumberString(levelPrice), grv.userLineTextFont, sb, grv.GfxRect.Left, levelY);
                    // The brush is created on every Draw call, so it is disposed once after the
                    // last label.
                    sb.Dispose();

                    // Handles are only updated inside the y1 != y2 branch, so a flat shape keeps
                    // its previous PointRects.
                    if (this.Focused)
                    {
                        // Only the two end points get handles; the inner levels cannot be dragged.
                        this.PointRects = grv.DrawFocusedFlagOnPoint(gr, new Point[] { pt1, pt2 });
                    }
                    else
                        this.PointRects = LineHelper.FormatRect(grv.GfxRect, new Point[] { pt1, pt2 });
                }
            }
        }

        /// <summary>
        /// Unlike the other shapes, there is no X range check: levels span the full width, so only
        /// Y decides the hit.
        /// </summary>
        public override bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info)
        {
            // The Xs only decide whether a hit on an end level also grabs a handle; the level test
            // itself ignores X.
            float xCoord1 = grv.GetGrvPointFromDataIndex(startDataPoint.DataPoint_XIndex);
            float xCoord2 = grv.GetGrvPointFromDataIndex(endDataPoint.DataPoint_XIndex);

            // A handle counts when the point's X is within 3 pixels of the mouse X, exclusive.
            float minXCoord = point.X - 3;
            float maxXCoord = point.X + 3;

            float yCoord1 = grv.GetGrvPointFromDataPrice(startDataPoint.DataPoint_YData);
            float yCoord2 = grv.GetGrvPointFromDataPrice(endDataPoint.DataPoint_YData);


            // Start level band: from 10 pixels above to 5 below yCoord1, exclusive.
            float minY = yCoord1 - 10;
            float maxY = yCoord1 + 5;

            // The start level is tested first and it reports handle 1 only when the mouse X is
            // also near the start point.
            if (point.Y > minY && point.Y < maxY)
            {
                if (xCoord1 > minXCoord && xCoord1 < maxXCoord)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 1;
                }
                // A hit with no nearby handle returns true without touching info, so isOnUserPoint
                // and pointIndex keep whatever the caller set.
                return true;
            }

            // The end level band has the same shape, reusing minY and maxY.
            minY = yCoord2 - 10;
            maxY = yCoord2 + 5;

            // This runs only after the start band missed, so where the two bands overlap (Ys less
            // than 15 pixels apart) the start level wins.
            if (point.Y > minY && point.Y < maxY)
            {
                if (xCoord2 > minXCoord && xCoord2 < maxXCoord)
                {
                    info.isOnUserPoint = true;
                    info.pointIndex = 2;
                }
                return true;
            }

            // The inner levels are measured from the smaller screen Y so spanY is never negative;
            // when both Ys are equal both branches run and test the same bands.
            if (yCoord1 >= yCoord2)
            {
                // The fraction list is symmetric about 0.5 (0.125 with 0.875, 0.33 with 0.67, and
                // so on). So measuring from the smaller Y finds the same set of lines that Draw
                // places by measuring from y1.
                float spanY = yCoord1 - yCoord2;
                // Example: yCoord2 = 60, yCoord1 = 100 gives spanY 40 and the first inner level at
                // 65, hit for Y in (55, 70).
                float addY = yCoord2 + spanY * 0.125f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }

                // Each inner band has the same 10-above, 5-below shape as the end levels.
                addY = yCoord2 + spanY * 0.25f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.33f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.375f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                // With yCoord2 = 60 and spanY 40, the midpoint is 80 and is hit for Y in (70, 85).
                addY = yCoord2 + spanY * 0.5f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.625f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.67f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.75f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord2 + spanY * 0.875f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
            }

            // When the Ys are equal, spanY is 0 and every inner band equals the start band, which
            // has already missed, so both branches fall through to false.
            if (yCoord1 <= yCoord2)
            {
                // Mirror of the branch above, with yCoord1 as the smaller Y and the base of the
                // span.
                float spanY = yCoord2 - yCoord1;
                float addY = yCoord1 + spanY * 0.125f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }

                addY = yCoord1 + spanY * 0.25f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.33f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.375f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.5f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.625f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.67f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.75f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
                addY = yCoord1 + spanY * 0.875f;
                minY = addY - 10;
                maxY = addY + 5;
                if (point.Y > minY && point.Y < maxY)
                {
                    return true;
                }
            }

            // Outside every band there is no hit.
            return false;
        }
    }
}
