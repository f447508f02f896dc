/*
 * Shares one ToolTip among the controls and disposes drawing objects, and the ref helpers also
 * clear the caller's variable.
 */
using System;
using System.Drawing;

namespace PublicLibrary
{
    public static class Functions
    {
        /// <summary>
        /// The one tooltip the controls share.
        /// </summary>
        public static System.Windows.Forms.ToolTip ToolTip = new System.Windows.Forms.ToolTip();

        public static void DisposeObject(object obj)
        {
            // A null or non-disposable object gives null here and is skipped.
            IDisposable disposable = obj as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        public static void DisposeGraphics(ref Graphics graphics)
        {
            DisposeObject(graphics);
            // This also makes a repeated call on the same variable do nothing.
            graphics = null;
        }

        public static void DisposeBufferedGraphics(ref System.Drawing.BufferedGraphics bufferedGraphics)
        {
            DisposeObject(bufferedGraphics);
            bufferedGraphics = null;
        }
    }
}
