// Stand-in for the commercial DevComponents.DotNetBar: a plain Form with the one member that
// VideoSwitch sets. The real library draws an Office 2007 styled caption in CaptionFont.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        public Font CaptionFont { get; set; }
    }
}
