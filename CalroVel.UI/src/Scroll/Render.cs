/*
 * Static GDI+ helpers that paint a scroll bar's track, arrow buttons and thumb from a control's
 * Width and Height. For horizontal bars, each arrow button is a square Height pixels wide at the
 * left and right ends. For vertical bars, it is Width pixels tall at the top and bottom. Every
 * colour comes from the ScrollStyle passed in. Each method creates its pens and brushes for the
 * call and disposes them before it returns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalroVel.UI.Scroll
{
	/// <summary>
	/// Holds no state; each method draws from its arguments alone.
	/// </summary>
	public class Render
	{
		#region 滚动条类成员绘制
		/// <summary>
		/// DrawArrow//绘制方向按钮
		/// </summary>
		/// <param name="g">绘制表面</param>
		/// <param name="scroller"></param>
		/// <param name="direction"></param>
		/// <param name="style">样式</param>
		public static void DrawArrow(Graphics g, Control scroller, Direction direction, ScrollStyle style)
		{
			Pen borderPen=new Pen(style.ScrollHeaderBorderColor);
			SolidBrush backBrush=new SolidBrush(style.ScrollHeaderLightColorBegin);
			SolidBrush fillBrush=new SolidBrush(style.ScrollHeaderArrowColor);
			// Set only for Left and Up when the side is at least 10 px. The rect strip for Right
			// and Down is computed but never filled.
			LinearGradientBrush headerBrush=null;

			Rectangle rect=new Rectangle();
			Rectangle rectInner=new Rectangle();
			// The elements start as Point.Empty. The small-size branches set only two of them, and
			// that empty third point later selects a line instead of a triangle.
			Point[] Polygons = new Point[3];
			switch(direction)
			{
				case Direction.Left:
					// rectInner is the button square inset by 1 px. rect is a 4 px-wide highlight
					// strip along the left side.
					rectInner=new Rectangle(1,1,scroller.Height-2,scroller.Height-2);
					rect=new Rectangle(2,2,4,scroller.Height-4);
					// Below 10 px, the glyph is a vertical line through the middle: with Height 8
					// it runs from (4,1) to (4,6).
					if(scroller.Height<10)
					{
						Polygons[0]=new Point(scroller.Height/2,1);
						Polygons[1]=new Point(scroller.Height/2,scroller.Height-2);
					}
					else
					{
						// Integer division gives a left-pointing triangle. With Height 16 the
						// points are (7,8), (11,4) and (11,13), so the tip is at x 7.
						Polygons[0]=new Point(scroller.Height/3+2,scroller.Height/2);
						Polygons[1]=new Point(scroller.Height/3*2+1,scroller.Height/4);
						Polygons[2]=new Point(scroller.Height/3*2+1,scroller.Height/4*3+1);
						headerBrush=new LinearGradientBrush(rect,style.ScrollHeaderLightColorEnd,style.ScrollHeaderLightColorBegin,LinearGradientMode.Horizontal);
					}
					break;
				case Direction.Right:
					rectInner=new Rectangle(scroller.Width-scroller.Height+1,1,scroller.Height-2,scroller.Height-2);
					// A 1 px strip near the right edge; headerBrush stays null here, so it is not
					// drawn.
					rect=new Rectangle(scroller.Width-4,2,1,scroller.Height-4);
					if(scroller.Height<10)
					{
						Polygons[0]=new Point(scroller.Width-scroller.Height/2,1);
						Polygons[1]=new Point(scroller.Width-scroller.Height/2,scroller.Height-2);
					}

					else
					{
						// This mirrors the left triangle. With Width 200 and Height 16 the points
						// are (189,5), (193,8) and (189,13), so the tip is at x 193, pointing
						// right.
						Polygons[0]=new Point(scroller.Width-scroller.Height/3*2-1,scroller.Height/4+1);
						Polygons[1]=new Point(scroller.Width-scroller.Height/3-2,scroller.Height/2);
						Polygons[2]=new Point(scroller.Width-scroller.Height/3*2-1,scroller.Height/4*3+1);
					}
					break;
				case Direction.Up:
					// The up and down buttons use the same layout turned a quarter-turn, with
					// Width as the square's side.
					rectInner=new Rectangle(1,1,scroller.Width-2,scroller.Width-2);
					rect=new Rectangle(2,2,scroller.Width-4,4);
					if(scroller.Width<10)
					{
						Polygons[0]=new Point(1,scroller.Width/2);
						Polygons[1]=new Point(scroller.Width-2,scroller.Width/2);
					}
					else
					{
						Polygons[0]=new Point(scroller.Width/2,scroller.Width/3+1);
						Polygons[1]=new Point(scroller.Width/4,scroller.Width/3*2+1);
						Polygons[2]=new Point(scroller.Width/4*3+1,scroller.Width/3*2+1);
						headerBrush=new LinearGradientBrush(rect,style.ScrollHeaderLightColorEnd,style.ScrollHeaderLightColorBegin,LinearGradientMode.Vertical);
					}
					break;
				case Direction.Down:
					rectInner=new Rectangle(1,scroller.Height-scroller.Width+1,scroller.Width-2,scroller.Width-2);
					rect=new Rectangle(2,scroller.Height-4,scroller.Width-4,1);
					if(scroller.Width<10)
					{
						Polygons[0]=new Point(1,scroller.Height-scroller.Width/2-1);
						Polygons[1]=new Point(scroller.Width-2,scroller.Height-scroller.Width/2-1);
					}
					else
					{
						Polygons[0]=new Point(scroller.Width/4+1,scroller.Height-scroller.Width/3*2);
						Polygons[1]=new Point(scroller.Width/2,scroller.Height-scroller.Width/3-1);
						Polygons[2]=new Point(scroller.Width/4*3,scroller.Height-scroller.Width/3*2);
					}
					break;
			}

			g.FillRectangle(backBrush,rectInner);
			// DrawRectangle outlines Width+1 by Height+1 pixels, so the size is shrunk first to
			// keep the border on the filled square.
			rectInner.Width-=1;
			rectInner.Height-=1;
			g.DrawRectangle(borderPen,rectInner);
			if(headerBrush!=null)
			{
				g.FillRectangle(headerBrush,rect);
				headerBrush.Dispose();
			}

			// The third point is only left empty by the branches for sides under 10 px.
			if(Polygons[2]==Point.Empty)
				using(Pen linePen=new Pen(style.ScrollHeaderLightColorEnd))
					g.DrawLine(linePen,Polygons[0],Polygons[1]);
			else
				g.FillPolygon(fillBrush,Polygons);
			backBrush.Dispose();
			fillBrush.Dispose();
			borderPen.Dispose();
		}
		/// <summary>
		/// DrawScroller//绘制滚动条
		/// </summary>
		/// <param name="g">绘制表面</param>
		/// <param name="scroller"></param>
		/// <param name="scrollerSize">滚动条大小</param>
		/// <param name="scrollerLocation">滚动条位置</param>
		/// <param name="direction">方向</param>
		/// <param name="style">样式</param>
		public static void DrawScroller(Graphics g, Control scroller, int scrollerSize, int scrollerLocation, Direction direction, ScrollStyle style)
		{
			// A zero size means all content fits, so no thumb is drawn.
			if(scrollerSize==0)
				return;
			Pen borderPen=new Pen(style.ScrollerBorderColor);
			Point pointLT=new Point();
			Point pointLB=new Point();
			Point pointRT=new Point();
			Point pointRB=new Point();
			Rectangle rect=new Rectangle();
			// The gradient runs across the thumb's thickness: vertical for a horizontal bar.
			LinearGradientMode linearMode=LinearGradientMode.Vertical;
			if(direction == Direction.Horizontal)
			{
				// Thumb outline corners, inset 2 px from the top and bottom. With location 83,
				// size 34 and Height 16, the outline spans x 83 to 116 and y 2 to 13, and the fill
				// is (84,3,32,10).
				pointLT=new Point(scrollerLocation,2);
				pointLB=new Point(scrollerLocation,scroller.Height-3);
		
				pointRT=new Point(scrollerLocation+scrollerSize-1,2);
				pointRB=new Point(scrollerLocation+scrollerSize-1,scroller.Height-3);
				linearMode=LinearGradientMode.Vertical;
				// Math.Max keeps the fill height at least 1 on very short controls;
				// LinearGradientBrush rejects an empty rectangle.
				rect=new Rectangle(scrollerLocation+1,3,scrollerSize-2,Math.Max(1,scroller.Height-6));
			}
			else
			{
				pointLT=new Point(2,scrollerLocation);
				pointLB=new Point(2,scrollerLocation+scrollerSize-1);
				pointRT=new Point(scroller.Width-3,scrollerLocation);
				pointRB=new Point(scroller.Width-3,scrollerLocation+scrollerSize-1);
				linearMode=LinearGradientMode.Horizontal;
				rect=new Rectangle(3,scrollerLocation+1,Math.Max(1,scroller.Width-6),Math.Max(1,scrollerSize-2));
			}
			LinearGradientBrush rf=new LinearGradientBrush(rect,style.ScrollerBackColorBegin,style.ScrollerBackColorEnd,linearMode);

			g.DrawLine(borderPen,pointLT,pointRT);
			g.DrawLine(borderPen,pointLT,pointLB);
			g.DrawLine(borderPen,pointLB,pointRB);
			g.DrawLine(borderPen,pointRT,pointRB);
			g.FillRectangle(rf,rect);

			if(direction == Direction.Horizontal)
			{
				// The grip is four 1 px lines at offsets -3, -1, +1 and +3 from the thumb centre.
				// Each line is split into a Begin-to-Middle upper half and a Middle-to-End lower
				// half. With Height 16, handerLength is 4 and top is 4, so the halves cover y 4 to
				// 7 and 8 to 11.
				int handerLength=Math.Max(1,(scroller.Height-8)/2);
				int top=4;
				// On bars under 10 px the grip starts at 3. With Height 8, handerLength is
				// Math.Max(1,0) = 1.
				if(scroller.Height<10)
					top=3;
				rect=new Rectangle(scrollerLocation+scrollerSize/2-3,top,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2-3,top+handerLength,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2-1,top,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2-1,top+handerLength,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2+1,top,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2+1,top+handerLength,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2+3,top,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(scrollerLocation+scrollerSize/2+3,top+handerLength,1,handerLength);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Vertical);
				g.FillRectangle(rf,rect);
			}
			else
			{
				// The vertical grip is the same pattern turned: four 1 px rows at -3, -1, +1 and
				// +3, each split into a left and a right half.
				int handerLength=Math.Max(1,(scroller.Width-8)/2);
				int left=4;
				if(scroller.Width<10)
					left=3;
				rect=new Rectangle(left,scrollerLocation+scrollerSize/2-3,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(handerLength+left,scrollerLocation+scrollerSize/2-3,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);

				rect=new Rectangle(left,scrollerLocation+scrollerSize/2-1,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(handerLength+left,scrollerLocation+scrollerSize/2-1,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);

				rect=new Rectangle(left,scrollerLocation+scrollerSize/2+1,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(handerLength+left,scrollerLocation+scrollerSize/2+1,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);

				rect=new Rectangle(left,scrollerLocation+scrollerSize/2+3,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorBegin,style.ScrollerHanderColorMiddle,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);
				rect=new Rectangle(handerLength+left,scrollerLocation+scrollerSize/2+3,handerLength,1);
				rf.Dispose();
				rf=new LinearGradientBrush(rect,style.ScrollerHanderColorMiddle,style.ScrollerHanderColorEnd,LinearGradientMode.Horizontal);
				g.FillRectangle(rf,rect);
			}
			borderPen.Dispose();
			// Each brush assigned to rf is disposed before the next one; the last one here.
			rf.Dispose();
		}
		/// <summary>
		/// DrawTrack//绘制滚动条轨迹
		/// </summary>
		/// <param name="g">绘制表面</param>
		/// <param name="scroller"></param>
		/// <param name="direction">方向</param>
		/// <param name="style">样式</param>
		public static void DrawTrack(Graphics g, Control scroller, Direction direction, ScrollStyle style)
		{
			// Every branch not Vertical is drawn as horizontal. The four lines form a 1 px border,
			// with the right and bottom edges at Width-1 and Height-1.
			Pen borderPen=new Pen(style.ScrollBorderColor);
			g.DrawLine(borderPen,0,0,0,scroller.Height-1);
			g.DrawLine(borderPen,0,0,scroller.Width-1,0);
			g.DrawLine(borderPen,0,scroller.Height-1,scroller.Width-1,scroller.Height-1);
			g.DrawLine(borderPen,scroller.Width-1,0,scroller.Width-1,scroller.Height-1);
			Rectangle rect=new Rectangle();
			LinearGradientMode linearMode=LinearGradientMode.Vertical;
			if(direction == Direction.Vertical)
			{
				// Separators at y Width-1 and y Height-Width close off the top and bottom arrow
				// squares.
				g.DrawLine(borderPen,0,scroller.Width-1,scroller.Width-1,scroller.Width-1);
				g.DrawLine(borderPen,0,scroller.Height-scroller.Width,scroller.Width-1,scroller.Height-scroller.Width);
				linearMode=LinearGradientMode.Horizontal;
				rect=new Rectangle(1,scroller.Width,scroller.Width-2,scroller.Height-scroller.Width*2);
			}
			else
			{
				// Separators at x Height-1 and x Width-Height close off the arrow squares. With
				// Width 200 and Height 16 they fall at 15 and 184.
				g.DrawLine(borderPen,scroller.Height-1,0,scroller.Height-1,scroller.Height-1);
				g.DrawLine(borderPen,scroller.Width-scroller.Height,0,scroller.Width-scroller.Height,scroller.Height-1);
				linearMode=LinearGradientMode.Vertical;
				// The fill starts at Height and is Width-2*Height wide (16 and 168 above). This is
				// the same span HorizontalScroll maps the thumb over.
				rect=new Rectangle(scroller.Height,1,scroller.Width-scroller.Height*2,scroller.Height-2);
			}
			LinearGradientBrush rf=new LinearGradientBrush(rect,style.ScrollBackColorBegin,style.ScrollBackColorEnd,linearMode);
			g.FillRectangle(rf,rect);
			borderPen.Dispose();
			rf.Dispose();
		}
		#endregion
	}
}
