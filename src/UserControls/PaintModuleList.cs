/*
 * Shows one module card with a preview image, a type label, a shortened name, a specification
 * text, and a checkbox for selection. ModuleItemList fills the card and keeps fileID in
 * panel1.Tag. It also writes the kind to a static Type_ID that all cards share. Hovering over the
 * shortened name swaps in the full name, and leaving the full name swaps it back.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace VelnoTix.UserControls
{
    public class PaintModuleList : UserControl
    {
        private Panel panel1;
        private Label lbl_url;
        private Label lblSpec;
        private Label lblType;
        private PictureBox ptbImaginaryline;
        private Label lblFileName;
        private CheckBox cbkBox;
        private PictureBox ptbImage;
        private Label lblFileNameAll;
        private IContainer components = null;

        /// <summary>
        /// This property is static, so the last ModuleItemList call on any card sets the value seen
        /// by every card.
        /// </summary>
        public static int Type_ID { get; set; }
        public PaintModuleList()
        {
            InitializeComponent();
        }

        public bool IsChecked
        {
            get
            {
                return cbkBox.Checked;
            }
            set
            {
                cbkBox.Checked = value;
            }
        }

        private void cbkBox_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void cbkBox_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// For example, fileType "Casing" shows as "Casing:". An empty img_url falls back to a
        /// local placeholder image.
        /// </summary>
        public void ModuleItemList(int type_ID, string fileID, string fileName, string fileNameAll = "", string fileType = "", string img_url = "",string specification="")
        {
            Type_ID = type_ID;
            lbl_url.Hide();
            // A preview that can't be loaded, such as from an unreachable URL, is swallowed, and the
            // texts below are still filled.
            try
            {
                if (!string.IsNullOrWhiteSpace(img_url))
                {
                    // The download runs synchronously on the calling thread, and the image is
                    // stretched to fill ptbImage.
                    ptbImage.BackgroundImage = Image.FromStream(new MemoryStream(new WebClient().DownloadData(img_url)));
                }
                else
                {
                    ptbImage.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云-Casing.png"));
                }
            }
            catch { }
            lblType.Text = fileType + ":";
            // Names of more than six characters are cut: "ABCDEFGH" shows as "ABCDEF...".
            if (fileName.Length <= 6) lblFileName.Text = fileName; else lblFileName.Text = fileName.Substring(0, 6) + "...";
            // The Tag holds fileID.
            panel1.Tag = fileID;
            lblFileNameAll.Text = fileNameAll;
            lblSpec.Text = specification;
            lblFileNameAll.Hide();
        }

        /// <summary>
        /// lblFileNameAll sits at the same point (38, 93), so showing it covers the shortened name.
        /// </summary>
        private void lblFileName_MouseEnter(object sender, EventArgs e)
        {
            lblFileName.Hide();
            lblFileNameAll.Show();
        }

        private void lblFileName_MouseLeave(object sender, EventArgs e)
        {
            lblFileNameAll.Hide();
            lblFileName.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblFileName reacts only to MouseEnter and lblFileNameAll only to MouseLeave, which makes
        /// a single hover cycle.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            lbl_url = new Label();
            lblSpec = new Label();
            lblType = new Label();
            ptbImaginaryline = new PictureBox();
            lblFileName = new Label();
            cbkBox = new CheckBox();
            ptbImage = new PictureBox();
            lblFileNameAll = new Label();
            panel1.SuspendLayout();
            ((ISupportInitialize)ptbImaginaryline).BeginInit();
            ((ISupportInitialize)ptbImage).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lbl_url);
            panel1.Controls.Add(lblSpec);
            panel1.Controls.Add(lblType);
            panel1.Controls.Add(ptbImaginaryline);
            panel1.Controls.Add(lblFileName);
            panel1.Controls.Add(cbkBox);
            panel1.Controls.Add(ptbImage);
            panel1.Controls.Add(lblFileNameAll);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(240, 120);
            panel1.TabIndex = 0;
            // 
            // lbl_url
            // 
            lbl_url.AutoSize = true;
            lbl_url.Location = new Point(175, 0);
            lbl_url.Name = "lbl_url";
            lbl_url.Size = new Size(0, 12);
            lbl_url.TabIndex = 14;
            // 
            // lblSpec
            // 
            lblSpec.AutoSize = true;
            lblSpec.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblSpec.Location = new Point(183, 93);
            lblSpec.Name = "lblSpec";
            lblSpec.Size = new Size(25, 17);
            lblSpec.TabIndex = 13;
            lblSpec.Text = "4.0";
            lblSpec.AccessibleName = "4.0";
            // 
            // lblType
            // 
            lblType.AutoSize = true;
            lblType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblType.Location = new Point(147, 93);
            lblType.Name = "lblType";
            lblType.Size = new Size(44, 17);
            lblType.TabIndex = 12;
            lblType.Text = "套管：";
            lblType.AccessibleName = "套管：";
            // 
            // ptbImaginaryline
            // 
            ptbImaginaryline.Image = Properties.Resources.硕方云_line;
            ptbImaginaryline.Location = new Point(31, 77);
            ptbImaginaryline.Name = "ptbImaginaryline";
            ptbImaginaryline.Size = new Size(200, 10);
            ptbImaginaryline.TabIndex = 11;
            ptbImaginaryline.TabStop = false;
            // 
            // lblFileName
            // 
            lblFileName.AutoSize = true;
            lblFileName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFileName.Location = new Point(38, 93);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(55, 17);
            lblFileName.TabIndex = 10;
            lblFileName.Text = "SUP文件";
            lblFileName.AccessibleName = "SUP文件";
            lblFileName.MouseEnter += new EventHandler(lblFileName_MouseEnter);
            // 
            // cbkBox
            // 
            cbkBox.AutoSize = true;
            cbkBox.Location = new Point(10, 36);
            cbkBox.Name = "cbkBox";
            cbkBox.Size = new Size(15, 14);
            cbkBox.TabIndex = 9;
            cbkBox.UseVisualStyleBackColor = true;
            // 
            // ptbImage
            // 
            ptbImage.BackgroundImageLayout = ImageLayout.Stretch;
            ptbImage.Location = new Point(39, 17);
            ptbImage.Name = "ptbImage";
            ptbImage.Size = new Size(192, 52);
            ptbImage.TabIndex = 8;
            ptbImage.TabStop = false;
            // 
            // lblFileNameAll
            // 
            lblFileNameAll.AutoSize = true;
            lblFileNameAll.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFileNameAll.Location = new Point(38, 93);
            lblFileNameAll.Name = "lblFileNameAll";
            lblFileNameAll.Size = new Size(55, 17);
            lblFileNameAll.TabIndex = 15;
            lblFileNameAll.Text = "SUP文件";
            lblFileNameAll.AccessibleName = "SUP文件";
            lblFileNameAll.MouseLeave += new EventHandler(lblFileName_MouseLeave);
            // 
            // PaintModuleList
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(panel1);
            Name = "PaintModuleList";
            Size = new Size(240, 120);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)ptbImaginaryline).EndInit();
            ((ISupportInitialize)ptbImage).EndInit();
            ResumeLayout(false);
        }
    }
}
