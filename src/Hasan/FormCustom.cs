using System.Windows.Forms;

namespace Hasan
{
    /// <summary>
    /// Base of the program's windows and dialogs.
    /// </summary>
    public class FormCustom : Form
    {
        public FormCustom()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
        }
    }
}
