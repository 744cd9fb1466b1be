using System.Windows.Forms;

namespace Pritavik
{
    /// <summary>
    /// A label the program paints itself (bars, balloon headers).
    /// </summary>
    public class CustomLabel : Label
    {
    }
}
