using System.Windows.Forms;

namespace CalroVel.UI
{
    /// <summary>
    /// Base of the themed forms such as NTSplashForm; it adds nothing to Form.
    /// </summary>
    public class NTForm : Form
    {
    }
}
