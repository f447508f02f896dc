/*
 * Exposes the gdi32 BitBlt call for copying pixels between device contexts; SRCCOPY copies the
 * source unchanged.
 */
using System.Runtime.InteropServices;

namespace PublicLibrary
{
    public static class GDI
    {
        public enum RasterOperationCode
        {
            SRCCOPY = 0x00CC0020
        }

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(HandleRef hDC, int x, int y, int nWidth, int nHeight,
            HandleRef hSrcDC, int xSrc, int ySrc, RasterOperationCode dwRop);
    }
}
