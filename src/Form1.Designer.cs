namespace pdmCHS2PinYin
{
    partial class Form1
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
            this.btnRun = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFullCount = new System.Windows.Forms.TextBox();
            this.chkSplitor = new System.Windows.Forms.CheckBox();
            this.chkAutoFull = new System.Windows.Forms.CheckBox();
            this.btnMakeProperties = new System.Windows.Forms.Button();
            this.btnMakeTableConfig = new System.Windows.Forms.Button();
            this.btnIdentity = new System.Windows.Forms.Button();
            this.btnAddDate = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnMkUser = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chkBM = new System.Windows.Forms.CheckBox();
            this.txtTBNamePrefix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOutPath = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(12, 207);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(100, 23);
            this.btnRun.TabIndex = 0;
            this.btnRun.Text = "处理(字段拼音)";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(24, 13);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(418, 21);
            this.txtFilePath.TabIndex = 1;
            this.txtFilePath.Text = "D:\\Work\\solvemex\\mivilia_svn\\docs\\database\\观众数据库.pdm";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(448, 11);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(34, 23);
            this.btnOpenFile.TabIndex = 2;
            this.btnOpenFile.Text = "...";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "pdm 文件|*.pdm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "全拼的汉字数";
            // 
            // txtFullCount
            // 
            this.txtFullCount.Location = new System.Drawing.Point(108, 39);
            this.txtFullCount.Name = "txtFullCount";
            this.txtFullCount.Size = new System.Drawing.Size(100, 21);
            this.txtFullCount.TabIndex = 4;
            this.txtFullCount.Text = "3";
            // 
            // chkSplitor
            // 
            this.chkSplitor.AutoSize = true;
            this.chkSplitor.Location = new System.Drawing.Point(26, 69);
            this.chkSplitor.Name = "chkSplitor";
            this.chkSplitor.Size = new System.Drawing.Size(156, 16);
            this.chkSplitor.TabIndex = 5;
            this.chkSplitor.Text = "全拼与缩写之间的下划线";
            this.chkSplitor.UseVisualStyleBackColor = true;
            // 
            // chkAutoFull
            // 
            this.chkAutoFull.AutoSize = true;
            this.chkAutoFull.Checked = true;
            this.chkAutoFull.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoFull.Location = new System.Drawing.Point(26, 92);
            this.chkAutoFull.Name = "chkAutoFull";
            this.chkAutoFull.Size = new System.Drawing.Size(204, 16);
            this.chkAutoFull.TabIndex = 6;
            this.chkAutoFull.Text = "比全拼多一个汉字的自动全部全拼";
            this.chkAutoFull.UseVisualStyleBackColor = true;
            // 
            // btnMakeProperties
            // 
            this.btnMakeProperties.Location = new System.Drawing.Point(118, 207);
            this.btnMakeProperties.Name = "btnMakeProperties";
            this.btnMakeProperties.Size = new System.Drawing.Size(105, 23);
            this.btnMakeProperties.TabIndex = 7;
            this.btnMakeProperties.Text = "生成properties文件";
            this.btnMakeProperties.UseVisualStyleBackColor = true;
            this.btnMakeProperties.Click += new System.EventHandler(this.btnMakeProperties_Click);
            // 
            // btnMakeTableConfig
            // 
            this.btnMakeTableConfig.Location = new System.Drawing.Point(229, 207);
            this.btnMakeTableConfig.Name = "btnMakeTableConfig";
            this.btnMakeTableConfig.Size = new System.Drawing.Size(92, 23);
            this.btnMakeTableConfig.TabIndex = 8;
            this.btnMakeTableConfig.Text = "生成表Config";
            this.btnMakeTableConfig.UseVisualStyleBackColor = true;
            this.btnMakeTableConfig.Click += new System.EventHandler(this.btnMakeTableConfig_Click);
            // 
            // btnIdentity
            // 
            this.btnIdentity.Location = new System.Drawing.Point(327, 207);
            this.btnIdentity.Name = "btnIdentity";
            this.btnIdentity.Size = new System.Drawing.Size(75, 23);
            this.btnIdentity.TabIndex = 9;
            this.btnIdentity.Text = "设置自增";
            this.btnIdentity.UseVisualStyleBackColor = true;
            this.btnIdentity.Click += new System.EventHandler(this.btnIdentity_Click);
            // 
            // btnAddDate
            // 
            this.btnAddDate.Location = new System.Drawing.Point(416, 206);
            this.btnAddDate.Name = "btnAddDate";
            this.btnAddDate.Size = new System.Drawing.Size(75, 23);
            this.btnAddDate.TabIndex = 10;
            this.btnAddDate.Text = "添加日期字段";
            this.btnAddDate.UseVisualStyleBackColor = true;
            this.btnAddDate.Click += new System.EventHandler(this.btnAddDate_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(557, 205);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnMkUser
            // 
            this.btnMkUser.Location = new System.Drawing.Point(367, 150);
            this.btnMkUser.Name = "btnMkUser";
            this.btnMkUser.Size = new System.Drawing.Size(75, 23);
            this.btnMkUser.TabIndex = 12;
            this.btnMkUser.Text = "生成用户";
            this.btnMkUser.UseVisualStyleBackColor = true;
            this.btnMkUser.Click += new System.EventHandler(this.btnMkUser_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(533, 150);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 13;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chkBM
            // 
            this.chkBM.AutoSize = true;
            this.chkBM.Checked = true;
            this.chkBM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBM.Location = new System.Drawing.Point(26, 114);
            this.chkBM.Name = "chkBM";
            this.chkBM.Size = new System.Drawing.Size(108, 16);
            this.chkBM.TabIndex = 14;
            this.chkBM.Text = "处理表名的拼音";
            this.chkBM.UseVisualStyleBackColor = true;
            // 
            // txtTBNamePrefix
            // 
            this.txtTBNamePrefix.Location = new System.Drawing.Point(108, 136);
            this.txtTBNamePrefix.Name = "txtTBNamePrefix";
            this.txtTBNamePrefix.Size = new System.Drawing.Size(100, 21);
            this.txtTBNamePrefix.TabIndex = 16;
            this.txtTBNamePrefix.Text = "gz_";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "表名前缀";
            // 
            // txtOutPath
            // 
            this.txtOutPath.Location = new System.Drawing.Point(522, 13);
            this.txtOutPath.Name = "txtOutPath";
            this.txtOutPath.Size = new System.Drawing.Size(179, 21);
            this.txtOutPath.TabIndex = 17;
            this.txtOutPath.Text = "i:\\";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 262);
            this.Controls.Add(this.txtOutPath);
            this.Controls.Add(this.txtTBNamePrefix);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkBM);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnMkUser);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnAddDate);
            this.Controls.Add(this.btnIdentity);
            this.Controls.Add(this.btnMakeTableConfig);
            this.Controls.Add(this.btnMakeProperties);
            this.Controls.Add(this.chkAutoFull);
            this.Controls.Add(this.chkSplitor);
            this.Controls.Add(this.txtFullCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnRun);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFullCount;
        private System.Windows.Forms.CheckBox chkSplitor;
        private System.Windows.Forms.CheckBox chkAutoFull;
        private System.Windows.Forms.Button btnMakeProperties;
        private System.Windows.Forms.Button btnMakeTableConfig;
        private System.Windows.Forms.Button btnIdentity;
        private System.Windows.Forms.Button btnAddDate;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnMkUser;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkBM;
        private System.Windows.Forms.TextBox txtTBNamePrefix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOutPath;
    }
}
