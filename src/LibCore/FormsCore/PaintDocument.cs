// Stand-in for the label editor's document window: the canvas, drawing and printing behind it are
// not part of this program. It is an MDI child of MainForm that shows the project it was given.
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.FormsCore
{
    public class PaintDocument : Form
    {
        private Label lblProject;

        public ProjectVO ProjectVO { get; set; }

        public PaintDocument()
        {
            lblProject = new Label();
            lblProject.Name = "lblProject";
            lblProject.Dock = DockStyle.Fill;
            Controls.Add(lblProject);
            ClientSize = new Size(400, 300);
        }

        /// <summary>
        /// 显示工程的打印机系列
        /// </summary>
        public void InitProject()
        {
            lblProject.Text = MultiLanguage.GetContorlText("打印机系列：") + ProjectVO.PrinterSerie.PrinterSerie;
        }
    }

    /// <summary>
    /// 模板内容中的工程
    /// </summary>
    public class ProjectVO
    {
        public PrinterSerieVO PrinterSerie { get; set; }
    }

    public class PrinterSerieVO
    {
        public PrinterSeries PrinterSerie { get; set; }
    }
}
