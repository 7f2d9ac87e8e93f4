namespace Nova.VideoSwitch
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btn_selFile = new System.Windows.Forms.Button();
            this.tb_SelMediaPath = new System.Windows.Forms.TextBox();
            this.lbl_progressBar = new System.Windows.Forms.Label();
            this.progressBarConvertor = new System.Windows.Forms.ProgressBar();
            this.btnConvert = new System.Windows.Forms.Button();
            this.lblSetHeight = new System.Windows.Forms.Label();
            this.cmd_formatMode = new System.Windows.Forms.ComboBox();
            this.btn_saveFile = new System.Windows.Forms.Button();
            this.tb_saveMediaPath = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelctFile = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblSetWidth = new System.Windows.Forms.Label();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.lblVideobit = new System.Windows.Forms.Label();
            this.cmbVideobit = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.nmud_Width = new Nova.Control.NumericUpDownWithoutNull();
            this.nmud_Hight = new Nova.Control.NumericUpDownWithoutNull();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmud_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmud_Hight)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_selFile
            // 
            this.btn_selFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selFile.Location = new System.Drawing.Point(390, 46);
            this.btn_selFile.Name = "btn_selFile";
            this.btn_selFile.Size = new System.Drawing.Size(25, 24);
            this.btn_selFile.TabIndex = 2;
            this.btn_selFile.Text = "..";
            this.btn_selFile.UseVisualStyleBackColor = true;
            this.btn_selFile.Click += new System.EventHandler(this.btn_selFile_Click);
            // 
            // tb_SelMediaPath
            // 
            this.tb_SelMediaPath.Location = new System.Drawing.Point(116, 48);
            this.tb_SelMediaPath.Name = "tb_SelMediaPath";
            this.tb_SelMediaPath.ReadOnly = true;
            this.tb_SelMediaPath.Size = new System.Drawing.Size(277, 21);
            this.tb_SelMediaPath.TabIndex = 1;
            // 
            // lbl_progressBar
            // 
            this.lbl_progressBar.AutoSize = true;
            this.lbl_progressBar.Location = new System.Drawing.Point(276, 8);
            this.lbl_progressBar.Name = "lbl_progressBar";
            this.lbl_progressBar.Size = new System.Drawing.Size(71, 12);
            this.lbl_progressBar.TabIndex = 8;
            this.lbl_progressBar.Text = "进度完成:0%";
            this.lbl_progressBar.Visible = false;
            // 
            // progressBarConvertor
            // 
            this.progressBarConvertor.Location = new System.Drawing.Point(0, 2);
            this.progressBarConvertor.Name = "progressBarConvertor";
            this.progressBarConvertor.Size = new System.Drawing.Size(272, 23);
            this.progressBarConvertor.TabIndex = 7;
            this.progressBarConvertor.Visible = false;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(155, 200);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(76, 29);
            this.btnConvert.TabIndex = 9;
            this.btnConvert.Text = "转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // 
            // lblSetHeight
            // 
            this.lblSetHeight.AutoSize = true;
            this.lblSetHeight.Location = new System.Drawing.Point(207, 97);
            this.lblSetHeight.Name = "lblSetHeight";
            this.lblSetHeight.Size = new System.Drawing.Size(65, 12);
            this.lblSetHeight.TabIndex = 16;
            this.lblSetHeight.Text = "设置高度：";
            // 
            // cmd_formatMode
            // 
            this.cmd_formatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmd_formatMode.FormattingEnabled = true;
            this.cmd_formatMode.Items.AddRange(new object[] {
            "XVID",
            "MPEG4"});
            this.cmd_formatMode.Location = new System.Drawing.Point(116, 135);
            this.cmd_formatMode.Name = "cmd_formatMode";
            this.cmd_formatMode.Size = new System.Drawing.Size(78, 20);
            this.cmd_formatMode.TabIndex = 5;
            // 
            // btn_saveFile
            // 
            this.btn_saveFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_saveFile.Location = new System.Drawing.Point(390, 169);
            this.btn_saveFile.Name = "btn_saveFile";
            this.btn_saveFile.Size = new System.Drawing.Size(25, 24);
            this.btn_saveFile.TabIndex = 8;
            this.btn_saveFile.Text = "..";
            this.btn_saveFile.UseVisualStyleBackColor = true;
            this.btn_saveFile.Click += new System.EventHandler(this.btn_saveFile_Click);
            // 
            // tb_saveMediaPath
            // 
            this.tb_saveMediaPath.Location = new System.Drawing.Point(116, 171);
            this.tb_saveMediaPath.Name = "tb_saveMediaPath";
            this.tb_saveMediaPath.Size = new System.Drawing.Size(277, 21);
            this.tb_saveMediaPath.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.nmud_Hight);
            this.panel2.Controls.Add(this.nmud_Width);
            this.panel2.Controls.Add(this.lblSelctFile);
            this.panel2.Controls.Add(this.lblFormat);
            this.panel2.Controls.Add(this.lblSetWidth);
            this.panel2.Controls.Add(this.lblSavePath);
            this.panel2.Controls.Add(this.lblVideobit);
            this.panel2.Controls.Add(this.cmbVideobit);
            this.panel2.Controls.Add(this.btn_saveFile);
            this.panel2.Controls.Add(this.btn_selFile);
            this.panel2.Controls.Add(this.tb_SelMediaPath);
            this.panel2.Controls.Add(this.tb_saveMediaPath);
            this.panel2.Controls.Add(this.cmd_formatMode);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.lblSetHeight);
            this.panel2.Controls.Add(this.btnConvert);
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(428, 243);
            this.panel2.TabIndex = 32;
            // 
            // lblSelctFile
            // 
            this.lblSelctFile.AutoSize = true;
            this.lblSelctFile.Location = new System.Drawing.Point(3, 52);
            this.lblSelctFile.Name = "lblSelctFile";
            this.lblSelctFile.Size = new System.Drawing.Size(65, 12);
            this.lblSelctFile.TabIndex = 36;
            this.lblSelctFile.Text = "文件选择：";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(3, 139);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(65, 12);
            this.lblFormat.TabIndex = 34;
            this.lblFormat.Text = "转换格式：";
            // 
            // lblSetWidth
            // 
            this.lblSetWidth.AutoSize = true;
            this.lblSetWidth.Location = new System.Drawing.Point(3, 97);
            this.lblSetWidth.Name = "lblSetWidth";
            this.lblSetWidth.Size = new System.Drawing.Size(65, 12);
            this.lblSetWidth.TabIndex = 33;
            this.lblSetWidth.Text = "设置宽度：";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(3, 175);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(65, 12);
            this.lblSavePath.TabIndex = 35;
            this.lblSavePath.Text = "存储位置：";
            // 
            // lblVideobit
            // 
            this.lblVideobit.AutoSize = true;
            this.lblVideobit.Location = new System.Drawing.Point(207, 139);
            this.lblVideobit.Name = "lblVideobit";
            this.lblVideobit.Size = new System.Drawing.Size(65, 12);
            this.lblVideobit.TabIndex = 32;
            this.lblVideobit.Text = "视频码率：";
            // 
            // cmbVideobit
            // 
            this.cmbVideobit.FormattingEnabled = true;
            this.cmbVideobit.Items.AddRange(new object[] {
            "3000",
            "4000",
            "5000",
            "6000",
            "7000",
            "8000",
            "9000",
            "10000",
            "11000",
            "12000",
            "13000"});
            this.cmbVideobit.Location = new System.Drawing.Point(330, 135);
            this.cmbVideobit.Name = "cmbVideobit";
            this.cmbVideobit.Size = new System.Drawing.Size(78, 20);
            this.cmbVideobit.TabIndex = 6;
            this.cmbVideobit.SelectedIndexChanged += new System.EventHandler(this.cmbVideobit_SelectedIndexChanged);
            this.cmbVideobit.TextUpdate += new System.EventHandler(this.cmbVideobit_TextUpdate);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(237, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 29);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Language});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(428, 25);
            this.menuStrip1.TabIndex = 37;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem_Language
            // 
            this.toolStripMenuItem_Language.Name = "toolStripMenuItem_Language";
            this.toolStripMenuItem_Language.Size = new System.Drawing.Size(80, 21);
            this.toolStripMenuItem_Language.Text = "语言(Lang)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_progressBar);
            this.panel1.Controls.Add(this.progressBarConvertor);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 27);
            this.panel1.TabIndex = 33;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(428, 27);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // nmud_Width
            // 
            this.nmud_Width.Location = new System.Drawing.Point(116, 93);
            this.nmud_Width.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmud_Width.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nmud_Width.Name = "nmud_Width";
            this.nmud_Width.Size = new System.Drawing.Size(78, 21);
            this.nmud_Width.TabIndex = 3;
            this.nmud_Width.Value = new decimal(new int[] {
            800,
            0,
            0,
            0});
            // 
            // nmud_Hight
            // 
            this.nmud_Hight.Location = new System.Drawing.Point(330, 93);
            this.nmud_Hight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmud_Hight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nmud_Hight.Name = "nmud_Hight";
            this.nmud_Hight.Size = new System.Drawing.Size(78, 21);
            this.nmud_Hight.TabIndex = 4;
            this.nmud_Hight.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(428, 270);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频转换工具";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmud_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmud_Hight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_selFile;
        private System.Windows.Forms.TextBox tb_SelMediaPath;
        private System.Windows.Forms.Label lbl_progressBar;
        private System.Windows.Forms.ProgressBar progressBarConvertor;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label lblSetHeight;
        private System.Windows.Forms.ComboBox cmd_formatMode;
        private System.Windows.Forms.Button btn_saveFile;
        private System.Windows.Forms.TextBox tb_saveMediaPath;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label lblVideobit;
        private System.Windows.Forms.ComboBox cmbVideobit;
        private System.Windows.Forms.Label lblSelctFile;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblSetWidth;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Language;
        private Nova.Control.NumericUpDownWithoutNull nmud_Hight;
        private Nova.Control.NumericUpDownWithoutNull nmud_Width;

    }
}
