namespace VelnoTix.DialogForms
{
    partial class CloudHomePage
    {
        /// <summary>
        /// 设计器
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLeft = new System.Windows.Forms.Panel();
            this.grbfile = new System.Windows.Forms.GroupBox();
            this.ptbMyDocument = new System.Windows.Forms.PictureBox();
            this.panelLeftMenu = new System.Windows.Forms.Panel();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnPicture = new System.Windows.Forms.Button();
            this.btnFile = new System.Windows.Forms.Button();
            this.lbline = new System.Windows.Forms.Label();
            this.pictureHeadImage = new System.Windows.Forms.PictureBox();
            this.panelMax = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.backgroundWorkergetdata = new System.ComponentModel.BackgroundWorker();
            this.ptbLoging = new System.Windows.Forms.PictureBox();
            this.panelLeft.SuspendLayout();
            this.grbfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbMyDocument)).BeginInit();
            this.panelLeftMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeadImage)).BeginInit();
            this.panelMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.grbfile);
            this.panelLeft.Controls.Add(this.lbline);
            this.panelLeft.Controls.Add(this.pictureHeadImage);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(170, 548);
            this.panelLeft.TabIndex = 0;
            // 
            // grbfile
            // 
            this.grbfile.Controls.Add(this.ptbMyDocument);
            this.grbfile.Controls.Add(this.panelLeftMenu);
            this.grbfile.Location = new System.Drawing.Point(0, 160);
            this.grbfile.Name = "grbfile";
            this.grbfile.Size = new System.Drawing.Size(169, 300);
            this.grbfile.TabIndex = 1;
            this.grbfile.TabStop = false;
            this.grbfile.Paint += new System.Windows.Forms.PaintEventHandler(this.grbfile_Paint);
            // 
            // ptbMyDocument
            // 
            this.ptbMyDocument.Image = global::VelnoTix.Properties.Resources.硕方云phone__7_;
            this.ptbMyDocument.Location = new System.Drawing.Point(0, 9);
            this.ptbMyDocument.Name = "ptbMyDocument";
            this.ptbMyDocument.Size = new System.Drawing.Size(172, 62);
            this.ptbMyDocument.TabIndex = 12;
            this.ptbMyDocument.TabStop = false;
            this.ptbMyDocument.Click += new System.EventHandler(this.ptbMyDocument_Click);
            this.ptbMyDocument.MouseEnter += new System.EventHandler(this.ptbDoc_MouseEnter);
            this.ptbMyDocument.MouseLeave += new System.EventHandler(this.ptbDoc_MouseLeave);
            // 
            // panelLeftMenu
            // 
            this.panelLeftMenu.Controls.Add(this.btnTemplate);
            this.panelLeftMenu.Controls.Add(this.btnExcel);
            this.panelLeftMenu.Controls.Add(this.btnPicture);
            this.panelLeftMenu.Controls.Add(this.btnFile);
            this.panelLeftMenu.Location = new System.Drawing.Point(6, 74);
            this.panelLeftMenu.Name = "panelLeftMenu";
            this.panelLeftMenu.Size = new System.Drawing.Size(157, 157);
            this.panelLeftMenu.TabIndex = 8;
            // 
            // btnTemplate
            // 
            this.btnTemplate.FlatAppearance.BorderSize = 0;
            this.btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTemplate.Location = new System.Drawing.Point(0, 115);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(170, 41);
            this.btnTemplate.TabIndex = 3;
            this.btnTemplate.Text = "模板";
            this.btnTemplate.AccessibleName = "模板";
            this.btnTemplate.UseVisualStyleBackColor = false;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            this.btnTemplate.MouseEnter += new System.EventHandler(this.ptbDoc_MouseEnter);
            this.btnTemplate.MouseLeave += new System.EventHandler(this.ptbDoc_MouseLeave);
            // 
            // btnExcel
            // 
            this.btnExcel.FlatAppearance.BorderSize = 0;
            this.btnExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcel.Location = new System.Drawing.Point(0, 39);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(170, 40);
            this.btnExcel.TabIndex = 1;
            this.btnExcel.Text = "Excel";
            this.btnExcel.AccessibleName = "Excel";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnExcel.MouseEnter += new System.EventHandler(this.ptbDoc_MouseEnter);
            this.btnExcel.MouseLeave += new System.EventHandler(this.ptbDoc_MouseLeave);
            // 
            // btnPicture
            // 
            this.btnPicture.FlatAppearance.BorderSize = 0;
            this.btnPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPicture.Location = new System.Drawing.Point(0, 77);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new System.Drawing.Size(170, 40);
            this.btnPicture.TabIndex = 2;
            this.btnPicture.Text = "图片";
            this.btnPicture.AccessibleName = "图片";
            this.btnPicture.UseVisualStyleBackColor = false;
            this.btnPicture.Click += new System.EventHandler(this.btnPicture_Click);
            this.btnPicture.MouseEnter += new System.EventHandler(this.ptbDoc_MouseEnter);
            this.btnPicture.MouseLeave += new System.EventHandler(this.ptbDoc_MouseLeave);
            // 
            // btnFile
            // 
            this.btnFile.FlatAppearance.BorderSize = 0;
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.Font = new System.Drawing.Font("宋体", 9F);
            this.btnFile.ForeColor = System.Drawing.Color.Black;
            this.btnFile.Location = new System.Drawing.Point(0, 0);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(170, 40);
            this.btnFile.TabIndex = 0;
            this.btnFile.Text = "文件";
            this.btnFile.AccessibleName = "文件";
            this.btnFile.UseVisualStyleBackColor = false;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnFile.MouseEnter += new System.EventHandler(this.ptbDoc_MouseEnter);
            this.btnFile.MouseLeave += new System.EventHandler(this.ptbDoc_MouseLeave);
            // 
            // lbline
            // 
            this.lbline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.lbline.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbline.Location = new System.Drawing.Point(169, 0);
            this.lbline.Name = "lbline";
            this.lbline.Size = new System.Drawing.Size(2, 548);
            this.lbline.TabIndex = 31;
            this.lbline.Text = "label8";
            this.lbline.AccessibleName = "label8";
            // 
            // pictureHeadImage
            // 
            this.pictureHeadImage.Image = global::VelnoTix.Properties.Resources.icon_headportrait;
            this.pictureHeadImage.InitialImage = global::VelnoTix.Properties.Resources.icon_headportrait;
            this.pictureHeadImage.Location = new System.Drawing.Point(36, 42);
            this.pictureHeadImage.Name = "pictureHeadImage";
            this.pictureHeadImage.Size = new System.Drawing.Size(95, 85);
            this.pictureHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureHeadImage.TabIndex = 0;
            this.pictureHeadImage.TabStop = false;
            // 
            // panelMax
            // 
            this.panelMax.Controls.Add(this.panelRight);
            this.panelMax.Controls.Add(this.panelLeft);
            this.panelMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMax.Location = new System.Drawing.Point(0, 0);
            this.panelMax.Name = "panelMax";
            this.panelMax.Size = new System.Drawing.Size(977, 548);
            this.panelMax.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(170, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(807, 548);
            this.panelRight.TabIndex = 1;
            // 
            // backgroundWorkergetdata
            // 
            this.backgroundWorkergetdata.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkergetdata_DoWork);
            this.backgroundWorkergetdata.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkergetdata_RunWorkerCompleted);
            // 
            // ptbLoging
            // 
            this.ptbLoging.Image = global::VelnoTix.Properties.Resources.硕方云_loging;
            this.ptbLoging.Location = new System.Drawing.Point(451, 244);
            this.ptbLoging.Name = "ptbLoging";
            this.ptbLoging.Size = new System.Drawing.Size(75, 61);
            this.ptbLoging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbLoging.TabIndex = 62;
            this.ptbLoging.TabStop = false;
            // 
            // CloudHomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(977, 548);
            this.Controls.Add(this.ptbLoging);
            this.Controls.Add(this.panelMax);
            this.Name = "CloudHomePage";
            this.Text = "CloudHomePage";
            this.AccessibleName = "CloudHomePage";
            this.Load += new System.EventHandler(this.CloudHomePage_Load);
            this.panelLeft.ResumeLayout(false);
            this.grbfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbMyDocument)).EndInit();
            this.panelLeftMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeadImage)).EndInit();
            this.panelMax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.PictureBox pictureHeadImage;
        private System.Windows.Forms.Panel panelMax;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.GroupBox grbfile;
        private System.Windows.Forms.Panel panelLeftMenu;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnPicture;
        private System.Windows.Forms.Label lbline;
        private System.Windows.Forms.Button btnDocument;
        private System.Windows.Forms.PictureBox ptbMyDocument;
        private System.ComponentModel.BackgroundWorker backgroundWorkergetdata;
        private System.Windows.Forms.PictureBox ptbLoging;
    }
}
