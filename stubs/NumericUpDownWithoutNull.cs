// Stand-in for the maker's Nova.Control library: a NumericUpDown that is never left empty.
using System;
using System.Windows.Forms;

namespace Nova.Control
{
    public class NumericUpDownWithoutNull : NumericUpDown
    {
        /// <summary>
        /// 文本被清空后，离开焦点时重新显示当前值
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (string.IsNullOrEmpty(Text))
                UpdateEditText();
        }
    }
}
