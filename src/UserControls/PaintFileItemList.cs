/*
 * Builds one row of a file list that shows a file's type icon, its shortened name, size and time,
 * and four action icons that appear only while the row's checkbox is checked. LoadFileItemList
 * fills the row and stores its kind in Type_ID, which ptbDown_Click later reads to pick a download
 * path. The open, download and share clicks swap in a pressed icon and start timer1; the next tick
 * restores the normal icon and stops the timer. The open click also raises MyEvent with the full
 * name. Download kind 1 fetches a personal template from the cloud server, kinds 2 and 3 copy a
 * file kept under a per-user folder of the startup path, and any other kind shows a message
 * instead.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// Each instance is one list row, and LoadFileItemList can be called again to refill it.
    /// </summary>
    public class PaintFileItemList : UserControl
    {
        private Panel panel1;
        private Label lblSize;
        private Label lblName;
        private PictureBox ptbType;
        private CheckBox ckbPitch;
        private PictureBox ptbMore;
        private PictureBox ptbShare;
        private PictureBox ptbDown;
        private PictureBox ptbOpen;
        private Label lblTime;
        private Label lblNameAll;
        private Label lbl_url;
        private Timer timer1;
        private IContainer components = null;

        /// <summary>
        /// Handlers receive the full, untruncated name held by lblNameAll.
        /// </summary>
        public delegate void OpenDelegate(string message);

        /// <summary>
        /// Raised only by ptbOpen_Click, and skipped when nothing is subscribed.
        /// </summary>
        public event OpenDelegate MyEvent;

        /// <summary>
        /// Tells this row's timer1_Tick which icon to restore: 1 open, 2 download, 3 share.
        /// </summary>
        private int pressedButton { get; set; }

        /// <summary>
        /// The kind from this row's latest LoadFileItemList call. ptbDown_Click branches on it.
        /// </summary>
        private int Type_ID { get; set; }

        /// <summary>
        /// Setting this in code does not raise the checkbox's Click event, so the action icons are
        /// neither shown nor hidden by it.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return ckbPitch.Checked;
            }
            set
            {
                ckbPitch.Checked = value;
            }
        }

        public PaintFileItemList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kinds 1 and 4 keep templateId in panel1.Tag, and every other kind keeps fileNameAll
        /// there. If an icon file can't be loaded, the empty catch swallows the error and the texts
        /// are still filled, leaving the row with no type icon.
        /// </summary>
        public void LoadFileItemList(int type_ID, string fileName, string fileNameAll, string fileSize, string img_url, string fileTime = "", string templateId = "")

        {
            Type_ID = type_ID;
            // For kinds 2 and 3 the label stores img_url, but it stays hidden.
            lbl_url.Hide();
            try
            {
                switch (type_ID)
                {
                    case 1:
                        ptbType.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (18).png"));
                        panel1.Tag = templateId;
                        break;
                    case 2:
                        ptbType.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (8).png"));
                        panel1.Tag = fileNameAll;
                        lbl_url.Text = img_url;
                        break;
                    case 3:
                        ptbType.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (19).png"));
                        panel1.Tag = fileNameAll;
                        lbl_url.Text = img_url;
                        break;
                    case 4:
                        ptbType.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (18).png"));
                        panel1.Tag = templateId;
                        break;
                    default:
                        ptbType.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (30).png"));
                        panel1.Tag = fileNameAll;
                        break;
                }
            }
            catch { }
            // Names of more than 20 characters are cut: a 25-character name shows its first 20 plus
            // "...".
            if (fileName.Length <= 20) lblName.Text = fileName; else lblName.Text = fileName.Substring(0, 20) + "...";
            lblSize.Text = fileSize;
            lblTime.Text = fileTime;
            // Setting Checked in code does not run ckbPitch_Click, so the icons are hidden
            // explicitly below, and a refilled row starts out unselected.
            ckbPitch.Checked = false;

            lblNameAll.Text = fileNameAll;
            lblNameAll.Hide();
            ptbOpen.Hide();
            ptbDown.Hide();
            ptbShare.Hide();
            ptbMore.Hide();
        }

        /// <summary>
        /// Only the bottom edge has a width of 1, so each row draws just a light grey separator
        /// line under itself.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel1.ClientRectangle,
               Color.White, 0, ButtonBorderStyle.Solid,
               Color.White, 0, ButtonBorderStyle.Solid,
               Color.DimGray, 0, ButtonBorderStyle.Solid,
              Color.FromArgb(222, 222, 222), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// lblNameAll sits on lblName's spot at (110, 12), so leaving the full name brings the
        /// shortened one back.
        /// </summary>
        private void lblNameAll_MouseLeave(object sender, EventArgs e)
        {
            lblNameAll.Hide();
            lblName.Show();
        }

        /// <summary>
        /// Hovering over the shortened name shows the full name in its place.
        /// </summary>
        private void lblName_MouseHover(object sender, EventArgs e)
        {
            lblName.Hide();
            lblNameAll.Show();
        }

        /// <summary>
        /// The pressed icon stays for about one second, the timer's 1000 ms interval, before
        /// timer1_Tick restores it.
        /// </summary>
        private void ptbOpen_Click(object sender, EventArgs e)
        {
            pressedButton = 1;
            timer1.Start();
            ptbOpen.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (15).png"));

            if (MyEvent != null)
            {
                MyEvent(lblNameAll.Text);
            }
        }

        /// <summary>
        /// Runs after a user click has already toggled Checked, so the icons follow the new state.
        /// </summary>
        private void ckbPitch_Click(object sender, EventArgs e)
        {
            if (ckbPitch.Checked)
            {
                ptbOpen.Show();
                ptbDown.Show();
                ptbShare.Show();
                ptbMore.Show();
            }
            else
            {
                ptbOpen.Hide();
                ptbDown.Hide();
                ptbShare.Hide();
                ptbMore.Hide();
            }
        }

        private void ptbDown_Click(object sender, EventArgs e)
        {
            pressedButton = 2;
            timer1.Start();
            ptbDown.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (7).png"));
            // Kind 1 finds the template ID by matching the full name against ShareMemery.Files,
            // then loads the template from the server.
            if (Type_ID.Equals(1))
            {
                var resultID = ShareMemery.Files.Where(m => m.Name.Equals(lblNameAll.Text)).FirstOrDefault().ID;
                // A ResultCode of 0 marks success, and any other result, or a null one, ends the
                // branch silently.
                Result result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + $"/api/upload/GetPersonalTemplate?terminalType=3&templateId={resultID}"));
                if (result != null && result.ResultCode == 0)
                {
                    // ResultValue arrives as a generic object, so it is serialized back to JSON
                    // and then read as a PersonalTemplate.
                    var perTemplate = Newtonsoft.Json.JsonConvert.DeserializeObject<PersonalTemplate>(Newtonsoft.Json.JsonConvert.SerializeObject(result.ResultValue));
                    //保存
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.Description = MultiLanguage.GetContorlText("请选择文件路径");
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // A second copy goes to StartupPath\<Tel>\Template\, and the folder is
                        // created if it is missing.
                        string path = Application.StartupPath + "\\" + ShareMemery.Tel + "\\Template\\";
                        if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                        // GetFileName keeps only the last path segment. For example, the full name
                        // "Box" gives "Box.sef", which is written both to the chosen folder and to
                        // the local Template folder.
                        string templateFileName = Path.GetFileName($"{lblNameAll.Text}.sef");
                        path = path + templateFileName;
                        string savePath = Path.Combine(folderBrowserDialog.SelectedPath, templateFileName);
                        System.IO.File.WriteAllText(savePath, perTemplate.Content);
                        System.IO.File.WriteAllText(path, perTemplate.Content);
                        MessageBox.Show(MultiLanguage.GetContorlText("下载完成"));
                    }
                }
            }
            else if (Type_ID.Equals(2) || Type_ID.Equals(3))
            {
                // Kinds 2 and 3 read from the local per-user folder, so no server call is made.
                string path = "";
                //内置表格
                if (Type_ID.Equals(2))
                {
                    path = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles\\" + lblNameAll.Text;
                }
                //内置图片
                if (Type_ID.Equals(3))
                {
                    path = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\" + lblNameAll.Text;
                }
                //保存
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FileName = lblNameAll.Text;
                saveFileDialog.Filter = "(*.txt)|*.txt|(*.*)|*.*";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The third argument, true, overwrites an existing file at the chosen
                    // destination.
                    File.Copy(path, saveFileDialog.FileName, true);
                    MessageBox.Show(MultiLanguage.GetContorlText("下载完成"));
                }
                saveFileDialog.Dispose();
            }
            else
            {
                MessageBox.Show(MultiLanguage.GetContorlText("该文件暂不支持下载"));
            }
        }

        /// <summary>
        /// pressedButton says which icon to restore, and a value with no case changes no icon.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Every Start yields exactly one tick before the timer stops.
            switch (pressedButton)
            {
                case 1:
                    ptbOpen.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (14).png"));
                    break;
                case 2:
                    ptbDown.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (6).png"));
                    break;
                case 3:
                    ptbShare.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (26).png"));
                    break;
                case 4:
                    ptbMore.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (11).png"));
                    break;
            }

            timer1.Stop();
        }

        private void ptbShare_Click(object sender, EventArgs e)
        {
            // The timer ticks on the UI thread, so starting it before pressedButton is set still
            // lets the tick see the value 3.
            timer1.Start();
            pressedButton = 3;
            ptbShare.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (27).png"));
        }

        private void ptbMore_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components owns timer1, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 is created with components so that Dispose can release it. lblName and lblNameAll
        /// share one location so that the hover handlers can swap them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            lbl_url = new Label();
            lblNameAll = new Label();
            ptbMore = new PictureBox();
            ptbShare = new PictureBox();
            ptbDown = new PictureBox();
            ptbOpen = new PictureBox();
            lblTime = new Label();
            lblSize = new Label();
            lblName = new Label();
            ptbType = new PictureBox();
            ckbPitch = new CheckBox();
            timer1 = new Timer(components);
            panel1.SuspendLayout();
            ((ISupportInitialize)ptbMore).BeginInit();
            ((ISupportInitialize)ptbShare).BeginInit();
            ((ISupportInitialize)ptbDown).BeginInit();
            ((ISupportInitialize)ptbOpen).BeginInit();
            ((ISupportInitialize)ptbType).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lbl_url);
            panel1.Controls.Add(lblNameAll);
            panel1.Controls.Add(ptbMore);
            panel1.Controls.Add(ptbShare);
            panel1.Controls.Add(ptbDown);
            panel1.Controls.Add(ptbOpen);
            panel1.Controls.Add(lblTime);
            panel1.Controls.Add(lblSize);
            panel1.Controls.Add(lblName);
            panel1.Controls.Add(ptbType);
            panel1.Controls.Add(ckbPitch);
            panel1.Location = new Point(0, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(850, 40);
            panel1.TabIndex = 0;
            panel1.Paint += new PaintEventHandler(panel1_Paint);
            // 
            // lbl_url
            // 
            lbl_url.AutoSize = true;
            lbl_url.Location = new Point(449, 22);
            lbl_url.Name = "lbl_url";
            lbl_url.Size = new Size(0, 12);
            lbl_url.TabIndex = 10;
            // 
            // lblNameAll
            // 
            lblNameAll.AutoSize = true;
            lblNameAll.Location = new Point(110, 12);
            lblNameAll.Name = "lblNameAll";
            lblNameAll.Size = new Size(41, 12);
            lblNameAll.TabIndex = 9;
            lblNameAll.Text = "label1";
            lblNameAll.AccessibleName = "label1";
            lblNameAll.MouseLeave += new EventHandler(lblNameAll_MouseLeave);
            // 
            // ptbMore
            // 
            ptbMore.Image = Properties.Resources.硕方云1_accomplish__11_;
            ptbMore.Location = new Point(745, 8);
            ptbMore.Name = "ptbMore";
            ptbMore.Size = new Size(24, 24);
            ptbMore.TabIndex = 8;
            ptbMore.TabStop = false;
            ptbMore.Click += new EventHandler(ptbMore_Click);
            // 
            // ptbShare
            // 
            ptbShare.Image = Properties.Resources.硕方云1_accomplish__26_;
            ptbShare.Location = new Point(694, 8);
            ptbShare.Name = "ptbShare";
            ptbShare.Size = new Size(24, 24);
            ptbShare.TabIndex = 7;
            ptbShare.TabStop = false;
            ptbShare.Click += new EventHandler(ptbShare_Click);
            // 
            // ptbDown
            // 
            ptbDown.Image = Properties.Resources.硕方云1_accomplish__6_;
            ptbDown.Location = new Point(641, 8);
            ptbDown.Name = "ptbDown";
            ptbDown.Size = new Size(24, 24);
            ptbDown.TabIndex = 6;
            ptbDown.TabStop = false;
            ptbDown.Click += new EventHandler(ptbDown_Click);
            // 
            // ptbOpen
            // 
            ptbOpen.Image = Properties.Resources.硕方云1_accomplish__14_;
            ptbOpen.Location = new Point(590, 8);
            ptbOpen.Name = "ptbOpen";
            ptbOpen.Size = new Size(24, 24);
            ptbOpen.TabIndex = 5;
            ptbOpen.TabStop = false;
            ptbOpen.Click += new EventHandler(ptbOpen_Click);
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            lblTime.Location = new Point(340, 12);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(41, 12);
            lblTime.TabIndex = 4;
            lblTime.Text = "label3";
            lblTime.AccessibleName = "label3";
            // 
            // lblSize
            // 
            lblSize.AutoSize = true;
            lblSize.Location = new Point(263, 12);
            lblSize.Name = "lblSize";
            lblSize.Size = new Size(41, 12);
            lblSize.TabIndex = 3;
            lblSize.Text = "label2";
            lblSize.AccessibleName = "label2";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new Point(110, 12);
            lblName.Name = "lblName";
            lblName.Size = new Size(41, 12);
            lblName.TabIndex = 2;
            lblName.Text = "label1";
            lblName.AccessibleName = "label1";
            lblName.MouseHover += new EventHandler(lblName_MouseHover);
            // 
            // ptbType
            // 
            ptbType.Location = new Point(50, 3);
            ptbType.Name = "ptbType";
            ptbType.Size = new Size(32, 32);
            ptbType.TabIndex = 1;
            ptbType.TabStop = false;
            // 
            // ckbPitch
            // 
            ckbPitch.AutoSize = true;
            ckbPitch.Location = new Point(17, 10);
            ckbPitch.Name = "ckbPitch";
            ckbPitch.Size = new Size(15, 14);
            ckbPitch.TabIndex = 0;
            ckbPitch.UseVisualStyleBackColor = true;
            ckbPitch.Click += new EventHandler(ckbPitch_Click);
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // PaintFileItemList
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel1);
            Name = "PaintFileItemList";
            Size = new Size(853, 46);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)ptbMore).EndInit();
            ((ISupportInitialize)ptbShare).EndInit();
            ((ISupportInitialize)ptbDown).EndInit();
            ((ISupportInitialize)ptbOpen).EndInit();
            ((ISupportInitialize)ptbType).EndInit();
            ResumeLayout(false);
        }
    }
}
