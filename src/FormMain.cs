/*
 * Collects a source video, output width and height, codec, bitrate and save path, checks them, and
 * passes them to a MediaConvertor that performs the conversion. Once a conversion starts, the
 * inputs are locked until the convertor's over event or the cancel button unlocks them. Interface
 * text comes from a per-language .resources table loaded into _langTable, and GetLangInfoText
 * falls back to built-in Chinese defaults when a key is missing. The language is chosen in this
 * order: the startup argument, then the LangName app setting, then the language menu. Convertor
 * and font events are handled through helpers that check InvokeRequired and queue work with
 * BeginInvoke when called off the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Globalization;
using DevComponents.DotNetBar;
using Nova.Windows.Forms;
using Nova.FontUpdate;

namespace Nova.VideoSwitch
{
    public partial class FormMain : Office2007Form
    {
        #region 成员变量设置
        private readonly string HANDSHAKE_CODE = "VideoSwitch"; //握手安全码
        /// <summary>
        /// Splits the startup argument into language and handshake fields, e.g. "en#abc" gives "en"
        /// and "abc".
        /// </summary>
        private readonly char SEPERATE = '#';                   //分隔符
        /// <summary>
        /// Menu text used when no language file is found; ChangeLanguageMenuItemMark returns early
        /// for it, so nothing is written to config and no table is loaded.
        /// </summary>
        private readonly string DEFAULT_LANGUAGE = "内置中文(zh-CN)";      //默认内置语言
        /// <summary>
        /// Starts as zh-CN, can be replaced by the startup argument, and is replaced again in
        /// FormMain_Load when the config holds a non-empty LangName.
        /// </summary>
        private string _langName = "zh-CN";                     //启动的程序的语言
        private string _handShakeCode = "";                     //启动的安全码
        /// <summary>
        /// Keys are lower-cased; the table stays null until a language file is read, and while it
        /// is null every lookup returns its default text.
        /// </summary>
        private Hashtable _langTable = null;                    //语言键值表
        private object _objLock = new object();                 //进程状态锁
        private MediaConvertor _mediaConvertorMain;
        private WindowFontUpdate _fontUpdate;
        /// <summary>
        /// Both start at D:\ and are updated from each dialog the user confirms; the save directory
        /// also seeds the proposed output path in btn_selFile_Click.
        /// </summary>
        private string _recordOpenPosition = @"D:\";            //打开文件位置记录
        private string _recordSavePosition = @"D:\";            //保存文件位置记录
        /// <summary>
        /// Last non-empty bitrate the user selected, restored when the combo text is cleared; 8000
        /// matches item index 5, which FormMain_Load selects.
        /// </summary>
        private string cmbDefultValue = "8000";
        #endregion

        //设置默认构造函数是为了让窗体编辑器能够正常工作
        #region 构造实例
        public FormMain()
        {
            // Both constructors wire the convertor and font events the same way, before any
            // conversion can start.
            InitializeComponent();
            _mediaConvertorMain = new MediaConvertor();
            _fontUpdate = new WindowFontUpdate();
            _mediaConvertorMain.MediaConvertBeginEvent += _mediaConvertorMain_MediaConvertBeginEvent;
            _mediaConvertorMain.MediaConvertProcessEvent += _mediaConvertorMain_MediaConvertProcessEvent;
            _mediaConvertorMain.MediaConvertOverEvent += _mediaConvertorMain_MediaConvertOverEvent;

            //响应字体改变
            _fontUpdate.OnUpdateFontEvent += _fontUpdate_OnUpdateFontEvent;
        }

        public FormMain(string args)
        {
            InitializeComponent();
            _mediaConvertorMain = new MediaConvertor();
            _fontUpdate = new WindowFontUpdate();
            // A null args would throw here; with no separator the result has one field, so the
            // defaults below are kept.
            string[] param = args.Split(this.SEPERATE);                             //参数解析
            // Both fields are taken only together: "en#abc" sets the language to "en", but "en"
            // alone leaves zh-CN and an empty handshake code.
            if (param.Length >= 2)
            {
                this._langName = param[0];                                          //指定程序的语言
                this._handShakeCode = param[1];                                     //指定安全启动码
            }
            _mediaConvertorMain.MediaConvertBeginEvent += _mediaConvertorMain_MediaConvertBeginEvent;
            _mediaConvertorMain.MediaConvertProcessEvent += _mediaConvertorMain_MediaConvertProcessEvent;
            _mediaConvertorMain.MediaConvertOverEvent += _mediaConvertorMain_MediaConvertOverEvent;

            //响应字体改变
            _fontUpdate.OnUpdateFontEvent += _fontUpdate_OnUpdateFontEvent;
        }

        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            // Every window message is shown to the font updater before normal processing, so it
            // can raise OnUpdateFontEvent for font-change messages.
            _fontUpdate.ReceiveFontMessage(msg);
            base.WndProc(ref msg);
        }

        /// <summary>
        /// 字体改变的事件处理
        /// </summary>
        private void _fontUpdate_OnUpdateFontEvent(object sender, UpdateFontEventArgs e)
        {
            // The font is applied to later message boxes, to the caption and then to all controls,
            // in that order.
            CustomMessageBox.WindowFont = e.FontMsg;
            CustomMessageBox.WindowAutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CaptionFont = e.FontMsg;
            this.InvokeUpdateControlsFont(this, e.FontMsg);
        }

        #endregion

        #region 相关方法

        private delegate void ControlTextChangDele(System.Windows.Forms.Control control, string text);
        /// <summary>
        /// 修改控件文本
        /// </summary>
        private void ControlTextChang(System.Windows.Forms.Control control, string text)
        {
            control.Text = text;
        }

        private delegate void ShowPercentDel(int percent);
        /// <summary>
        /// 显示当前进度
        /// </summary>
        private void ShowPercent(int percent)
        {
            // ProgressBar.Value throws outside Minimum..Maximum; the designer leaves the defaults
            // of 0 to 100, so percent must stay in that range.
            progressBarConvertor.Value = percent;
            lbl_progressBar.Text = GetLangInfoText("ProgCompleted", "进度完成:") + percent + @"%";
        }

        /// <summary>
        /// 清除控件数据
        /// </summary>
        private void ClearControl()
        {
            lbl_progressBar.Text = @"";
            progressBarConvertor.Value = 0;
        }

        private delegate void ControlEnableDelegate(System.Windows.Forms.Control control, bool enable);
        /// <summary>
        /// On a worker thread the change is queued with BeginInvoke and the method returns without
        /// waiting; on the UI thread it is applied at once.
        /// </summary>
        private void InvokeControlEnable(System.Windows.Forms.Control control, bool enable)
        {
            if (InvokeRequired)
            {
                ControlEnableDelegate del = new ControlEnableDelegate(ControlEnable);
                BeginInvoke(del, new object[] { control, enable });
                return;
            }

            this.ControlEnable(control, enable);
        }

        /// <summary>
        /// 处理并设置指定控件是否可用
        /// </summary>
        /// <param name="control">要处理的控件</param>
        /// <param name="enable">状态：True ：激活 False:关闭</param>
        private void ControlEnable(System.Windows.Forms.Control control, bool enable)
        {
            control.Enabled = enable;
        }

        private delegate void ToolItemEnableDelegate(ToolStripItem toolItem, bool enable);
        /// <summary>
        /// ToolStripItem is not a Control, so menu items need their own delegate and marshalling
        /// helper.
        /// </summary>
        private void InvokeToolItemEnable(ToolStripItem toolItem, bool enable)
        {
            if (InvokeRequired)
            {
                ToolItemEnableDelegate del = new ToolItemEnableDelegate(ToolItemEnable);
                BeginInvoke(del, new object[] { toolItem, enable });
                return;
            }

            this.ToolItemEnable(toolItem, enable);
        }

        /// <summary>
        /// 处理并设置指定控件是否可用
        /// </summary>
        /// <param name="control">要处理的控件</param>
        /// <param name="enable">状态：True ：激活 False:关闭</param>
        private void ToolItemEnable(ToolStripItem control, bool enable)
        {
            control.Enabled = enable;
        }

        private delegate DialogResult ShowMessageBoxDelegate(string mesg, string caption, MessageBoxButtons mesButn, MessageBoxIcon mesIcon);
        /// <summary>
        /// 显示消息框
        /// </summary>
        private DialogResult ShowMessageBox(string mesg, string caption, MessageBoxButtons mesButn, MessageBoxIcon mesIcon)
        {
            // Only Asterisk maps to Information; because MessageBoxIcon.Information has the same
            // value as Asterisk, callers passing Information get it too, while Hand, Warning and
            // all others show the warning icon.
            MessageBoxIconType iconType = MessageBoxIconType.Warning;
            if (mesIcon == MessageBoxIcon.Asterisk)
                iconType = MessageBoxIconType.Information;

            return CustomMessageBox.ShowCustomMessageBox(this, mesg, caption, mesButn, iconType);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        private void InvokeShowMessageBox(string mesg, string caption, MessageBoxButtons mesButn, MessageBoxIcon mesIcon)
        {
            // The DialogResult is discarded on both paths, so this suits OK-only notices; code
            // that needs Yes/No calls ShowMessageBox directly on the UI thread.
            if (InvokeRequired)
            {
                ShowMessageBoxDelegate del = new ShowMessageBoxDelegate(ShowMessageBox);
                BeginInvoke(del, new object[] { mesg, caption, mesButn, mesIcon });
                return;
            }

            this.ShowMessageBox(mesg, caption, mesButn, mesIcon);
        }


        private delegate void UpdateControlFont(System.Windows.Forms.Control control, Font font);
        /// <summary>
        /// 修改字体
        /// </summary>
        /// <param name="control">当前窗口中的某个控件</param>
        /// <param name="font">更改的字体</param>
        private void InvokeUpdateControlsFont(System.Windows.Forms.Control control, Font font)
        {
            // The worker-thread path refonts the given control, but the UI-thread path always
            // refonts the whole form; the only caller passes the form, so the two paths agree.
            if (InvokeRequired)
            {
                UpdateControlFont del = new UpdateControlFont(Drawing.FontAdjuster.UpdateCtrlFont);
                BeginInvoke(del, new object[] { control, font });
                return;
            }

            Drawing.FontAdjuster.UpdateCtrlFont(this, font);
        }

        /// <summary>
        /// 更改控件语言
        /// </summary>
        private void UpdateLangInfoText()
        {
            // Only the form's direct children are checked, matched by their lower-cased Name.
            foreach (System.Windows.Forms.Control con in this.Controls)
                if (_langTable != null && _langTable.Contains(con.Name.ToLower()))
                    con.Text = Convert.ToString(_langTable[con.Name.ToLower()]);
        }

        /// <summary>
        /// 获得一个语言项目的内容
        /// </summary>
        /// <param name="infoName">语言资源中项目的键</param>
        /// <param name="defaultInfText">指定默认值</param>
        private string GetLangInfoText(string infoName, string defaultInfText)
        {
            // Keys are compared in lower case, e.g. "ProgCompleted" is looked up as
            // "progcompleted"; a null table or a missing key returns the default.
            if (_langTable != null && _langTable.Contains(infoName.ToLower()))
                return (string)_langTable[infoName.ToLower()];
            return defaultInfText;
        }

        /// <summary>
        /// 获得语言列表文件中的键值对
        /// </summary>
        /// <param name="langFileName">语言名称</param>
        private void GetLangContentHash(string langFileName)
        {
            // Clearing the table first means a missing file leaves every text on its default
            // instead of on the previous language.
            _langTable = null;

            // For "en" this gives StartupPath\Lang\VideoSwitch.en.resources; the message box gets
            // the path even when the file does not exist.
            string currentLangFile = Application.StartupPath + @"\Lang\VideoSwitch." + langFileName + ".resources";
            CustomMessageBox.LangFileName = currentLangFile;
            if (File.Exists(currentLangFile))
            {
                Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(currentLangFile, this);
                Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(currentLangFile, "FormMain", ref _langTable);
                UpdateLangInfoText();
            }
        }

        /// <summary>
        /// 判断该格式是否是视频格式
        /// </summary>
        /// <param name="format">指定后缀格式</param>
        /// <returns>true：视频格式 false:不是视频格式</returns>
        private bool IsVideoFormat(string format)
        {
            // The match is exact and case-sensitive against extensions that include the leading
            // dot, so ".AVI" and an empty extension both return false.
            string[] formatArr = { ".avi", ".wmv", ".mpg", ".asf", ".flv", ".rm", ".mov", ".mp4", ".wav" };
            bool contain = false;
            foreach (string str in formatArr)
            {
                if (str.Equals(format))
                {
                    contain = true;
                    break;
                }
            }
            return contain;
        }

        /// <summary>
        /// 字体更新
        /// </summary>
        /// <param name="lang">语言</param>
        private void UpdateFont(string lang)
        {
            // Only the exact name "en" gets Arial 8; every other name, including "en-US", gets 宋体
            // 9.
            if (lang.Equals("en"))
            {
                Font font = new Font("Arial", 8);
                Drawing.FontAdjuster.UpdateCtrlFont(this, font);
                Nova.Windows.Forms.CustomMessageBox.WindowFont = font;
            }
            else
            {
                Font font = new Font("宋体", 9);
                Drawing.FontAdjuster.UpdateCtrlFont(this, font);
                Nova.Windows.Forms.CustomMessageBox.WindowFont = font;
            }
        }

        /// <summary>
        /// 初始化语言菜单
        /// </summary>
        private void InitLanguageMenu(ToolStripMenuItem langMenu, string curLanguage)
        {
            ToolStripMenuItem curLangItem = null;
            bool hasSelectLangMenu = false;
            List<string> langNameList = new List<string>();

            try
            {
                string langPath = Application.StartupPath + @"\Lang\";
                // A missing Lang folder throws here; the catch shows the error and leaves the list
                // empty, so the built-in default entry is added below.
                string[] langFileEntries = System.IO.Directory.GetFileSystemEntries(langPath);
                foreach (string langFile in langFileEntries)
                {
                    if (Path.GetExtension(langFile) == ".resources" && Path.GetFileName(langFile).Contains("VideoSwitch"))
                    {
                        string filenameWithoutExt = Path.GetFileNameWithoutExtension(langFile);
                        // Keeps the text after the last dot, e.g. "VideoSwitch.zh-CN" becomes
                        // "zh-CN", which is then used as a culture name.
                        filenameWithoutExt = filenameWithoutExt.Remove(0, filenameWithoutExt.LastIndexOf('.') + 1);
                        // An unknown culture name throws and jumps to the catch, which ends the
                        // loop; later files are skipped, but items already added stay.
                        CultureInfo info = new CultureInfo(filenameWithoutExt);
                        string langText = info.NativeName + "(" + filenameWithoutExt + ")";

                        ToolStripMenuItem subLangMenu = new ToolStripMenuItem(langText);
                        subLangMenu.Click += ChangeLanguageMenuItemMark;
                        langMenu.DropDownItems.Add(subLangMenu);

                        //记录当前选择使用语言
                        if (filenameWithoutExt == curLanguage)
                        {
                            subLangMenu.Checked = true;
                            curLangItem = subLangMenu;
                            hasSelectLangMenu = true;
                        }

                        langNameList.Add(filenameWithoutExt);
                    }
                }
            }
            catch (Exception ex)
            {
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this, ex.Message);
            }

            // If the configured language has no file, the first menu entry is used; if no files
            // exist at all, the built-in default entry is added and used.
            if (!hasSelectLangMenu)
            {
                if (langNameList.Count > 0)
                    curLangItem = (ToolStripMenuItem)langMenu.DropDownItems[0];
                else
                {
                    curLangItem = new ToolStripMenuItem(DEFAULT_LANGUAGE);
                    curLangItem.CheckOnClick = false;
                    curLangItem.Click += ChangeLanguageMenuItemMark;
                    langMenu.DropDownItems.Add(curLangItem);
                }
            }

            // Applying the chosen entry here writes the config, sets the font and loads the table,
            // just as a user click does.
            ChangeLanguageMenuItemMark(curLangItem, new System.EventArgs());
        }

        /// <summary>
        /// 改变当前语言菜单的选择指示标志
        /// </summary>
        private void ChangeLanguageMenuItemMark(object sender, System.EventArgs e)
        {
            ToolStripMenuItem langMenuItem = sender as ToolStripMenuItem;
            if (langMenuItem != null)
            {
                // Every entry is unchecked first, so at most one entry ends up checked; for the
                // default entry none stays checked.
                foreach (ToolStripMenuItem item in this.toolStripMenuItem_Language.DropDownItems)
                    item.Checked = false;

                string curLangText = langMenuItem.Text;
                if (curLangText == DEFAULT_LANGUAGE)
                    return;

                // Takes the text between the last '(' and the last ')', e.g. "English(en)" gives
                // "en" after both removals.
                curLangText = curLangText.Remove(0, curLangText.LastIndexOf('(') + 1);
                curLangText = curLangText.Remove(curLangText.LastIndexOf(')'));
                // WriteConfigApp requires a LangName entry in appSettings, because the settings
                // indexer returns null for a missing key.
                WriteConfigApp("LangName", curLangText);               //写入程序的默认语言

                this.UpdateFont(curLangText);
                // The menu item is checked and the table is loaded only when the entry is a real
                // language.
                _langName = curLangText;
                langMenuItem.Checked = true;
                GetLangContentHash(_langName);
            }
        }

        /// <summary>
        /// 写入程序配置
        /// </summary>
        private void WriteConfigApp(string keyName, string value)
        {
            // Opens the exe's own config, changes the existing entry and saves it, so the choice
            // is read back on the next load.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[keyName].Value = value;
            config.Save();
        }

        /// <summary>
        /// 配置文件没有LangName节点
        /// </summary>
        private bool ExistsConfigAddNew()
        {
            // The config path is built from the startup folder and the app domain's friendly name.
            // LangName is added only when the whole file is absent, and true is returned only in
            // that case.
            string ExePath = Application.StartupPath + "\\" + AppDomain.CurrentDomain.FriendlyName + ".config";
            if (!File.Exists(ExePath))
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings.Add("LangName", "zh-CN");
                config.Save(ConfigurationSaveMode.Modified);
                return true;
            }
            return false;
        }

        #endregion

        #region 转码器相关事件
        /// <summary>
        /// 视频转换中事件
        /// </summary>
        void _mediaConvertorMain_MediaConvertProcessEvent(object sender, MediaConvertProcessEventArgs e)
        {
            // Progress can arrive off the UI thread, so the percent is queued to ShowPercent
            // rather than set directly.
            if (InvokeRequired)
            {
                ShowPercentDel del = new ShowPercentDel(ShowPercent);
                BeginInvoke(del, new object[] { e.Percent });
                return;
            }
            this.ShowPercent(e.Percent);
        }
        /// <summary>
        /// 视频转换完成事件
        /// </summary>
        void _mediaConvertorMain_MediaConvertOverEvent(object sender, MediaConvertOverEventArgs e)
        {
            // Result values other than these three show no message, but the controls are still
            // unlocked below.
            switch (e.Result)
            {
                case MediaConvertResultType.NoExist:
                    InvokeShowMessageBox(GetLangInfoText("VideoFileNoExist", "需要转换的视频文件不存在！"), GetLangInfoText("ShowError", "错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case MediaConvertResultType.ConvertFailed:
                    InvokeShowMessageBox(GetLangInfoText("VideoConvertFailed", "视频转换失败！"), GetLangInfoText("ShowError", "错误"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case MediaConvertResultType.ConvertOK:
                    InvokeShowMessageBox(GetLangInfoText("VideoConvertSuccess", "视频转换完成！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

            // Unlocks the same nine controls and the menu that buttonConvert_Click locks, and
            // disables cancel again.
            InvokeControlEnable(this.nmud_Width, true);
            InvokeControlEnable(this.nmud_Hight, true);
            InvokeControlEnable(this.cmd_formatMode, true);
            InvokeControlEnable(this.btn_saveFile, true);
            InvokeControlEnable(this.btn_selFile, true);
            InvokeControlEnable(this.btnConvert, true);
            InvokeControlEnable(this.btnCancel, false);
            InvokeControlEnable(this.tb_saveMediaPath, true);
            InvokeControlEnable(this.cmbVideobit, true);

            InvokeToolItemEnable(this.toolStripMenuItem_Language, true);
        }
        /// <summary>
        /// 开始转换事件
        /// </summary>
        void _mediaConvertorMain_MediaConvertBeginEvent(object sender, MediaConvertBeginEventArgs e)
        {
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 进行视频格式转换
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {

            // MenCoderPath is set only in FormMain_Load when Mencoder.exe exists, so without it no
            // conversion can start.
            if (string.IsNullOrEmpty(_mediaConvertorMain.MenCoderPath))
            {
                ShowMessageBox(GetLangInfoText("DecoderNoExist", "解码器不存在，请联系管理员！"), GetLangInfoText("ShowWarning", "警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrEmpty(tb_SelMediaPath.Text))
            {
                ShowMessageBox(GetLangInfoText("SelelctFileNull", "文件选择不能为空，请重新选择！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Width and height are later parsed from Text rather than Value, so an empty text has
            // to be rejected here.
            if (string.IsNullOrEmpty(this.nmud_Width.Text))
            {
                ShowMessageBox(GetLangInfoText("SetWidthNull", "宽度不能设置为空，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (string.IsNullOrEmpty(this.nmud_Hight.Text))
            {
                ShowMessageBox(GetLangInfoText("SetHeightNull", "高度不能设置为空，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (string.IsNullOrEmpty(this.cmbVideobit.Text))
            {
                ShowMessageBox(GetLangInfoText("VideobitNoNull", "视频码率不能设置为空，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // "8000" parses, while "8k" throws and is reported. The bitrate is assigned before
                // the remaining checks, so a later rejection still leaves the new value on the
                // convertor.
                _mediaConvertorMain.VideoBitrate = int.Parse(this.cmbVideobit.Text);
            }
            catch
            {
                ShowMessageBox(GetLangInfoText("VideobitIsNum", "视频码率必须为数字，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            if (string.IsNullOrEmpty(tb_saveMediaPath.Text))
            {
                ShowMessageBox(GetLangInfoText("SaveFilePathNull", "存储视频位置不能为空，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string FileExtName;
            try
            {
                // A path with invalid characters throws here and is reported as a missing path.
                // For example, "D:\out\a.avi" yields ".avi" and passes, while "a.mkv" is rejected.
                FileExtName = Path.GetExtension(tb_saveMediaPath.Text);
                if (IsVideoFormat(FileExtName))
                {
                    if (File.Exists(tb_saveMediaPath.Text))
                    {
                        // Overwriting is confirmed only for an existing file; choosing No aborts
                        // before anything is shown or started.
                        if (DialogResult.No == ShowMessageBox(GetLangInfoText("ExistsFile", "存储路径文件已存在，确定进行覆盖转换吗？"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                            return;
                    }
                }
                else
                {
                    ShowMessageBox(GetLangInfoText("VideoExtension", "后缀格式，不是有效的视频格式，请重新设置！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch
            {
                ShowMessageBox(GetLangInfoText("PathNull", "存储路径不存在，请重新选择！"), GetLangInfoText("ShowMessage", "消息"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // The progress display is reset and shown before the convertor starts, so the first
            // progress event updates a visible bar.
            lbl_progressBar.Visible = true;
            lbl_progressBar.Text = GetLangInfoText("ProgCompleted", "进度完成:") + "0%";
            progressBarConvertor.Value = 0;
            progressBarConvertor.Visible = true;

            Size videoScale = new Size();
            // No decimal places or thousands separator are set in the designer, so the text is a
            // plain integer such as "800".
            videoScale.Width = int.Parse(nmud_Width.Text);
            videoScale.Height = int.Parse(nmud_Hight.Text);

            _mediaConvertorMain.SelectFilePath = tb_SelMediaPath.Text;
            // Strips the dot, so ".avi" becomes "avi"; the extension is passed separately from the
            // path.
            _mediaConvertorMain.SaveFormat = FileExtName.Replace(".", "");
            // Drops the extension, e.g. "D:\out\clip.avi" becomes "D:\out\clip"; the format field
            // supplies the extension.
            string saveFile = Path.GetDirectoryName(tb_saveMediaPath.Text) + @"\" + Path.GetFileNameWithoutExtension(tb_saveMediaPath.Text);
            _mediaConvertorMain.SaveConvertPath = saveFile;
            _mediaConvertorMain.VideoScale = videoScale;
            // The list items are upper case, so "XVID" is passed as "xvid".
            _mediaConvertorMain.VideoCodec = cmd_formatMode.Text.ToLower();
            // All convertor properties are assigned above before the argument setup and the start
            // call, which run in this order.
            _mediaConvertorMain.SetMencoderCommandArg(null);
            _mediaConvertorMain.StartCurrentConvert();


            // The disabled convert button also marks a conversion as running, and btnCancel_Click
            // checks that.
            ControlEnable(this.nmud_Width, false);
            ControlEnable(this.nmud_Hight, false);
            ControlEnable(this.cmd_formatMode, false);
            ControlEnable(this.btn_saveFile, false);
            ControlEnable(this.btn_selFile, false);
            ControlEnable(this.btnConvert, false);
            ControlEnable(this.btnCancel, true);
            ControlEnable(this.tb_saveMediaPath, false);
            ControlEnable(this.cmbVideobit, false);
            ToolItemEnable(toolStripMenuItem_Language, false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Acts only while a conversion runs; it stops the convertor, unlocks the same controls
            // as the over event and hides the progress label.
            if (!btnConvert.Enabled)
            {
                _mediaConvertorMain.StopCurrentConvert();

                ControlEnable(this.nmud_Width, true);
                ControlEnable(this.nmud_Hight, true);
                ControlEnable(this.cmd_formatMode, true);
                ControlEnable(this.btn_saveFile, true);
                ControlEnable(this.btn_selFile, true);
                ControlEnable(this.btnConvert, true);
                ControlEnable(this.btnCancel, false);
                ControlEnable(this.tb_saveMediaPath, true);
                ControlEnable(this.cmbVideobit, true);
                ToolItemEnable(toolStripMenuItem_Language, true);

                lbl_progressBar.Visible = false;
                lbl_progressBar.Text = "0%";
                progressBarConvertor.Value = 0;

            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the convertor when the window closes.
            _mediaConvertorMain.Dispose();
        }


        private void btn_selFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog_Dir = new OpenFileDialog();
            openFileDialog_Dir.Multiselect = false;
            openFileDialog_Dir.InitialDirectory = _recordOpenPosition;
            // Two filter pairs joined by '|': the localized video list and an all-files entry.
            string description = GetLangInfoText("VideoFiles", "视频文件") + " |*.avi; *.wmv; *.rmvb; *.asf; *.asx; *.mpg; *.mpeg; *.mov; *.vob; *.vcd; *.dvd; *.ts; *.mp4; *.flv;";
            string all = GetLangInfoText("AllFiles", "所有文件") + " (*.*)|*.*";
            openFileDialog_Dir.Filter = description + "|" + all;
            openFileDialog_Dir.RestoreDirectory = true;
            if (openFileDialog_Dir.ShowDialog() == DialogResult.OK)
            {
                tb_SelMediaPath.Text = openFileDialog_Dir.FileName;
                _recordOpenPosition = Path.GetDirectoryName(openFileDialog_Dir.FileName);

                string fileName = Path.GetFileNameWithoutExtension(openFileDialog_Dir.FileName);
                // Proposes an output in the last save directory named source name + "_" + a
                // yyyyMMddHHmmss timestamp + ".avi". GetFullPath collapses the doubled separator
                // produced when the directory is D:\.
                string saveVideoText = Path.GetFullPath(_recordSavePosition + "\\" + fileName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".avi");
                tb_saveMediaPath.Text = saveVideoText;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Makes sure a config with LangName exists before reading it; a non-empty value
            // overrides any language given at startup.
            ExistsConfigAddNew();
            string curLanguage = ConfigurationManager.AppSettings["LangName"];
            if (!string.IsNullOrEmpty(curLanguage))
            {
                _langName = curLanguage;
            }
            // Building the menu already applies the selected language; the font and message-box
            // file are then set again from _langName.
            InitLanguageMenu(toolStripMenuItem_Language, _langName);

            this.UpdateFont(_langName);

            string currentLangFile = Application.StartupPath + @"\Lang\VideoSwitch." + _langName + ".resources";
            CustomMessageBox.LangFileName = currentLangFile;

            lbl_progressBar.Text = GetLangInfoText("ProgCompleted", "进度完成:") + "0%";
            cmd_formatMode.SelectedIndex = 0;
            // Index 5 is "8000"; this fires SelectedIndexChanged, which stores 8000 as the
            // fallback bitrate.
            cmbVideobit.SelectedIndex = 5;

            // The encoder is looked for only in the Mencoder folder under the startup path; if it
            // is absent, MenCoderPath stays unset.
            string mencoderPath = Application.StartupPath + @"\Mencoder\Mencoder.exe";
            if (File.Exists(mencoderPath))
            {
                _mediaConvertorMain.MenCoderPath = mencoderPath;
            }
        }

        private void btn_saveFile_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveVideoFileDialog = new SaveFileDialog();
            saveVideoFileDialog.InitialDirectory = _recordSavePosition;
            // Only .avi can be chosen here, although the path box accepts any extension that
            // IsVideoFormat allows.
            saveVideoFileDialog.Filter = "Video files (*.avi)|*.avi";

            if (saveVideoFileDialog.ShowDialog() == DialogResult.OK)
            {
                tb_saveMediaPath.Text = saveVideoFileDialog.FileName;
                _recordSavePosition = Path.GetDirectoryName(saveVideoFileDialog.FileName);
            }
        }

        private void cmbVideobit_TextUpdate(object sender, EventArgs e)
        {
            // Fires as the user types; clearing the box puts back the last selected bitrate, while
            // non-numeric text is left for buttonConvert_Click to reject.
            if (string.IsNullOrEmpty(cmbVideobit.Text))
            {
                cmbVideobit.Text = cmbDefultValue;
            }
        }

        private void cmbVideobit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records each non-empty selection so that cmbVideobit_TextUpdate can restore it.
            if (!string.IsNullOrEmpty(cmbVideobit.Text))
            {
                cmbDefultValue = cmbVideobit.Text;
            }
        }

        #endregion

    }
}
