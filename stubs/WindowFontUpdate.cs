// Stand-in for the maker's Nova.FontUpdate library. The launching program sends the font as a
// WM_COPYDATA message whose data is the font in the text form that FontConverter reads, for
// example "Arial, 12pt", as UTF-16.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Nova.FontUpdate
{
    public class UpdateFontEventArgs : EventArgs
    {
        public Font FontMsg { get; private set; }

        public UpdateFontEventArgs(Font fontMsg)
        {
            FontMsg = fontMsg;
        }
    }

    public class WindowFontUpdate
    {
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public event EventHandler<UpdateFontEventArgs> OnUpdateFontEvent;

        /// <summary>
        /// 接收字体消息，其余消息不做处理
        /// </summary>
        public void ReceiveFontMessage(Message msg)
        {
            if (msg.Msg != WM_COPYDATA)
                return;
            COPYDATASTRUCT data = (COPYDATASTRUCT)Marshal.PtrToStructure(msg.LParam, typeof(COPYDATASTRUCT));
            string fontText = Marshal.PtrToStringUni(data.lpData, data.cbData / 2);
            Font font = (Font)new FontConverter().ConvertFromInvariantString(fontText);
            if (OnUpdateFontEvent != null)
                OnUpdateFontEvent(this, new UpdateFontEventArgs(font));
        }
    }
}
