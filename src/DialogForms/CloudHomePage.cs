/*
 * Hosts the cloud area as two borderless child forms stacked inside panelRight: a CloudHome page
 * and a CloudFile list, switched by toggling their Visible flags. The my-document picture and the
 * category buttons record a number in the shared ShareMemery state and bring the file list
 * forward. RefreshData runs a BackgroundWorker that downloads the user's images and spreadsheets
 * into folders under the startup path and fetches personal templates into ShareMemery. When the
 * worker finishes, it raises refreshUI so that subscribers can redraw from that shared state. The
 * Load handler must run before any public method that touches cloudFile or cloudHome, because both
 * are created there.
 */
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using LibCore = Vellevia.LibCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class CloudHomePage : Form
    {
        //登陆显示哪个页面，true显示个人中心，false显示云端文件
        bool DocIsSelected = true;

        /// <summary>
        /// Printer series passed in by the caller and handed on to both child forms when they are
        /// built.
        /// </summary>
        Vellevia.LibCore.Utils.PrinterSeries _currentPrinter;

        /// <summary>
        /// Embedded home page, visible while DocIsSelected is true.
        /// </summary>
        CloudHome cloudHome;

        CloudFile cloudFile;

        public CloudHomePage(Vellevia.LibCore.Utils.PrinterSeries currentPrinter)
        {
            this._currentPrinter = currentPrinter;
            InitializeComponent();
        }

        /// <summary>
        /// Builds both child forms as non-top-level controls inside panelRight, shows the home
        /// page, keeps the file list hidden, and hides the side menu and loading picture.
        /// </summary>
        private void CloudHomePage_Load(object sender, EventArgs e)
        {
            ptbMyDocument.SendToBack();
            // A Top-docked control that is sent to the back is laid out first, so it takes the top
            // edge before the other docked controls.
            ptbMyDocument.Dock = DockStyle.Top;
            panelLeftMenu.Visible = false;
            ptbLoging.Visible = false;

            cloudHome = new CloudHome(_currentPrinter);
            cloudHome.Owner = this;
            cloudHome.FormBorderStyle = FormBorderStyle.None;
            cloudHome.TopLevel = false;

            // Clears panelRight first so the two child forms are its only controls.
            panelRight.Controls.Clear();

            panelRight.Controls.Add(cloudHome);
            cloudHome.Show();

            cloudFile = new CloudFile(_currentPrinter);
            cloudFile.FormBorderStyle = FormBorderStyle.None;
            cloudFile.Owner = this;
            cloudFile.TopLevel = false;
            panelRight.Controls.Add(cloudFile);
            cloudFile.Hide();

            // Applies the current language texts once both child forms are in place.
            LibCore.MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out string languageModle);
        }

        /// <summary>
        /// Fills the whole painted surface with the form's back color.
        /// </summary>
        private void grbfile_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(this.BackColor);
        }

        /// <summary>
        /// Toggles between the two views: from home it opens the document list, otherwise it
        /// restores the picture and menu layout and shows the home page again.
        /// </summary>
        private void ptbMyDocument_Click(object sender, EventArgs e)
        {
            if (DocIsSelected)
            {
                ShareMemery.Number = 1;
                SetMyDocument();
                // Language texts are reapplied after the side menu is shown.
                LibCore.MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out string languageModle);

            }
            else
            {
                ptbMyDocument.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Resources", "硕方云phone (7).png"));
                panelLeftMenu.Visible = false;
                ptbMyDocument.SendToBack();
                ptbMyDocument.Dock = DockStyle.Top;
                DocIsSelected = true;

                cloudFile.Visible = false;
                cloudHome.Visible = true;
            }
        }

        /// <summary>
        /// Switches the layout to the file view: the side menu fills the area in front,
        /// DocIsSelected becomes false, and the list is loaded and shown.
        /// </summary>
        public void SetMyDocument()
        {
            ptbMyDocument.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Resources", "硕方云phone (6).png"));
            panelLeftMenu.BringToFront();
            panelLeftMenu.Dock = DockStyle.Fill;
            panelLeftMenu.Visible = true;
            DocIsSelected = false;
            CloudFileShow();
        }

        /// <summary>
        /// Asks cloudFile for its list with an empty argument, then swaps visibility so only the
        /// file list shows.
        /// </summary>
        public void CloudFileShow()
        {
            cloudFile.GetFileList("");
            cloudHome.Visible = false;
            cloudFile.Visible = true;
        }

        /// <summary>
        /// The four category buttons store 1 to 4 in ShareMemery.Number before they load the list.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            ShareMemery.Number = 1;
            CloudFileShow();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            ShareMemery.Number = 2;
            CloudFileShow();
        }

        private void btnPicture_Click(object sender, EventArgs e)
        {
            ShareMemery.Number = 3;
            CloudFileShow();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            ShareMemery.Number = 4;
            CloudFileShow();
        }

        private void ptbDoc_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void ptbDoc_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fetches the user's saved items for the current device type and splits them into
        /// templates and plain files. Both lists are reset first, so any failure, which is silently
        /// caught, leaves them empty rather than stale.
        /// </summary>
        public void GetModelFile()
        {
            try
            {
                ShareMemery.Templates = new List<PersonalTemplate>();
                ShareMemery.Files = new List<PersonalTemplate>();

                int deviceTypeId = -1;
                // The status text is only parsed when it is longer than four characters; the part
                // after the full-width colon is the type name. Without a colon, indexing [1]
                // throws, and the catch leaves both lists empty.
                if (MainForm.Instance.tsblblPrintName.Text.Length > 4)
                {
                    string typeName = MainForm.Instance.tsblblPrintName.Text.Split('：')[1];

                    // Matches by case-insensitive substring against enum names, taking the first
                    // in declaration order; for example "xs70" matches any member whose name
                    // contains XS70.
                    foreach (DeviceType deviceType in Enum.GetValues(typeof(DeviceType)))
                    {
                        if (deviceType.ToString().ToUpper().Contains(typeName.ToUpper()))
                        {
                            deviceTypeId = (int)deviceType;
                            break;
                        }
                    }
                }

                // If no name matched, the device type falls back to the main form's printer
                // series, and unknown series use 0.
                if (deviceTypeId == -1)
                {

                    switch (MainForm.Instance._currentPrinter)
                    {
                        case PrinterSeries.XS70:
                            deviceTypeId = (int)DeviceType.XS70;
                            break;
                        case PrinterSeries.MK20:
                            deviceTypeId = (int)DeviceType.MK20;
                            break;
                        case PrinterSeries.LS50:
                            deviceTypeId = (int)DeviceType.LS50;
                            break;
                        case PrinterSeries.ES70:
                            deviceTypeId = (int)DeviceType.ES70;
                            break;
                        case PrinterSeries.XS45:
                            deviceTypeId = (int)DeviceType.XS45;
                            break;
                        case PrinterSeries.XS71:
                            deviceTypeId = (int)DeviceType.XS71;
                            break;
                        default:
                            deviceTypeId = 0;
                            break;
                    }
                }
                // terminalType is fixed at 3 and className is sent empty.
                Result result = JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetPersonalTemplates?deviceType=" + deviceTypeId + "&terminalType=3&customerId=" + ShareMemery.ID + "&className="));
                if (result != null && result.ResultCode == 0)
                {
                    // ResultValue is untyped, so it is serialized back to JSON and read again as a
                    // typed list.
                    List<PersonalTemplate> personalTemplates = JsonConvert.DeserializeObject<List<PersonalTemplate>>(JsonConvert.SerializeObject(result.ResultValue));

                    if (personalTemplates != null)
                    {
                        // Every item lands in exactly one list, according to IsTemplate.
                        ShareMemery.Templates = personalTemplates.Where(g => g.IsTemplate).ToList();
                        ShareMemery.Files = personalTemplates.Where(g => !g.IsTemplate).ToList();
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Downloads every image URL the server lists for ShareMemery.Tel into a per-user
        /// ImagesFiles folder. Any error stops the remaining downloads but keeps the files already
        /// written.
        /// </summary>
        public void GetImagesFiles()
        {
            try
            {
                string ImagesPath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles";
                if (!System.IO.Directory.Exists(ImagesPath))
                {
                    System.IO.Directory.CreateDirectory(ImagesPath);
                }

                // Reset before the request, so a failed call leaves an empty list.
                ShareMemery.ImageUrls = new List<string>();

                Result r = JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetUserImage?tel=" + ShareMemery.Tel));
                if (r != null && r.ResultCode == 0)
                {
                    string urls = JsonConvert.SerializeObject(r.ResultValue);
                    List<string> rlist = JsonConvert.DeserializeObject<List<string>>(urls);
                    // If ResultValue is null the parsed list is null; it is still stored here, and
                    // the Count in the loop then throws into the catch.
                    ShareMemery.ImageUrls = rlist;
                    WebClient web = new WebClient();

                    for (int i = 0; i < rlist.Count; i++)
                    {
                        byte[] fileBytes = web.DownloadData(rlist[i]);
                        // The name is the text after the last slash; for example "a/b/pic.png"
                        // gives "pic.png".
                        string fileName = rlist[i].Substring(rlist[i].LastIndexOf('/') + 1);

                        string localPath = GetLocalFilePath(ImagesPath, fileName);
                        if (localPath == null)
                        {
                            continue;
                        }

                        // FileMode.Create overwrites an existing file with the same name.
                        System.IO.FileStream fs = new System.IO.FileStream(localPath, System.IO.FileMode.Create);
                        fs.Write(fileBytes, 0, fileBytes.Length);
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Mirrors GetImagesFiles for spreadsheets, saving them in a per-user ExcelFiles folder.
        /// </summary>
        public void GetExcelFiles()
        {
            try
            {
                string ExcelPath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles";
                if (!System.IO.Directory.Exists(ExcelPath))
                {
                    System.IO.Directory.CreateDirectory(ExcelPath);
                }

                ShareMemery.ExcelUrls = new List<string>();

                Result r = JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetCloudExcelUrls?tel=" + ShareMemery.Tel));

                // This check accepts any ResultCode except -1, while the image request accepts
                // only 0.
                if (r != null && r.ResultCode != -1)
                {
                    string urls = JsonConvert.SerializeObject(r.ResultValue);
                    List<string> rlist = JsonConvert.DeserializeObject<List<string>>(urls);
                    ShareMemery.ExcelUrls = rlist;

                    WebClient web = new WebClient();

                    for (int i = 0; i < rlist.Count; i++)
                    {
                        Uri addr = new Uri(rlist[i]);
                        byte[] fileBytes = web.DownloadData(addr);

                        string fileName = rlist[i].Substring(rlist[i].LastIndexOf('/') + 1);

                        string localPath = GetLocalFilePath(ExcelPath, fileName);
                        if (localPath == null)
                        {
                            continue;
                        }

                        System.IO.FileStream fs = new System.IO.FileStream(localPath, System.IO.FileMode.Create);
                        fs.Write(fileBytes, 0, fileBytes.Length);
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps only the final file-name part so downloads stay inside folder. It returns null for
        /// empty, "." or ".." names, which callers skip.
        /// </summary>
        private static string GetLocalFilePath(string folder, string fileName)
        {
            // For example, "x/../y.xls" becomes "y.xls".
            string name = System.IO.Path.GetFileName(fileName);
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
            {
                return null;
            }
            return folder + "\\" + name;
        }

        //显示登录加载界面，后台线程获取数据
        public void RefreshData()
        {
            if (!backgroundWorkergetdata.IsBusy)
            {
                backgroundWorkergetdata.RunWorkerAsync();
                ptbLoging.Visible = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread in a fixed order: images, spreadsheets, then templates. Each
        /// step catches its own errors, so a failure does not stop the next one.
        /// </summary>
        private void backgroundWorkergetdata_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GetImagesFiles();
            GetExcelFiles();
            GetModelFile();
        }

        /// <summary>
        /// Runs after the worker completes, hiding the loading picture and raising refreshUI. An
        /// exception from the handler, or from raising it with no subscriber, is swallowed.
        /// </summary>
        private void backgroundWorkergetdata_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                ptbLoging.Visible = false;
                refreshUI();

            }
            catch (Exception)
            {

            }

        }

        public delegate void RefreshUI();

        /// <summary>
        /// Raised after every completed refresh, once ShareMemery holds the new lists.
        /// </summary>
        public event RefreshUI refreshUI;
    }
}
