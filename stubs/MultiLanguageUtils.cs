// Stand-in for the maker's Nova.Resource.Language library. A language file is a .resources file
// whose keys are "<section>.<name>": FormMain.btnConvert, FormMain.ProgCompleted,
// CustomMessageBox.Yes; a form's own caption is under its own name, FormMain.FormMain.
using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// 读取语言文件中一个节的键值对，键为小写的名称
        /// </summary>
        public static void ReadLanguageResource(string langFileName, string section, ref Hashtable langTable)
        {
            if (langTable == null)
                langTable = new Hashtable();
            string prefix = section + ".";
            using (ResourceReader reader = new ResourceReader(langFileName))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    string key = (string)entry.Key;
                    if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                        langTable[key.Substring(prefix.Length).ToLower()] = entry.Value;
                }
            }
        }

        /// <summary>
        /// 按语言文件更新窗体及其所有控件的文本
        /// </summary>
        public static void UpdateLanguage(string langFileName, Form form)
        {
            Hashtable langTable = null;
            ReadLanguageResource(langFileName, form.Name, ref langTable);
            UpdateControlText(form, langTable);
        }

        private static void UpdateControlText(System.Windows.Forms.Control control, Hashtable langTable)
        {
            if (langTable.Contains(control.Name.ToLower()))
                control.Text = Convert.ToString(langTable[control.Name.ToLower()]);
            foreach (System.Windows.Forms.Control child in control.Controls)
                UpdateControlText(child, langTable);
        }
    }
}
