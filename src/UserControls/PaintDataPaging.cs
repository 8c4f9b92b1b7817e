/*
 * A pager: Pagination filters, sorts and slices a file list into one page and records the page
 * number and count, while the previous and next labels raise MyEvent with a neighbouring page
 * number for the owner to pass back to Pagination.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// 文件列表下方的分页：显示当前页和总页数，上一页、下一页通过 MyEvent 通知新的页码
    /// </summary>
    public class PaintDataPaging : UserControl
    {
        private Label lblPrev;
        private Label lblPage;
        private Label lblNext;

        public delegate void PageDelegate(int pageIndex, int pageSize);

        public event PageDelegate MyEvent;

        /// <summary>
        /// Moved only by Pagination; a click merely requests a page.
        /// </summary>
        private int pageIndex = 1;
        private int pageSize = 8;
        private int pageCount = 1;

        public PaintDataPaging()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取一页数据：名称包含搜索文字的文件，按时间排序（isDescSort 为 true 时最新的在前）
        /// </summary>
        public PageBox Pagination(List<FileMessage> list, string search, int pageIndex, int pageSize, bool isDescSort, bool isListMode)
        {
            // The match is ordinal and case-sensitive; a null FileName matches only an empty
            // search.
            IEnumerable<FileMessage> files = list.Where(f => string.IsNullOrEmpty(search) || (f.FileName != null && f.FileName.Contains(search)));
            files = isDescSort ? files.OrderByDescending(FileTime) : files.OrderBy(FileTime);
            List<FileMessage> found = files.ToList();
            this.pageSize = pageSize;
            // Ceiling division with at least one page: 10 items of 8 give (10+7)/8 = 2, no items
            // give 1. pageSize must be above zero.
            pageCount = Math.Max(1, (found.Count + pageSize - 1) / pageSize);
            // Clamps the request, so asking for page 5 of 2 returns page 2.
            this.pageIndex = Math.Max(1, Math.Min(pageIndex, pageCount));
            PageBox pageBox = new PageBox();
            pageBox.Data = found.Skip((this.pageIndex - 1) * pageSize).Take(pageSize).ToList();
            pageBox.PageLength = pageBox.Data.Count;
            lblPage.Text = this.pageIndex + " / " + pageCount;
            return pageBox;
        }

        private static DateTime FileTime(FileMessage file)
        {
            // A text that does not parse leaves DateTime.MinValue.
            DateTime.TryParse(file.FileTime, out DateTime time);
            return time;
        }

        private void lblPrev_Click(object sender, EventArgs e)
        {
            if (pageIndex > 1 && MyEvent != null)
            {
                MyEvent(pageIndex - 1, pageSize);
            }
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            if (pageIndex < pageCount && MyEvent != null)
            {
                MyEvent(pageIndex + 1, pageSize);
            }
        }

        /// <summary>
        /// The two link labels carry their Chinese text in AccessibleName so MultiLanguage can
        /// translate them; lblPage has none and keeps its numbers.
        /// </summary>
        private void InitializeComponent()
        {
            lblPrev = new Label();
            lblPage = new Label();
            lblNext = new Label();
            SuspendLayout();
            // 
            // lblPrev
            // 
            lblPrev.AutoSize = true;
            lblPrev.Cursor = Cursors.Hand;
            lblPrev.ForeColor = Color.FromArgb(84, 200, 251);
            lblPrev.Location = new Point(240, 10);
            lblPrev.Name = "lblPrev";
            lblPrev.Text = "上一页";
            lblPrev.AccessibleName = "上一页";
            lblPrev.Click += new EventHandler(lblPrev_Click);
            // 
            // lblPage
            // 
            lblPage.AutoSize = true;
            lblPage.Location = new Point(320, 10);
            lblPage.Name = "lblPage";
            lblPage.Text = "1 / 1";
            // 
            // lblNext
            // 
            lblNext.AutoSize = true;
            lblNext.Cursor = Cursors.Hand;
            lblNext.ForeColor = Color.FromArgb(84, 200, 251);
            lblNext.Location = new Point(380, 10);
            lblNext.Name = "lblNext";
            lblNext.Text = "下一页";
            lblNext.AccessibleName = "下一页";
            lblNext.Click += new EventHandler(lblNext_Click);
            // 
            // PaintDataPaging
            // 
            Controls.Add(lblPrev);
            Controls.Add(lblPage);
            Controls.Add(lblNext);
            Name = "PaintDataPaging";
            Size = new Size(669, 33);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
