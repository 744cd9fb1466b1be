using System.Drawing;
using System.Windows.Forms;

namespace Pritavik
{
    public class CBalloonBase : Form
    {
        public double FadeAmount;
        public Color FrameTopLeft;
        public Color FrameBottomRight;
        protected int tailOffset;

        public void setBalloonPosition(Form form, Point point)
        {
        }
    }
}
