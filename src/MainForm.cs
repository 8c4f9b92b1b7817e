/*
 * The main window: it loads the configured language, builds its menu and status bar, hosts label
 * documents as an MDI container and opens the cloud window from its menu. Instance points to the
 * last MainForm constructed, and _currentPrinter is handed to each new cloud login.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.FormsCore;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;

namespace VelnoTix
{
    /// <summary>
    /// 主窗体：标签文档的 MDI 容器，菜单打开云服务窗口
    /// </summary>
    public class MainForm : Form
    {
        public static MainForm Instance { get; private set; }

        /// <summary>
        /// 用户的语言，取自 App.config 的 Language
        /// </summary>
        public static string OldLanguage = ConfigurationManager.AppSettings["Language"];

        /// <summary>
        /// Holds the enum member with value 0 until something assigns it.
        /// </summary>
        public PrinterSeries _currentPrinter;

        public PaintDocument CurrentActivatedPaintDocument { get; set; }

        /// <summary>
        /// 已连接的打印机，格式为“打印机：型号”；未连接时为空
        /// </summary>
        public ToolStripStatusLabel tsblblPrintName;

        private MenuStrip menuStrip;
        private ToolStripMenuItem tsmiCloud;
        private StatusStrip statusStrip;

        public MainForm()
        {
            Instance = this;
            // Runs before any control is added, so it translates nothing on this form; it loads
            // the dictionary that the GetContorlText call below needs.
            MultiLanguage.LoadLeftAndRight(this, OldLanguage, out string languageModle);
            tsmiCloud = new ToolStripMenuItem(MultiLanguage.GetContorlText("云服务"), null, tsmiCloud_Click);
            tsmiCloud.Name = "tsmiCloud";
            menuStrip = new MenuStrip();
            menuStrip.Items.Add(tsmiCloud);
            tsblblPrintName = new ToolStripStatusLabel();
            statusStrip = new StatusStrip();
            statusStrip.Items.Add(tsblblPrintName);
            IsMdiContainer = true;
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            ClientSize = new Size(1000, 650);
            Text = "VelnoTix";
        }

        /// <summary>
        /// Returns a document that is neither parented nor shown; MdiParent and ProjectVO are left
        /// to the caller.
        /// </summary>
        public PaintDocument CreateNewDocument()
        {
            return new PaintDocument();
        }

        /// <summary>
        /// 打开云服务窗口，先显示登录
        /// </summary>
        private void tsmiCloud_Click(object sender, EventArgs e)
        {
            Form cloudForm = new Form();
            cloudForm.Text = MultiLanguage.GetContorlText("云服务");
            cloudForm.AutoSize = true;
            cloudForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Each click builds a new host and login, so several cloud windows can be open at
            // once.
            CloudLogin cloudLogin = new CloudLogin(_currentPrinter);
            cloudLogin.FormBorderStyle = FormBorderStyle.None;
            // A form has to stop being top-level before it can go into another control's Controls;
            // adding a top-level form throws.
            cloudLogin.TopLevel = false;
            cloudForm.Controls.Add(cloudLogin);
            // Translating after the login is added reaches its controls too, because the walk
            // follows child controls into the hosted form.
            MultiLanguage.LoadLeftAndRight(cloudForm, OldLanguage, out string languageModle);
            cloudLogin.Show();
            // Mono loads an owned form again when its owner lets it go after the window's handles
            // are gone, so the forms hosted at any depth let their owned forms go while the window still stands.
            cloudForm.FormClosed += (s, a) => { foreach (Form owned in Application.OpenForms.Cast<Form>().Where(f => f.Owner != null && cloudForm.Contains(f.Owner)).ToArray()) owned.Owner = null; };
            cloudForm.Show(this);
        }
    }
}
