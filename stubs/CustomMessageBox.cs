// Stand-in for the maker's Nova.Windows.Forms library: a small modal message box in WindowFont,
// its button captions from the CustomMessageBox section of the current language file.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace Nova.Windows.Forms
{
    public enum MessageBoxIconType
    {
        Information,
        Warning
    }

    public class CustomMessageBox : Form
    {
        public static Font WindowFont { get; set; } = SystemFonts.MessageBoxFont;
        public static AutoScaleMode WindowAutoScaleMode { get; set; } = AutoScaleMode.Font;
        public static string LangFileName { get; set; }

        private CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            Hashtable langTable = null;
            if (File.Exists(LangFileName))
                MultiLanguageUtils.ReadLanguageResource(LangFileName, "CustomMessageBox", ref langTable);

            Text = caption;
            Font = WindowFont;
            AutoScaleMode = WindowAutoScaleMode;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            PictureBox picture = new PictureBox();
            picture.Image = (iconType == MessageBoxIconType.Information ? SystemIcons.Information : SystemIcons.Warning).ToBitmap();
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Location = new Point(12, 12);
            Label label = new Label();
            label.AutoSize = true;
            label.MaximumSize = new Size(400, 0);
            label.Location = new Point(56, 20);
            label.Text = text;
            Controls.Add(picture);
            Controls.Add(label);

            int width = Math.Max(label.Location.X + label.PreferredSize.Width, 200) + 12;
            int top = Math.Max(label.Location.Y + label.PreferredSize.Height, 44) + 16;
            int right = width;
            if (buttons == MessageBoxButtons.YesNo)
            {
                CancelButton = AddButton(GetText(langTable, "No"), DialogResult.No, ref right, top);
                AcceptButton = AddButton(GetText(langTable, "Yes"), DialogResult.Yes, ref right, top);
            }
            else
                AcceptButton = CancelButton = AddButton(GetText(langTable, "OK"), DialogResult.OK, ref right, top);
            ClientSize = new Size(width, top + 37);
        }

        private static string GetText(Hashtable langTable, string name)
        {
            if (langTable != null && langTable.Contains(name.ToLower()))
                return Convert.ToString(langTable[name.ToLower()]);
            return name;
        }

        private Button AddButton(string text, DialogResult result, ref int right, int top)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(80, 25);
            button.Location = new Point(right - 80, top);
            Controls.Add(button);
            right -= 88;
            return button;
        }

        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIconType iconType)
        {
            using (CustomMessageBox box = new CustomMessageBox(text, caption, buttons, iconType))
                return box.ShowDialog(owner);
        }

        public static DialogResult ShowTopMostCustomMessageBox(IWin32Window owner, string text)
        {
            using (CustomMessageBox box = new CustomMessageBox(text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning))
            {
                box.TopMost = true;
                return box.ShowDialog(owner);
            }
        }
    }
}
