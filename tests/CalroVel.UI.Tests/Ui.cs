/*
 * Reflection and hosting helpers for the UI tests. Call raises protected members by name the way
 * the message loop would for real input. Mouse builds left-button click arguments. Host shows a
 * control inside a new form.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CalroVel.UI.Tests
{
    /// <summary>
    /// Raises a control's protected On... handlers, as the message loop does for real input.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Walks from the runtime type up through each base type, looking only at the methods
        /// declared at that level. It invokes the first one whose name and parameter count match,
        /// so an override is found before the base declaration. Argument types are not compared. If
        /// nothing matches, it throws MissingMethodException.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (System.Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                        return m.Invoke(target, args);
                }
            }
            throw new System.MissingMethodException(method);
        }

        /// <summary>
        /// Builds a single left-button click at the given client coordinates. delta is the wheel
        /// amount.
        /// </summary>
        public static MouseEventArgs Mouse(int x, int y, int delta = 0)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, delta);
        }

        /// <summary>
        /// The form is shown and DoEvents handles the pending show and layout messages before the
        /// test touches the hosted control.
        /// </summary>
        public static Form Host(Control c, int width = 400, int height = 300)
        {
            Form f = new Form { Width = width, Height = height, StartPosition = FormStartPosition.Manual };
            f.Controls.Add(c);
            f.Show();
            Application.DoEvents();
            return f;
        }
    }
}
