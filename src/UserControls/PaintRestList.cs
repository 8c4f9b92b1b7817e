/*
 * One tile for an Excel file or a picture in block view: RestItemList fills its icon, a shortened
 * name and the full name, and IsChecked reads and sets its checkbox.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// 块状显示中 Excel 文件和图片的一块：类型图标、截短的名称和选择框；panel1.Tag 和隐藏的 lblFileNameAll 保存完整文件名
    /// </summary>
    public class PaintRestList : UserControl
    {
        private Panel panel1;
        private Label lbl_url;
        private PictureBox ptbImaginaryline;
        private Label lblFileName;
        private CheckBox cbkBox;
        private PictureBox ptbImage;
        private Label lblFileNameAll;

        public PaintRestList()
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

        /// <summary>
        /// 填充一块：type_ID 2 为 Excel，3 为图片
        /// </summary>
        public void RestItemList(int type_ID, string fileName, string fileNameAll, string img_url)
        {
            lbl_url.Hide();
            lbl_url.Text = img_url;
            // Any type other than 2 gets the picture icon; Image.FromFile throws if the file is
            // missing under Resources.
            ptbImage.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", type_ID == 2 ? "硕方云1-accomplish (8).png" : "硕方云1-accomplish (19).png"));
            // Longer names keep six UTF-16 characters plus an ellipsis, so a seven-character name
            // shows its first six followed by "...".
            if (fileName.Length <= 6) lblFileName.Text = fileName; else lblFileName.Text = fileName.Substring(0, 6) + "...";
            panel1.Tag = fileNameAll;
            lblFileNameAll.Text = fileNameAll;
            // Unchecked on every fill, so a reused tile never carries an earlier selection.
            cbkBox.Checked = false;
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            lbl_url = new Label();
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
            panel1.Controls.Add(ptbImaginaryline);
            panel1.Controls.Add(lblFileName);
            panel1.Controls.Add(cbkBox);
            panel1.Controls.Add(ptbImage);
            panel1.Controls.Add(lblFileNameAll);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(240, 120);
            // 
            // lbl_url
            // 
            lbl_url.AutoSize = true;
            lbl_url.Location = new Point(175, 0);
            lbl_url.Name = "lbl_url";
            // 
            // ptbImaginaryline
            // 
            ptbImaginaryline.Image = Properties.Resources.硕方云_line;
            ptbImaginaryline.Location = new Point(31, 77);
            ptbImaginaryline.Name = "ptbImaginaryline";
            ptbImaginaryline.Size = new Size(200, 10);
            // 
            // lblFileName
            // 
            lblFileName.AutoSize = true;
            lblFileName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFileName.Location = new Point(38, 93);
            lblFileName.Name = "lblFileName";
            // 
            // cbkBox
            // 
            cbkBox.AutoSize = true;
            cbkBox.Location = new Point(10, 36);
            cbkBox.Name = "cbkBox";
            cbkBox.Size = new Size(15, 14);
            // 
            // ptbImage
            // 
            ptbImage.Location = new Point(39, 17);
            ptbImage.Name = "ptbImage";
            ptbImage.Size = new Size(192, 52);
            ptbImage.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // lblFileNameAll
            // 
            lblFileNameAll.Name = "lblFileNameAll";
            lblFileNameAll.Visible = false;
            // 
            // PaintRestList
            // 
            BackColor = Color.White;
            Controls.Add(panel1);
            Name = "PaintRestList";
            Size = new Size(240, 120);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)ptbImaginaryline).EndInit();
            ((ISupportInitialize)ptbImage).EndInit();
            ResumeLayout(false);
        }
    }
}
