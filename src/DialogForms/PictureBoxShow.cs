/*
 * A fixed-size form, centred on screen, whose only child is a panel docked to fill it, so whatever
 * is placed in panelPicture takes the whole client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 图片预览窗口，CloudFile.BrowsePictures 把图片放入 panelPicture
    /// </summary>
    public class PictureBoxShow : Form
    {
        private Panel panelPicture;

        public PictureBoxShow()
        {
            panelPicture = new Panel();
            panelPicture.Name = "panelPicture";
            panelPicture.Dock = DockStyle.Fill;
            Controls.Add(panelPicture);
            ClientSize = new Size(276, 256);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PictureBoxShow";
        }
    }
}
