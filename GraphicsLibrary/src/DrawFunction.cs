using System.Drawing;
using System.Runtime.InteropServices;
using PublicLibrary;
using F = PublicLibrary.Functions;
using C = ConfigurationCenter.ConfigurationCenter;

namespace GraphicsLibrary
{
    /// <summary>
    /// 常用的操作类
    /// </summary>
    public static class DrawFunction
    {
        /// <summary>
        /// 释放图形
        /// </summary>
        /// <param name="bufferedGraphics"></param>
        public static void DisposeBufferedGraphics(BufferedGraphics bufferedGraphics)
        {
            if (bufferedGraphics != null)
            {
                // The Graphics is disposed before its buffer.
                F.DisposeObject(bufferedGraphics.Graphics);     //释放Graphics对象
                F.DisposeObject(bufferedGraphics);              //释放BufferedGraphics对象
            }
        }

        /// <summary>
        /// 计算文字长度
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="inFont"></param>
        /// <param name="outSizeF"></param>
        /// <returns></returns>
        public static int getTextSizeF(Graphics g, string text, Font inFont, out SizeF outSizeF)
        {
            // Measuring a single space for null or empty text keeps the measured height equal to
            // one line of this font. The return value is always 0.
            if (string.IsNullOrEmpty(text))
                text = " ";
            outSizeF = new SizeF();
            outSizeF = g.MeasureString(text, inFont);
            return 0;
        }

        /// <summary>
        /// 将图形缓冲器数据复制到指定目标位置
        /// 已经实现将缓冲器图形中指定目录的图形渲染到目标绘图句柄中的指定位置的功能
        /// </summary>
        /// <param name="hSrcDC">由图形缓冲器生成的GDI绘图句柄</param>
        /// <param name="hTargetDC">目标绘图句柄</param>
        /// <param name="rectSrc">源矩形</param>
        /// <param name="targetX">目标x坐标</param>
        /// <param name="targetY">目标y坐标</param>
        public static void RenderBufferedGraphics(HandleRef hSrcDC, HandleRef hTargetDC, Rectangle rectSrc, int targetX, int targetY)
        {
            // SRCCOPY copies the source pixels unchanged. The source rectangle's size is also the
            // size at the target.
            GDI.BitBlt(hTargetDC, targetX, targetY, rectSrc.Width, rectSrc.Height, hSrcDC,
                        rectSrc.X, rectSrc.Y, GDI.RasterOperationCode.SRCCOPY);
        }

        /// <summary>
        /// 将[源图像]Graphics[g_src]中的[第一个矩形][rectSrc]区域图像拷贝到[目标图像]Graphics[g_target]中，
        /// 并放置在[目标图像]的[第二个矩形][rt]中.
        /// the rectangle of [g_src] to be rendered to the Graphics [g_target] is [rectSrc],
        /// and the rectangle in [g_target] which to be rendered with is [rectTarget]
        /// 
        /// 本接口将[源图像]的Graphics.HDC转换为GDI的绘图句柄，再调用GDI中的BitBlt方法实现绘图。
        /// </summary>
        /// <param name="g_src"></param>
        /// <param name="g_target"></param>
        /// <param name="rectSrc"></param>
        /// <param name="targetX"></param>
        /// <param name="targetY"></param>
        public static void RenderBufferedGraphics(Graphics g_src, Graphics g_target, Rectangle rectSrc, int targetX, int targetY)
        {
            // Each GetHdc has a matching ReleaseHdc, taken in the reverse order. The GDI+ Graphics
            // cannot be used while its handle is held.
            HandleRef hSrcDC = new HandleRef(null, g_src.GetHdc());
            HandleRef hTargetDC = new HandleRef(null, g_target.GetHdc());

            GDI.BitBlt(hTargetDC, targetX, targetY, rectSrc.Width, rectSrc.Height, hSrcDC,
                        rectSrc.X, rectSrc.Y, GDI.RasterOperationCode.SRCCOPY);

            g_target.ReleaseHdc(hTargetDC.Handle);
            g_src.ReleaseHdc(hSrcDC.Handle);
            g_target.Flush();
        }

        public static void RenderBufferedGraphics(Graphics g_src, Graphics g_target, Rectangle rectSrc)
        {
            // Draws to the same position in the target as the source rectangle.
            RenderBufferedGraphics(g_src, g_target, rectSrc, rectSrc.X, rectSrc.Y);
        }
    }
}
