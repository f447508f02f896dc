/*
 * Contract that each drawn line type implements: it keeps anchor data points, point rectangles and
 * focus, and is initialised from a point, drawn, hit-tested and written to XML.
 */
using System;
using System.Drawing;
using System.Xml;

namespace GraphicsLibrary
{
    /// <summary>
    /// 用户画线线的接口，每一个新的线型都实现此接口
    /// </summary>
    public interface IUserLine
    {
        ULType ULType { get;set;}
        Rectangle[] PointRects { get;set;}
        bool Focused { get;set;}
        drawUserLineDataPoint StartDataPoint { get;set;}
        drawUserLineDataPoint EndDataPoint { get;set;}
        /// <summary>
        /// Optional third anchor; it can be null.
        /// </summary>
        Nullable<drawUserLineDataPoint>  ExtraDataPoint { get;set;}
        
        void InitLineData(graphicRegionView grv, Point p);
        void Draw(graphicRegionView grv, Graphics gr, Pen p,Pen p2);
        bool PointAtLine(graphicRegionView grv, Point point, ref hitInfo info);
        XmlNode ToXmlNode(XmlDocument xmldoc);
    }
}
