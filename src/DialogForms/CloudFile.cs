/*
 * Shows one category of cloud entries as a paged list of rows or a grid of tiles, and lets the
 * user search, sort, select all, delete, download, upload and open them. The categories are cloud
 * file records (ShareMemery.Files), Excel files, images and templates (ShareMemery.Templates).
 * RefreshUI rebuilds FileList from ShareMemery, using in-memory records or the per-user folders
 * under the startup path. Pagition then asks the paging control for the current page and fills a
 * pool of reused row or tile controls. The paging control's DataPage callback and the owner's
 * refreshUI event both end in Pagition. Toolbar actions read the selection from panelFile, call
 * the server through WebApiUtils and ask the owner to RefreshData; uploads run on a
 * BackgroundWorker that reports back through the isSuccess field.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.FormsCore;
using Vellevia.LibCore.Utils;
using LibCore = Vellevia.LibCore;
using Vellevia.Forms;

using VelnoTix.Properties;
using VelnoTix.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// A dialog form that must have a CloudHomePage as Owner, because Load, delete and upload
    /// completion all cast Owner to that type and the cast throws for any other owner.
    /// </summary>
    public class CloudFile : Form
    {
        private LibCore.Utils.PrinterSeries currentPrinter;
        /// <summary>
        /// Stores the printer series given by the caller, then builds the designer controls, which
        /// every handler below relies on.
        /// </summary>
        public CloudFile(LibCore.Utils.PrinterSeries currentPrinter)
        {
            this.currentPrinter = currentPrinter;
            InitializeComponent();
        }
        /// <summary>
        /// 搜索
        /// </summary>
        string searchFileName { get; set; }

        /// <summary>
        /// 1-based page number handed to the paging control; GetFileList resets it to 1 whenever
        /// the list is reloaded from scratch.
        /// </summary>
        private int PageIndex = 1;
        /// <summary>
        /// Entries per page: 8 in list mode and 6 in block mode, matching the 8 pooled rows and 6
        /// pooled tiles. Pagition indexes the pool by position on the page, so the page size must
        /// not exceed the pool size.
        /// </summary>
        private int PageSize = 8;
        /// <summary>
        /// True shows newest first; the flag is passed to the paging control on every repaint.
        /// </summary>
        private bool IsDescSort = true;
        /// <summary>
        /// Chooses list rows (PaintFileItemList) or block tiles (PaintModuleList or PaintRestList);
        /// every handler that walks panelFile casts its children according to this flag.
        /// </summary>
        private bool IsListMode = true;
        /// <summary>
        /// 里面显示的默认是全选状态
        /// </summary>
        private bool isAllChecked = true;

        /// <summary>
        /// Cached entries for the current category. Paging and sorting repaint from this list
        /// without reloading, and RefreshUI clears and refills it in place.
        /// </summary>
        private List<FileMessage> FileList = new List<FileMessage>();
        /// <summary>
        /// Set only by RefreshUI from ShareMemery.Number; it selects the row click handler, the
        /// tile type, the delete endpoint and the download behaviour.
        /// </summary>
        private int OperationId;//1贴纸，2 excel，3Images，4模板
        /// <summary>
        /// Ticks left before the search icon switches back; timer1 ticks every 1000 ms, so the
        /// starting value 1 gives about one second.
        /// </summary>
        private int timer = 1;

        /// <summary>
        /// Runs when the form loads: hides the upload spinner, starts in list mode and subscribes
        /// RefreshUI to the owner's refreshUI event, so the owner can push reloads into this form.
        /// </summary>
        private void CloudFile_Load(object sender, EventArgs e)
        {
            ptbLoging.Hide();
            IsListMode = true;
            ((CloudHomePage)Owner).refreshUI += RefreshUI;
        }
        /// <summary>
        /// Starts a fresh view. It stores the search term and removes every control from panelFile,
        /// so pooled rows and tiles get a null Parent and are re-added on demand. It then returns
        /// to page 1 and reloads. The layout toggle calls it with the default empty term.
        /// </summary>
        public void GetFileList(string filename = "")
        {
            searchFileName = filename;
            this.panelFile.Controls.Clear();//刚进来的时候和切换的时候清空下
            PageIndex = 1;
            //分页
            RefreshUI();
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="pageindex"></param>
        /// <param name="pagesize"></param>
        public void DataPage(int pageindex, int pagesize)
        {
            // Callback from the paging control when the user changes page or page size; it stores
            // both and repaints from the cached FileList, so no files are reloaded.
            PageIndex = pageindex;
            PageSize = pagesize;
            Pagition(searchFileName, FileList);
        }
        /// <summary>
        /// Paints one page. The paging control returns a PageBox whose Data holds the entries for
        /// PageIndex and whose PageLength is their count; that many pooled controls are filled and
        /// shown and the rest stay hidden. Any exception inside is swallowed and the method simply
        /// returns, leaving whatever was already painted.
        /// </summary>
        private void Pagition(string search, List<FileMessage> fileList)
        {
            try
            {
                // Removing before adding keeps exactly one DataPage subscription however often the
                // page is painted; otherwise every repaint would add another and a single page
                // change would repaint several times.
                paintDataPaging1.MyEvent -= DataPage;
                paintDataPaging1.MyEvent += DataPage;
                PageBox pageBox = paintDataPaging1.Pagination(fileList, search, PageIndex, PageSize, IsDescSort, IsListMode);

                int height = 0;
                if (fileList != null){
                if (IsListMode){
                // The 8 list rows are created once and reused for every page. height is
                // pre-incremented, so the rows sit at y = 0, 40, 80 and on up to 280, each 40
                // pixels below the last.
                if (paintFileItemLists == null)
                {
                    paintFileItemLists = new List<PaintFileItemList>();
                    for (int i = 0; i < 8; i++)
                    {
                        PaintFileItemList itemList = new PaintFileItemList();
                        if (i.Equals(0))
                        {
                            itemList.Location = new Point(6, 0);
                        }
                        else
                        {
                            itemList.Location = new Point(6, height += 40);
                        }
                        paintFileItemLists.Add(itemList);
                    }
                }

                // Every row starts hidden and loses both possible click handlers, so a row never
                // keeps an opener from another category or an earlier page. Rows detached by
                // clearing panelFile are re-added here because their Parent is null.
                for (int i = 0; i < paintFileItemLists.Count; i++)
                {
                    paintFileItemLists[i].Visible = false;
                    paintFileItemLists[i].MyEvent -= LoadTeamplate;
                    paintFileItemLists[i].MyEvent -= BrowsePictures;
                    if (paintFileItemLists[i].Parent == null)
                    {
                        this.panelFile.Controls.Add(paintFileItemLists[i]);
                    }
                }

                switch (OperationId)
                {
                    // Cloud files and templates: clicking a row opens it through LoadTeamplate,
                    // and every entry up to PageLength is loaded, including any with an empty
                    // name.
                    case 1:
                    case 4:
                        for (int i = 0; i < pageBox.PageLength; i++)
                        {
                            paintFileItemLists[i].MyEvent += LoadTeamplate;
                            paintFileItemLists[i].LoadFileItemList(OperationId, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll, pageBox.Data[i].FileSize, pageBox.Data[i].FileUrl, pageBox.Data[i].FileTime, pageBox.Data[i].FileModuleID);
                            paintFileItemLists[i].Visible = true;
                        }
                        break;
                    // Images: clicking a row shows a preview through BrowsePictures; an entry with
                    // an empty FileName leaves its row hidden.
                    case 3:
                        for (int i = 0; i < pageBox.PageLength; i++)
                        {
                            if (!string.IsNullOrEmpty(pageBox.Data[i].FileName))
                            {
                                paintFileItemLists[i].MyEvent += BrowsePictures;
                                paintFileItemLists[i].LoadFileItemList(OperationId, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll, pageBox.Data[i].FileSize, pageBox.Data[i].FileUrl, pageBox.Data[i].FileTime, pageBox.Data[i].FileModuleID);
                                paintFileItemLists[i].Visible = true;
                            }
                        }
                        break;
                    // Excel files and any other category: rows get no click handler and an empty
                    // module ID.
                    default:
                        for (int i = 0; i < pageBox.PageLength; i++)
                        {
                            if (!string.IsNullOrEmpty(pageBox.Data[i].FileName))
                            {
                                paintFileItemLists[i].LoadFileItemList(OperationId, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll, pageBox.Data[i].FileSize, pageBox.Data[i].FileUrl, pageBox.Data[i].FileTime, "");
                                paintFileItemLists[i].Visible = true;
                            }
                        }
                        break;
                }
              }
              else
              {
                    //开始显示模块化
                    height = 40;
                    // Block mode. everyWidth is the running x offset within a row of tiles, and
                    // height is the starting y for the rest tiles' second row; both are passed by
                    // reference into the create methods, which advance them.
                    int everyWidth = 35;
                switch (OperationId)
                {
                    // Cloud files use module tiles, which also show type, thumbnail and
                    // specification. The pool is built on first use and hidden before this page's
                    // tiles are filled, and an entry with an empty name leaves its tile hidden.
                    case 1:
                        if (paintModuleLists == null)
                        {
                            paintModuleLists = CreateModuleList(ref everyWidth);
                        }
                        PaintModuleListsControl();
                        for (int i = 0; i < pageBox.Data.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(pageBox.Data[i].FileName))
                            {
                                paintModuleLists[i].ModuleItemList(OperationId, pageBox.Data[i].FileModuleID, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll,
                                                                        pageBox.Data[i].FileType, pageBox.Data[i].ThumbnailUrl, pageBox.Data[i].FileSpecification);
                                paintModuleLists[i].Visible = true;
                                if (paintModuleLists[i].Parent == null)
                                {
                                    this.panelFile.Controls.Add(paintModuleLists[i]);
                                }
                            }
                        }
                        break;
                    // Same as case 1 for templates; the two cases differ only in the OperationId
                    // passed to each tile.
                    case 4:
                        if (paintModuleLists == null)
                        {
                            paintModuleLists = CreateModuleList(ref everyWidth);
                        }
                        PaintModuleListsControl();
                        for (int i = 0; i < pageBox.Data.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(pageBox.Data[i].FileName))
                            {
                                paintModuleLists[i].ModuleItemList(OperationId, pageBox.Data[i].FileModuleID, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll,
                                                                        pageBox.Data[i].FileType, pageBox.Data[i].ThumbnailUrl, pageBox.Data[i].FileSpecification);
                                paintModuleLists[i].Visible = true;
                                if (paintModuleLists[i].Parent == null)
                                {
                                    this.panelFile.Controls.Add(paintModuleLists[i]);
                                }
                            }
                        }
                        break;
                    // Excel files, images and any other category use rest tiles that carry only
                    // name, full name and URL. Unlike module tiles, every entry on the page is
                    // shown, even one with an empty name.
                    default:
                        if (paintRestLists == null)
                        {
                            paintRestLists = CreateRestList(ref height, ref everyWidth);
                        }

                        for (int i = 0; i < paintRestLists.Count; i++)
                        {
                            paintRestLists[i].Visible = false;
                            if (paintRestLists[i].Parent == null)
                            {
                                this.panelFile.Controls.Add(paintRestLists[i]);
                            }
                        }
                        for (int i = 0; i < pageBox.Data.Count; i++)
                        {
                            paintRestLists[i].RestItemList(OperationId, pageBox.Data[i].FileName, pageBox.Data[i].FileNameAll, pageBox.Data[i].FileUrl);
                            paintRestLists[i].Visible = true;
                            if (paintRestLists[i].Parent == null)
                            {
                                this.panelFile.Controls.Add(paintRestLists[i]);
                            }
                        }
                        break;
                }
              }
            }
            }
            catch
            {
                return;
            }
        }

       
       
        /// <summary>
        /// Control pools, null until first needed and then kept for the life of the form; clearing
        /// panelFile only detaches their controls and never discards them.
        /// </summary>
        private List<PaintRestList> paintRestLists = null;
        private List<PaintFileItemList> paintFileItemLists = null;
        private List<PaintModuleList> paintModuleLists = null;

        /// <summary>
        /// 清空画图模块
        /// </summary>
        private void PaintModuleListsControl()
        {
            // Hides every module tile and reattaches any that clearing panelFile detached;
            // paintModuleLists must already be built, which Pagition ensures before calling.
            for (int i = 0; i < paintModuleLists.Count; i++)
            {
                paintModuleLists[i].Visible = false;
                if (paintModuleLists[i].Parent == null)
                {
                    this.panelFile.Controls.Add(paintModuleLists[i]);
                }
            }
        }

        /// <summary>
        /// 显示模板界面
        /// </summary>
        /// <param name="height"></param>
        /// <param name="everyWidth"></param>
        /// <returns></returns>
        private List<PaintRestList> CreateRestList(ref int height, ref int everyWidth)
        {
            // Builds the 6 rest tiles as two rows of three. With everyWidth 35, height 40 and
            // tiles W wide and H high, tile 0 sits at (14, 0) and tiles 1 and 2 at x = 35+W and
            // 35+2W. Tile 3 resets the offset and sits at (14, 40+H), with tiles 4 and 5 beside
            // it. The method also assigns the field directly and advances the caller's height.
            paintRestLists = new List<PaintRestList>();
            for (int i = 0; i < 6; i++)
            {
                PaintRestList itemModuleList = new PaintRestList();
                if (i.Equals(0))
                {
                    itemModuleList.Location = new Point(14, 0);
                }
                if (i.Equals(1) || i.Equals(2))
                {
                    // The assignment inside Point both advances the offset and uses it, so for
                    // tiles 240 wide tile 1 lands at x = 275 and tile 2 at x = 515.
                    itemModuleList.Location = new Point(everyWidth = everyWidth + itemModuleList.Width, 0);
                }
                if (i.Equals(3))
                {
                    everyWidth = 35;
                    itemModuleList.Location = new Point(14, height = height + itemModuleList.Height);
                }
                if (i.Equals(4) || i.Equals(5))
                {
                    itemModuleList.Location = new Point(everyWidth = everyWidth + itemModuleList.Width, height);
                }
                paintRestLists.Add(itemModuleList);
            }
            return paintRestLists;
        }

        /// <summary>
        /// 显示模块化界面
        /// </summary>
        /// <param name="everyWidth"></param>
        /// <returns></returns>
        private List<PaintModuleList> CreateModuleList(ref int everyWidth)
        {
            // Same two-by-three layout as CreateRestList, except the second row's y is fixed at 40
            // plus the tile height instead of coming from a ref argument; only everyWidth is
            // advanced for the caller.
            paintModuleLists = new List<PaintModuleList>();
            for (int i = 0; i < 6; i++)
            {
                PaintModuleList itemModuleList = new PaintModuleList();
                if (i.Equals(0))
                {
                    itemModuleList.Location = new Point(14, 0);
                }
                if (i.Equals(1) || i.Equals(2))
                {
                    itemModuleList.Location = new Point(everyWidth = everyWidth + itemModuleList.Width, 0);
                }
                if (i.Equals(3))
                {
                    // Resetting to 35 restarts the x offset for the second row, so tiles 4 and 5
                    // line up under tiles 1 and 2.
                    everyWidth = 35;
                    itemModuleList.Location = new Point(14, 40 + itemModuleList.Height);
                }

                if (i.Equals(4) || i.Equals(5))
                {
                    itemModuleList.Location = new Point(everyWidth = everyWidth + itemModuleList.Width, 40 + itemModuleList.Height);
                }
                paintModuleLists.Add(itemModuleList);
            }
            return paintModuleLists;
        }

        /// <summary>
        /// 显示块状图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbBulk_Click(object sender, EventArgs e)
        {
            // Toggles between list and block mode. panelFile is cleared first so the old mode's
            // pooled controls are detached, and the page size is switched to the new pool size (6
            // tiles or 8 rows). The icon is then loaded from the Resources folder beside the
            // executable, and GetFileList reloads from page 1 with the search term cleared.
            this.panelFile.Controls.Clear();
            //大块小块显示就可以
            if (IsListMode)
            {
                this.IsListMode = false;
                this.PageSize = 6;
                this.ptbBulk.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (32).png"));
                this.GetFileList();
            }
            else
            {
                this.IsListMode = true;
                this.PageSize = 8;
                this.ptbBulk.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (31).png"));
                this.GetFileList();
            }
        }

        /// <summary>
        /// Rebuilds FileList for the category given by ShareMemery.Number, records it in
        /// OperationId and paints the current page. A Number outside 1 to 4 leaves FileList empty
        /// and OperationId unchanged. PageIndex is not reset here, so a reload pushed by the owner
        /// keeps the current page.
        /// </summary>
        public void RefreshUI()
        {
            if (FileList == null)
            {
                FileList = new List<FileMessage>();
            }
            else
            {
                FileList.Clear();
            }
            switch (ShareMemery.Number)
            {
                case 1:
                    OperationId = 1;
                    #region 加载贴纸文件
                    if (ShareMemery.Files != null)
                    {
                        for (int i = 0; i < ShareMemery.Files.Count; i++)
                        {
                            FileMessage fileMessage = new FileMessage();
                            // Heights 5, 7 and 9 map to fixed specification strings; any other
                            // height leaves FileSpecification null unless the material type below
                            // overwrites it.
                            if (ShareMemery.Files[i].Height == 5)
                            {
                                fileMessage.FileSpecification = "1.0";
                            }
                            if (ShareMemery.Files[i].Height == 7)
                            {
                                fileMessage.FileSpecification = "4.0";
                            }
                            if (ShareMemery.Files[i].Height == 9)
                            {
                                fileMessage.FileSpecification = "6.0";
                            }
                            // Material types 1 and 4 replace the specification with the height in
                            // millimetres, so height 7 shows as "7mm" rather than "4.0"; types 2
                            // and 3 keep the mapped string, and an unknown type leaves FileType
                            // unset.
                            switch (ShareMemery.Files[i].MaterialType)
                            {
                                case 1:
                                    fileMessage.FileType = "贴纸";
                                    fileMessage.FileSpecification = ShareMemery.Files[i].Height + "mm";
                                    break;
                                case 2:
                                    fileMessage.FileType = "热缩管";
                                    break;
                                case 3:
                                    fileMessage.FileType = "套管";
                                    break;
                                case 4:
                                    fileMessage.FileType = "标牌";
                                    fileMessage.FileSpecification = ShareMemery.Files[i].Height + "mm";
                                    break;
                            }
                            fileMessage.FileName = ShareMemery.Files[i].Name;
                            fileMessage.FileNameAll = ShareMemery.Files[i].Name;
                            // FileModuleID carries the record ID, while FileName and FileNameAll
                            // both hold the record name; LoadTeamplate and the download later find
                            // the record again by that name.
                            fileMessage.FileModuleID = ShareMemery.Files[i].ID;
                            fileMessage.FileTime = ShareMemery.Files[i].CreateTime.ToString();
                            fileMessage.ThumbnailUrl = ShareMemery.Files[i].ThumbnailUrl;
                            FileList.Add(fileMessage);
                        }
                    }
                    #endregion
                    break;
                case 2:
                    OperationId = 2;
                    #region 加载Excel图片
                    FileList.Clear();
                    // Excel files are read from the per-user folder StartupPath\Tel\ExcelFiles;
                    // DirectoryInfo.GetFiles throws if that folder does not exist, and RefreshUI
                    // does not catch it.
                    string excelFilePath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles\\";// 选择文件夹
                    DirectoryInfo theFolder = new DirectoryInfo(excelFilePath);
                    FileInfo[] files = theFolder.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileMessage fileMessage = new FileMessage();
                        // Size in kilobytes to two places: a 2,560-byte file becomes "2.50 kb".
                        double fileLength = files[i].Length / 1024d;
                        fileMessage.FileSize = fileLength.ToString("f2") + " kb";
                        fileMessage.FileNameAll = files[i].Name;
                        // The display name is the text before the first dot, so "plan.v2.xlsx"
                        // shows as "plan", while FileNameAll keeps the full name.
                        string[] name = files[i].Name.Split('.');
                        fileMessage.FileName = name[0];
                        fileMessage.FileUrl = Application.StartupPath + "\\" + files[i].Name;
                        FileList.Add(fileMessage);
                    }
                    #endregion
                    break;
                case 3:
                    OperationId = 3;
                    #region 加载图片
                    FileList.Clear();
                    // Images come from the per-user ImagesFiles folder, with the same size and
                    // name rules as the Excel case.
                    string imageFilePath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\";   // 选择文件夹
                    DirectoryInfo imageFolder = new DirectoryInfo(imageFilePath);
                    FileInfo[] imageFiles = imageFolder.GetFiles();
                    for (int i = 0; i < imageFiles.Length; i++)
                    {
                        FileMessage fileMessage = new FileMessage();
                        double fileLength = imageFiles[i].Length / 1024d;
                        fileMessage.FileSize = fileLength.ToString("f2") + " kb";
                        fileMessage.FileNameAll = imageFiles[i].Name;
                        string[] name = imageFiles[i].Name.Split('.');
                        fileMessage.FileName = name[0];
                        fileMessage.FileUrl = Application.StartupPath + "\\" + imageFiles[i].Name;
                        FileList.Add(fileMessage);
                    }
                    #endregion
                    break;
                case 4:
                    OperationId = 4;
                    #region 加载模板
                    // Templates are built exactly like case 1, from ShareMemery.Templates instead
                    // of ShareMemery.Files; a null collection just leaves the list empty.
                    if (ShareMemery.Templates != null)
                    {
                        for (int i = 0; i < ShareMemery.Templates.Count; i++)
                        {
                            FileMessage fileMessage = new FileMessage();
                            if (ShareMemery.Templates[i].Height == 5)
                            {
                                fileMessage.FileSpecification = "1.0";
                            }
                            if (ShareMemery.Templates[i].Height == 7)
                            {
                                fileMessage.FileSpecification = "4.0";
                            }
                            if (ShareMemery.Templates[i].Height == 9)
                            {
                                fileMessage.FileSpecification = "6.0";
                            }
                            switch (ShareMemery.Templates[i].MaterialType)
                            {
                                case 1:
                                    fileMessage.FileType = "贴纸";
                                    fileMessage.FileSpecification = ShareMemery.Templates[i].Height + "mm";
                                    break;
                                case 2:
                                    fileMessage.FileType = "热缩管";
                                    break;
                                case 3:
                                    fileMessage.FileType = "套管";
                                    break;
                                case 4:
                                    fileMessage.FileType = "标牌";
                                    fileMessage.FileSpecification = ShareMemery.Templates[i].Height + "mm";
                                    break;
                            }
                            fileMessage.FileName = ShareMemery.Templates[i].Name;
                            fileMessage.FileNameAll = ShareMemery.Templates[i].Name;
                            fileMessage.FileModuleID = ShareMemery.Templates[i].ID;
                            fileMessage.FileTime = ShareMemery.Templates[i].CreateTime.ToString();
                            fileMessage.ThumbnailUrl = ShareMemery.Templates[i].ThumbnailUrl;
                            FileList.Add(fileMessage);
                        }
                    }
                    #endregion
                    break;
            }
            // The stored search term is reapplied, so a reload keeps the user's filter.
            Pagition(searchFileName, FileList);
        }

        /// <summary>
        /// 图片flowPanel加载时，将图片显示出来
        /// </summary>
        /// <param name="message"></param>
        public void BrowsePictures(string message)
        {
            // Row click handler for images, where message is the clicked file name. It opens a new
            // PictureBoxShow window with the picture stretched into a 276 by 256 box inside that
            // window's panelPicture child. If the file is not in the user's ImagesFiles folder,
            // nothing is shown.
            if (!string.IsNullOrWhiteSpace(message))
            {
                PictureBoxShow pictureBoxShow = new PictureBoxShow();
                PictureBox pb = new PictureBox();
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                if (!System.IO.File.Exists(Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\" + message)) return;
                pb.Image = Image.FromFile(Path.Combine(Application.StartupPath, ShareMemery.Tel, "ImagesFiles", message));
                pb.Width = 276;
                pb.Height = 256;
                pb.BackColor = Color.White;
                pb.Location = new Point(0, 0);
                pb.Show();
                pictureBoxShow.Controls["panelPicture"].Controls.Add(pb);
                pictureBoxShow.Show();
            }
        }
        /// <summary>
        /// Row click handler for cloud files and templates, where message is the clicked name. It
        /// fetches the record's content from the server and opens it as a new document in the main
        /// window. A null result or a result code other than 0 changes nothing.
        /// </summary>
        private void LoadTeamplate(string message)
        {

            if (!string.IsNullOrWhiteSpace(message))
            {
                // Names are matched exactly and the first match wins, so two records with the same
                // name always open the first one.
                string templateId = (OperationId == 4 ? ShareMemery.Templates : ShareMemery.Files).Where(m => m.Name.Equals(message)).FirstOrDefault().ID;
                Result result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetPersonalTemplate?terminalType=3&templateId=" + templateId));
                if (result != null && result.ResultCode == 0)
                {
                    var resultValue = Newtonsoft.Json.JsonConvert.DeserializeObject<PersonalTemplate>(result.ResultValue.ToString());
                    if (resultValue != null)
                    {
                        string pat = "(\\\\[^bfrnt\\\\/‘\\\"])";
                        resultValue.Content = Regex.Replace(resultValue.Content, pat, m => "\\" + m.Value);
                        var doc = Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectVO>(resultValue.Content);
                        // The new document is parented to the main window and made current before
                        // the project is attached, initialised and shown; afterwards the main
                        // window's current printer is taken from the loaded project's printer
                        // series.
                        var mainForm = VelnoTix.MainForm.Instance;
                        PaintDocument paint = mainForm.CreateNewDocument();
                        paint.MdiParent = mainForm;
                        mainForm.CurrentActivatedPaintDocument = paint;
                        paint.ProjectVO = doc;
                        paint.InitProject();
                        paint.Text = resultValue.Name;
                        paint.Show();
                        mainForm._currentPrinter = doc.PrinterSerie.PrinterSerie;
                    }
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbCheckAll_Click(object sender, EventArgs e)
        {
            // isAllChecked means the next click checks everything. Each click sets IsChecked on
            // every control in panelFile, hidden pooled ones included, then swaps the icon and
            // flips the flag. In block mode, anything that is not a PaintModuleList is treated as
            // a PaintRestList.
            if (isAllChecked)
            {
                ptbCheckAll.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (25).png"));
                foreach (Control item in this.panelFile.Controls)
                {
                    if (IsListMode)
                        ((PaintFileItemList)item).IsChecked = true;
                    if (!IsListMode)
                    {
                        if (item is PaintModuleList)
                        {
                            ((PaintModuleList)item).IsChecked = true;
                        }
                        else
                        {
                            ((PaintRestList)item).IsChecked = true;
                        }
                    }
                }
                isAllChecked = false;
            }
            else
            {
                ptbCheckAll.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (24).png"));
                foreach (Control item in this.panelFile.Controls)
                {
                    if (IsListMode)
                        ((PaintFileItemList)item).IsChecked = false;
                    if (!IsListMode)
                    {
                        if (item is PaintModuleList)
                        {
                            ((PaintModuleList)item).IsChecked = false;
                        }
                        else
                        {
                            ((PaintRestList)item).IsChecked = false;
                        }
                    }
                }
                isAllChecked = true;
            }

        }

        /// <summary>
        /// Deletes the visible, checked rows or tiles. Each one is identified by the Tag of its
        /// panel1 child, and controls whose Tag is null are skipped. Every value goes to FileDelete
        /// with the user's Tel, and afterwards the owner is asked to RefreshData so the list
        /// reloads.
        /// </summary>
        private void ptbDel_Click(object sender, EventArgs e)
        {
            
            int deletedCount = 0;
            int failedCount = 0;
            List<DelMessage> delMessages = new List<DelMessage>();
            foreach (Control item in this.panelFile.Controls)
            {
                // Hidden pooled controls may still be checked from an earlier page or a
                // select-all, so only visible ones count.
                if (!item.Visible) continue;
                if (IsListMode)
                {
                    if (((PaintFileItemList)item).IsChecked)
                    {
                        DelMessage delMessage = new DelMessage();
                        if (item.Controls["panel1"].Tag != null)
                        {
                            delMessage.FileName = item.Controls["panel1"].Tag.ToString();
                            delMessages.Add(delMessage);
                        }
                    }
                }
                else
                {
                    if (item is PaintModuleList ? ((PaintModuleList)item).IsChecked : ((PaintRestList)item).IsChecked)
                    {
                        DelMessage delMessage = new DelMessage();
                        if (item.Controls["panel1"].Tag != null)
                        {
                            delMessage.FileName = item.Controls["panel1"].Tag.ToString();
                            delMessages.Add(delMessage);
                        }
                    }
                }
            }
            // An empty selection shows a prompt; the loop below then runs zero times, but the
            // owner refresh still happens.
            if (delMessages.Count.Equals(0))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("请选择删除的文件！"));
            }
            if (delMessages != null)
            {
                int result = 0;
                for (int j = 0; j < delMessages.Count; j++)
                {
                    result = FileDelete(delMessages[j].FileName, ShareMemery.Tel);
                    if (result.Equals(0))
                    {
                        deletedCount++;
                    }
                    else
                    {
                        failedCount++;
                    }
                }
                ((CloudHomePage)Owner).RefreshData();

            }
        }
        /// <summary>
        /// 文件删除
        /// </summary>
        /// <param name="file_Name"></param>
        /// <param name="tel"></param>
        /// <returns></returns>
        public int FileDelete(string file_Name, string tel)
        {
            // Returns the server's result code, where 0 is success and -1 means the call or
            // parsing failed. For Excel and image files the local copy goes first; File.Delete
            // does nothing for an absent file, so the server request still goes out. Cloud files
            // and templates are deleted only on the server, with the value sent as
            // personalTemplateId.
            int i = 0;
            switch (OperationId)
            {
                case 2:
                    File.Delete(Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles\\" + file_Name);
                    i = HttpDelete(WebApiUtils.CloudServer + "/api/upload/DeleteCloudExcel?filename=" + file_Name + "&tel=" + tel);
                    break;
                case 3:
                    File.Delete(Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\" + file_Name);
                    i = HttpDelete(WebApiUtils.CloudServer + "/api/upload/DeleteUserImage?filename=" + file_Name + "&tel=" + tel);
                    break;
                default:
                    i = HttpDelete(WebApiUtils.CloudServer + "/api/upload/DeletePersonalTemplate?personalTemplateId=" + file_Name);
                    break;
            }
            return i;
        }


        /// <summary>
        /// Sends the request as an HTTP GET through WebApiUtils and returns the ResultCode of the
        /// parsed Result; any exception, including a reply that parses to null, is caught and
        /// turned into -1.
        /// </summary>
        public int HttpDelete(string str_url)
        {
            try
            {
                var result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(str_url));
                return result.ResultCode;
            }
            catch (Exception)
            {

            }
            return -1;

        }

        /// <summary>
        /// 时间排序
        /// 正序，倒叙
        /// 倒叙：时间从大到小
        /// 正序：时间从小到大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbSort_Click(object sender, EventArgs e)
        {
            // Flips the order, swaps the icon and repaints from the cached FileList; PageIndex is
            // kept, so the user stays on the same page number under the new order.
            if (IsDescSort)
            {
                IsDescSort = false;
                this.ptbSort.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (29).png"));
                Pagition(searchFileName, FileList);
            }
            else
            {
                IsDescSort = true;
                this.ptbSort.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (28).png"));//DescSort
                Pagition(searchFileName, FileList);
            }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void ptbUpLoad_Click(object sender, EventArgs e)
        {
            // Lets the user pick one file and sets its upload type from the extension after the
            // last dot, lowercased. "Photo.JPG" gives "jpg" and type 3, and "list.xls" gives type
            // 2; anything else stays 0 and shows an error. A name with no dot is compared as a
            // whole.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string FileName = "";
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "请选择文件";
            openFileDialog1.Filter = MultiLanguage.GetContorlText("所有文件") + " (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileName = openFileDialog1.FileName;
                FileInfo fileInfo = new FileInfo(FileName);
                // The chosen path and name go into the uploadfile field, which the background
                // worker reads, so they must be set before RunWorkerAsync.
                this.uploadfile.FilePath = fileInfo.FullName;
                this.uploadfile.FileName = fileInfo.Name;
                string[] fileType = fileInfo.Name.Split('.');
                string extension = fileType[fileType.Length - 1].ToLower();
                uploadType = 0;
                if (extension == "png" || extension == "jpg" || extension == "jpeg")
                {
                    uploadType = 3;
                }
                if (extension == "xlsx" || extension == "xls")
                {
                    uploadType = 2;
                }
                if (uploadType != 0)
                {
                    ptbLoging.Show();
                    // RunWorkerAsync throws InvalidOperationException if a previous upload is
                    // still running.
                    backgroundWorkerUpload.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("暂只支持上传图片，Excel文件"), MultiLanguage.GetContorlText("错误信息"), MessageBoxButtons.OK);
                }
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="uploadFiles"></param>
        /// <param name="uploadType">1,贴纸化，2，Excel，3，Images</param>
        public bool UploadFiles(UploadFile uploadFiles, int uploadType)
        {
            // Runs on the worker thread and posts the file to the Excel or image endpoint for the
            // user's Tel; types 0 and 1 send nothing. On result code 0 it copies the file into the
            // matching per-user folder, keeping any local file with that name. The outcome goes to
            // the isSuccess field, and any exception leaves it false.
            isSuccess = false;
            try
            {
                List<string> file = new List<string>();
                List<string> expFiles = new List<string>();
                if (uploadType.Equals(2))
                {
                    expFiles.Add(uploadFiles.FilePath);
                }
                if (uploadType.Equals(3))
                {
                    file.Add(uploadFiles.FilePath);
                }
                if (expFiles.Count > 0)
                {
                    string resultInfo = WebApiUtils.PostFile(WebApiUtils.CloudServer + "/api/upload/UploadExcelByTel?tel=" + ShareMemery.Tel, expFiles);
                    Result result1 = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(resultInfo);
                    if (result1.ResultCode.Equals(0))
                    {
                        string local = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles\\" + uploadFiles.FileName;
                        if (!File.Exists(local))
                            File.Copy(uploadFiles.FilePath, local);
                        isSuccess = true;
                    }
                }
                if (file.Count > 0)
                {
                    string resultInfo = WebApiUtils.PostFile(WebApiUtils.CloudServer + "/api/upload/UploadUserImage?tel=" + ShareMemery.Tel, file);
                    Result result1 = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(resultInfo);
                    if (result1.ResultCode.Equals(0))
                    {
                        string local = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\" + uploadFiles.FileName;
                        if (!File.Exists(local))
                            File.Copy(uploadFiles.FilePath, local);
                        isSuccess = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return isSuccess;
        }
        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbDown_Click(object sender, EventArgs e)
        {
            // Downloads the visible, checked entries. Each name comes from the full-name label
            // inside panel1 (lblNameAll in list mode, lblFileNameAll in block mode). A label still
            // showing its default text "label1" counts as an empty slot and is skipped, and i
            // counts the names collected.
            List<DelMessage> delMessages = new List<DelMessage>();
            int i = 0;
            foreach (Control item in this.panelFile.Controls)
            {
                if (!item.Visible) continue;
                if (IsListMode ? ((PaintFileItemList)item).IsChecked : item is PaintModuleList ? ((PaintModuleList)item).IsChecked : ((PaintRestList)item).IsChecked)
                {
                    DelMessage delMessage = new DelMessage();
                    if (item.Controls["panel1"].Controls[IsListMode ? "lblNameAll" : "lblFileNameAll"].Text.Equals("label1"))
                    {
                        continue;
                    }
                    i++;
                    delMessage.FileName = item.Controls["panel1"].Controls[IsListMode ? "lblNameAll" : "lblFileNameAll"].Text;
                    delMessages.Add(delMessage);
                }
            }
            // Cloud files: after one folder choice, each record is fetched by name and its content
            // written to name.sef in the chosen folder and in the per-user Template folder. The
            // content is written as received, without the escaping LoadTeamplate applies. The
            // completion message shows even if the folder dialog is cancelled.
            if (OperationId == 1)
            {
                if (i > 0)
                {
                    FolderBrowserDialog folder = new FolderBrowserDialog();
                    folder.Description = "请选择文件路径";
                    if (folder.ShowDialog() == DialogResult.OK)
                    {
                        for (int j = 0; j < delMessages.Count; j++)
                        {
                            string savePath = folder.SelectedPath + "\\" + delMessages[j].FileName + ".sef";
                            // A name containing separators or .. could resolve outside the chosen
                            // folder, and such entries are skipped; for folder C:\Out, the name
                            // ..\x resolves to C:\x.sef and is not downloaded.
                            if (!IsInsideFolder(folder.SelectedPath, savePath))
                                continue;
                            string templateId = ShareMemery.Files.Where(m => m.Name.Equals(delMessages[j].FileName)).FirstOrDefault().ID;
                            Result result = Newtonsoft.Json.JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetPersonalTemplate?terminalType=3&templateId=" + templateId));
                            if (result != null && result.ResultCode == 0)
                            {
                                string userPath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\Template\\";
                                if (!Directory.Exists(userPath))
                                    Directory.CreateDirectory(userPath);
                                string templateFolder = userPath;
                                userPath = userPath + delMessages[j].FileName + ".sef";
                                if (!IsInsideFolder(templateFolder, userPath))
                                    continue;
                                PersonalTemplate resultValue = Newtonsoft.Json.JsonConvert.DeserializeObject<PersonalTemplate>(result.ResultValue.ToString());
                                File.WriteAllText(savePath, resultValue.Content);
                                //写入模板文件夹
                                File.WriteAllText(userPath, resultValue.Content);
                            }
                        }
                    }
                    MessageBox.Show(MultiLanguage.GetContorlText("下载完成"));
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("请选择要下载的文件"));
                }
            }
            else if (OperationId.Equals(2) || OperationId.Equals(3))
            {
                // Excel files and images are copied from the per-user local folder with one save
                // dialog per file; the copy overwrites an existing target, and a cancelled dialog
                // just skips that file.
                if (i > 0)
                {
                    for (int j = 0; j < delMessages.Count; j++)
                    {
                        string localPath = "";
                        if (OperationId.Equals(2))
                        {
                            localPath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ExcelFiles\\" + delMessages[j].FileName;
                        }
                        if (OperationId.Equals(3))
                        {
                            localPath = Application.StartupPath + "\\" + ShareMemery.Tel + "\\ImagesFiles\\" + delMessages[j].FileName;
                        }
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.FileName = delMessages[j].FileName;
                        saveFileDialog.Filter = "(*.txt)|*.txt|(*.*)|*.*";
                        saveFileDialog.RestoreDirectory = true;
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            File.Copy(localPath, saveFileDialog.FileName, true);
                        }
                        saveFileDialog.Dispose();
                    }
                    MessageBox.Show(MultiLanguage.GetContorlText("下载成功"));
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("请选择要下载的文件"));
                }
            }
            else
            {
                // Templates (OperationId 4) and any other category end up here.
                MessageBox.Show(MultiLanguage.GetContorlText("该类型文件暂不支持下载功能"));
            }
        }

        /// <summary>
        /// Resolves both paths to full form and checks that the path starts with the folder plus
        /// one separator. Trimming and re-adding the separator makes C:\Out and C:\Out\ behave the
        /// same. It also stops C:\OutOther\a from counting as inside C:\Out, and the comparison
        /// ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the active search icon, arms a one-tick countdown, then reloads from page 1 with
        /// the text box contents as the search term, which is handed to the paging control on every
        /// repaint.
        /// </summary>
        private void ptbSearch_Click(object sender, EventArgs e)
        {
            timer = 1;
            timer1.Start();
            ptbSearch.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (23).png"));
            GetFileList(txtSearch.Text);
        }

        /// <summary>
        /// Counts down once per tick; at zero the normal search icon returns and the timer stops,
        /// so it does not keep firing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer = timer - 1;
            if (timer == 0)
            {
                ptbSearch.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云1-accomplish (22).png"));
                timer1.Stop();
            }
        }

        /// <summary>
        /// Read by the worker thread; 0 means the chosen extension was not accepted.
        /// </summary>
        private int uploadType = 0;//1,上传对象，2，Excewl，3，Images
        /// <summary>
        /// A single upload description reused for every upload; each new selection overwrites its
        /// path and name.
        /// </summary>
        private UploadFile uploadfile = new UploadFile();

        private void ptbUpLoad_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void ptbUpLoad_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Worker-thread body; its return value is ignored, and the outcome travels through
        /// isSuccess instead.
        /// </summary>
        private void backgroundWorkerUpload_DoWork(object sender, DoWorkEventArgs e)
        {
            UploadFiles(this.uploadfile, uploadType);
        }
        /// <summary>
        /// Written by UploadFiles on the worker thread and read in the completion handler, which
        /// the BackgroundWorker raises only after DoWork has ended, so the write is finished before
        /// the read.
        /// </summary>
        bool isSuccess = false;
        /// <summary>
        /// On success it reports the upload and asks the owner to RefreshData so the new file
        /// appears in the list; on failure it only reports it.
        /// </summary>
        private void backgroundWorkerUpload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (isSuccess)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("文件上传成功"));
                //更新memory
                //更新界面ui
                ((CloudHomePage)Owner).RefreshData();
            }
            else
            {
                MessageBox.Show(MultiLanguage.GetContorlText("文件上传失败"));
            }
        }

        /// <summary>
        /// Holds the designer components that need disposing, the image list and the timer; Dispose
        /// releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox ptbUpLoad;
        private System.Windows.Forms.PictureBox ptbShare;
        private System.Windows.Forms.Label lblShare;
        private WatermarkTextBox txtSearch;
        private System.Windows.Forms.PictureBox ptbSearch;
        private System.Windows.Forms.PictureBox ptbSort;
        private System.Windows.Forms.PictureBox ptbBulk;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.PictureBox ptbDown;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.PictureBox ptbDel;
        private System.Windows.Forms.Label lblAllFile;
        private System.Windows.Forms.PictureBox ptbCheckAll;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelFile;
        private VelnoTix.UserControls.PaintDataPaging paintDataPaging1;
        private System.Windows.Forms.PictureBox ptbLoging;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpload;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: toolbar icons and labels across the top, the file panel with the upload
        /// spinner inside it, and the paging control at the bottom. Every clickable icon and label
        /// shares the hand-cursor enter and leave handlers. The download and delete labels reuse
        /// the icons' click handlers, and timer1 ticks every 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudFile));
            this.lblShare = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblDel = new System.Windows.Forms.Label();
            this.lblAllFile = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelFile = new System.Windows.Forms.Panel();
            this.ptbLoging = new System.Windows.Forms.PictureBox();
            this.backgroundWorkerUpload = new System.ComponentModel.BackgroundWorker();
            this.paintDataPaging1 = new VelnoTix.UserControls.PaintDataPaging();
            this.txtSearch = new WatermarkTextBox();
            this.ptbCheckAll = new System.Windows.Forms.PictureBox();
            this.ptbDel = new System.Windows.Forms.PictureBox();
            this.ptbDown = new System.Windows.Forms.PictureBox();
            this.ptbBulk = new System.Windows.Forms.PictureBox();
            this.ptbSort = new System.Windows.Forms.PictureBox();
            this.ptbSearch = new System.Windows.Forms.PictureBox();
            this.ptbShare = new System.Windows.Forms.PictureBox();
            this.ptbUpLoad = new System.Windows.Forms.PictureBox();
            this.panelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCheckAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbBulk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbShare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbUpLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShare
            // 
            this.lblShare.AutoSize = true;
            this.lblShare.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblShare.ForeColor = System.Drawing.Color.FromArgb(84, 200, 251);
            this.lblShare.Location = new System.Drawing.Point(137, 35);
            this.lblShare.Name = "lblShare";
            this.lblShare.Size = new System.Drawing.Size(37, 20);
            this.lblShare.TabIndex = 4;
            this.lblShare.Text = "分享";
            this.lblShare.AccessibleName = "分享";
            this.lblShare.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.lblShare.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // lblDown
            // 
            this.lblDown.AutoSize = true;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.FromArgb(84, 200, 251);
            this.lblDown.Location = new System.Drawing.Point(207, 35);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(37, 20);
            this.lblDown.TabIndex = 10;
            this.lblDown.Text = "下载";
            this.lblDown.AccessibleName = "下载";
            this.lblDown.Click += new System.EventHandler(this.ptbDown_Click);
            this.lblDown.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.lblDown.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(84, 200, 251);
            this.lblDel.Location = new System.Drawing.Point(275, 35);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(37, 20);
            this.lblDel.TabIndex = 12;
            this.lblDel.Text = "删除";
            this.lblDel.AccessibleName = "删除";
            this.lblDel.Click += new System.EventHandler(this.ptbDel_Click);
            this.lblDel.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.lblDel.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // lblAllFile
            // 
            this.lblAllFile.AutoSize = true;
            this.lblAllFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAllFile.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblAllFile.Location = new System.Drawing.Point(46, 94);
            this.lblAllFile.Name = "lblAllFile";
            this.lblAllFile.Size = new System.Drawing.Size(65, 20);
            this.lblAllFile.TabIndex = 16;
            this.lblAllFile.Text = "全部文件";
            this.lblAllFile.AccessibleName = "全部文件";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "硕方云1-accomplish (24).png");
            this.imageList1.Images.SetKeyName(1, "硕方云1-accomplish (25).png");
            this.imageList1.Images.SetKeyName(2, "硕方云1-accomplish (8).png");
            this.imageList1.Images.SetKeyName(3, "硕方云1-accomplish (19).png");
            this.imageList1.Images.SetKeyName(4, "硕方云1-accomplish (6).png");
            this.imageList1.Images.SetKeyName(5, "硕方云1-accomplish (7).png");
            this.imageList1.Images.SetKeyName(6, "硕方云1-accomplish (11).png");
            this.imageList1.Images.SetKeyName(7, "硕方云1-accomplish (12).png");
            this.imageList1.Images.SetKeyName(8, "硕方云1-accomplish (14).png");
            this.imageList1.Images.SetKeyName(9, "硕方云1-accomplish (15).png");
            this.imageList1.Images.SetKeyName(10, "硕方云1-accomplish (26).png");
            this.imageList1.Images.SetKeyName(11, "硕方云1-accomplish (27).png");
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.ptbLoging);
            this.panelFile.Location = new System.Drawing.Point(2, 123);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(789, 364);
            this.panelFile.TabIndex = 17;
            // 
            // ptbLoging
            // 
            this.ptbLoging.Image = VelnoTix.Properties.Resources.硕方云_loging;
            this.ptbLoging.Location = new System.Drawing.Point(332, 85);
            this.ptbLoging.Name = "ptbLoging";
            this.ptbLoging.Size = new System.Drawing.Size(80, 65);
            this.ptbLoging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbLoging.TabIndex = 19;
            this.ptbLoging.TabStop = false;
            // 
            // backgroundWorkerUpload
            // 
            this.backgroundWorkerUpload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpload_DoWork);
            this.backgroundWorkerUpload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerUpload_RunWorkerCompleted);
            // 
            // paintDataPaging1
            // 
            this.paintDataPaging1.Location = new System.Drawing.Point(50, 491);
            this.paintDataPaging1.Name = "paintDataPaging1";
            this.paintDataPaging1.Size = new System.Drawing.Size(669, 33);
            this.paintDataPaging1.TabIndex = 18;
            // 
            // txtSearch
            // 
            this.txtSearch.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.txtSearch.Location = new System.Drawing.Point(568, 35);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.PlaceHolderStr = "搜索文件";
            this.txtSearch.Size = new System.Drawing.Size(121, 21);
            this.txtSearch.TabIndex = 5;
            // 
            // ptbCheckAll
            // 
            this.ptbCheckAll.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__24_;
            this.ptbCheckAll.Location = new System.Drawing.Point(20, 92);
            this.ptbCheckAll.Name = "ptbCheckAll";
            this.ptbCheckAll.Size = new System.Drawing.Size(24, 24);
            this.ptbCheckAll.TabIndex = 15;
            this.ptbCheckAll.TabStop = false;
            this.ptbCheckAll.Click += new System.EventHandler(this.ptbCheckAll_Click);
            this.ptbCheckAll.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbCheckAll.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbDel
            // 
            this.ptbDel.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__4_;
            this.ptbDel.Location = new System.Drawing.Point(248, 32);
            this.ptbDel.Name = "ptbDel";
            this.ptbDel.Size = new System.Drawing.Size(26, 26);
            this.ptbDel.TabIndex = 11;
            this.ptbDel.TabStop = false;
            this.ptbDel.Click += new System.EventHandler(this.ptbDel_Click);
            this.ptbDel.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbDel.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbDown
            // 
            this.ptbDown.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__7_;
            this.ptbDown.Location = new System.Drawing.Point(180, 32);
            this.ptbDown.Name = "ptbDown";
            this.ptbDown.Size = new System.Drawing.Size(26, 26);
            this.ptbDown.TabIndex = 9;
            this.ptbDown.TabStop = false;
            this.ptbDown.Click += new System.EventHandler(this.ptbDown_Click);
            this.ptbDown.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbDown.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbBulk
            // 
            this.ptbBulk.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__31_;
            this.ptbBulk.Location = new System.Drawing.Point(747, 30);
            this.ptbBulk.Name = "ptbBulk";
            this.ptbBulk.Size = new System.Drawing.Size(32, 33);
            this.ptbBulk.TabIndex = 8;
            this.ptbBulk.TabStop = false;
            this.ptbBulk.Click += new System.EventHandler(this.ptbBulk_Click);
            this.ptbBulk.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbBulk.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbSort
            // 
            this.ptbSort.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__28_;
            this.ptbSort.Location = new System.Drawing.Point(707, 30);
            this.ptbSort.Name = "ptbSort";
            this.ptbSort.Size = new System.Drawing.Size(34, 33);
            this.ptbSort.TabIndex = 7;
            this.ptbSort.TabStop = false;
            this.ptbSort.Click += new System.EventHandler(this.ptbSort_Click);
            this.ptbSort.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbSort.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbSearch
            // 
            this.ptbSearch.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__22_;
            this.ptbSearch.Location = new System.Drawing.Point(670, 36);
            this.ptbSearch.Name = "ptbSearch";
            this.ptbSearch.Size = new System.Drawing.Size(17, 19);
            this.ptbSearch.TabIndex = 6;
            this.ptbSearch.TabStop = false;
            this.ptbSearch.Click += new System.EventHandler(this.ptbSearch_Click);
            this.ptbSearch.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbSearch.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbShare
            // 
            this.ptbShare.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__27_;
            this.ptbShare.Location = new System.Drawing.Point(110, 32);
            this.ptbShare.Name = "ptbShare";
            this.ptbShare.Size = new System.Drawing.Size(26, 26);
            this.ptbShare.TabIndex = 2;
            this.ptbShare.TabStop = false;
            this.ptbShare.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbShare.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // ptbUpLoad
            // 
            this.ptbUpLoad.Image = VelnoTix.Properties.Resources.硕方云1_accomplish__37_;
            this.ptbUpLoad.Location = new System.Drawing.Point(20, 30);
            this.ptbUpLoad.Name = "ptbUpLoad";
            this.ptbUpLoad.Size = new System.Drawing.Size(63, 30);
            this.ptbUpLoad.TabIndex = 0;
            this.ptbUpLoad.TabStop = false;
            this.ptbUpLoad.Click += new System.EventHandler(this.ptbUpLoad_Click);
            this.ptbUpLoad.MouseEnter += new System.EventHandler(this.ptbUpLoad_MouseEnter);
            this.ptbUpLoad.MouseLeave += new System.EventHandler(this.ptbUpLoad_MouseLeave);
            // 
            // CloudFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(791, 529);
            this.Controls.Add(this.paintDataPaging1);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.lblAllFile);
            this.Controls.Add(this.ptbCheckAll);
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.ptbDel);
            this.Controls.Add(this.lblDown);
            this.Controls.Add(this.ptbDown);
            this.Controls.Add(this.ptbBulk);
            this.Controls.Add(this.ptbSort);
            this.Controls.Add(this.ptbSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblShare);
            this.Controls.Add(this.ptbShare);
            this.Controls.Add(this.ptbUpLoad);
            this.Name = "CloudFile";
            this.Text = "CloudFile";
            this.AccessibleName = "CloudFile";
            this.Load += new System.EventHandler(this.CloudFile_Load);
            this.panelFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbCheckAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbBulk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbShare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbUpLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
