namespace VelnoTix.DialogForms
{
    partial class CloudLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtTel = new Vellevia.Forms.WatermarkTextBox();
        private System.Windows.Forms.TextBox txtCode = new Vellevia.Forms.WatermarkTextBox();
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.lblTimerCnt = new System.Windows.Forms.Label();
            this.lblTimerContent = new System.Windows.Forms.Label();
            this.ptbCode = new System.Windows.Forms.PictureBox();
            this.ptbTel = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblGetMessageCode = new System.Windows.Forms.Label();
            this.picLogion = new System.Windows.Forms.PictureBox();
            this.txtExMessageCode = new Vellevia.Forms.WatermarkTextBox();
            this.txtExTel = new Vellevia.Forms.WatermarkTextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogion)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.lblTitle.Location = new System.Drawing.Point(381, 168);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(178, 41);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "硕方云服务";
            this.lblTitle.AccessibleName = "硕方云服务";
            // 
            // timerMessage
            // 
            this.timerMessage.Interval = 1000;
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // lblTimerCnt
            // 
            this.lblTimerCnt.AutoSize = true;
            this.lblTimerCnt.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimerCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTimerCnt.Location = new System.Drawing.Point(537, 314);
            this.lblTimerCnt.Name = "lblTimerCnt";
            this.lblTimerCnt.Size = new System.Drawing.Size(32, 24);
            this.lblTimerCnt.TabIndex = 13;
            this.lblTimerCnt.Text = "60";
            this.lblTimerCnt.AccessibleName = "60";
            // 
            // lblTimerContent
            // 
            this.lblTimerContent.AutoSize = true;
            this.lblTimerContent.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimerContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTimerContent.Location = new System.Drawing.Point(563, 314);
            this.lblTimerContent.Name = "lblTimerContent";
            this.lblTimerContent.Size = new System.Drawing.Size(90, 24);
            this.lblTimerContent.TabIndex = 14;
            this.lblTimerContent.Text = "s秒后重发";
            this.lblTimerContent.AccessibleName = "s秒后重发";
            // 
            // ptbCode
            // 
            this.ptbCode.Image = global::VelnoTix.Properties.Resources.硕方云phone__4_;
            this.ptbCode.Location = new System.Drawing.Point(285, 306);
            this.ptbCode.Name = "ptbCode";
            this.ptbCode.Size = new System.Drawing.Size(203, 47);
            this.ptbCode.TabIndex = 5;
            this.ptbCode.TabStop = false;
            // 
            // ptbTel
            // 
            this.ptbTel.Image = global::VelnoTix.Properties.Resources.硕方云phone__1_;
            this.ptbTel.Location = new System.Drawing.Point(285, 241);
            this.ptbTel.Name = "ptbTel";
            this.ptbTel.Size = new System.Drawing.Size(382, 45);
            this.ptbTel.TabIndex = 4;
            this.ptbTel.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::VelnoTix.Properties.Resources.硕方云_图标80x80logo;
            this.picLogo.Location = new System.Drawing.Point(427, 58);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(80, 80);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblGetMessageCode
            // 
            this.lblGetMessageCode.AutoSize = true;
            this.lblGetMessageCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblGetMessageCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(200)))), ((int)(((byte)(251)))));
            this.lblGetMessageCode.Location = new System.Drawing.Point(553, 314);
            this.lblGetMessageCode.Name = "lblGetMessageCode";
            this.lblGetMessageCode.Size = new System.Drawing.Size(82, 24);
            this.lblGetMessageCode.TabIndex = 16;
            this.lblGetMessageCode.Text = "获取验证";
            this.lblGetMessageCode.AccessibleName = "获取验证";
            this.lblGetMessageCode.Click += new System.EventHandler(this.lblGetMessageCode_Click);
            // 
            // picLogion
            // 
            this.picLogion.Image = global::VelnoTix.Properties.Resources.硕方云phone__3_;
            this.picLogion.Location = new System.Drawing.Point(285, 394);
            this.picLogion.Name = "picLogion";
            this.picLogion.Size = new System.Drawing.Size(382, 44);
            this.picLogion.TabIndex = 17;
            this.picLogion.TabStop = false;
            this.picLogion.Click += new System.EventHandler(this.picLogion_Click);
            // 
            // txtExMessageCode
            // 
            this.txtExMessageCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExMessageCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtExMessageCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtExMessageCode.Location = new System.Drawing.Point(331, 316);
            this.txtExMessageCode.Multiline = true;
            this.txtExMessageCode.Name = "txtExMessageCode";
            this.txtExMessageCode.PlaceHolderStr = "输入验证码";
            this.txtExMessageCode.Size = new System.Drawing.Size(150, 33);
            this.txtExMessageCode.TabIndex = 9;
            // 
            // txtExTel
            // 
            this.txtExTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExTel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtExTel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtExTel.Location = new System.Drawing.Point(328, 251);
            this.txtExTel.Multiline = true;
            this.txtExTel.Name = "txtExTel";
            this.txtExTel.PlaceHolderStr = "输入手机号";
            this.txtExTel.Size = new System.Drawing.Size(330, 33);
            this.txtExTel.TabIndex = 8;
            // 
            // CloudLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(977, 509);
            this.Controls.Add(this.picLogion);
            this.Controls.Add(this.lblGetMessageCode);
            this.Controls.Add(this.lblTimerContent);
            this.Controls.Add(this.lblTimerCnt);
            this.Controls.Add(this.txtExMessageCode);
            this.Controls.Add(this.txtExTel);
            this.Controls.Add(this.ptbCode);
            this.Controls.Add(this.ptbTel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picLogo);
            this.Name = "CloudLogin";
            this.Text = "CloudLogin";
            this.AccessibleName = "CloudLogin";
            this.Load += new System.EventHandler(this.CloudLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ptbCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox ptbTel;
        private System.Windows.Forms.PictureBox ptbCode;
        private Vellevia.Forms.WatermarkTextBox txtExTel;
        private Vellevia.Forms.WatermarkTextBox txtExMessageCode;
        private System.Windows.Forms.Timer timerMessage;
        private System.Windows.Forms.Label lblTimerCnt;
        private System.Windows.Forms.Label lblTimerContent;
        private System.Windows.Forms.Label lblGetMessageCode;
        private System.Windows.Forms.PictureBox picLogion;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
