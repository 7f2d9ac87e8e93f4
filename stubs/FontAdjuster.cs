// Stand-in for the maker's Nova.Drawing library.
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Drawing
{
    public static class FontAdjuster
    {
        /// <summary>
        /// 设置控件及其所有子控件的字体
        /// </summary>
        public static void UpdateCtrlFont(System.Windows.Forms.Control control, Font font)
        {
            control.Font = font;
            foreach (System.Windows.Forms.Control child in control.Controls)
                UpdateCtrlFont(child, font);
        }
    }
}
