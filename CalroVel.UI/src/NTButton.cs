using System.Windows.Forms;

namespace CalroVel.UI
{
    /// <summary>
    /// Button that carries the colour scheme it is used in.
    /// </summary>
    public class NTButton : Button
    {
        public Styles Styles { get; set; }
    }
}
