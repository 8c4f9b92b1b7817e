/*
 * UI tests for the My documents view. Each test seeds the cloud server's data folder, logs in
 * through the running app and drives controls found by name through Gui, then checks both the
 * lists shown and the files that the server and the local user folders hold afterward. A test
 * queues a path in Gui.Answers before pressing a button that asks for one, and reads the messages
 * shown from Gui.Messages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.FormsCore;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Xunit;

namespace VelnoTix.Tests
{
    public class FileTests
    {
        /// <summary>
        /// The customer's phone number; it also names that user's folders on the server and
        /// locally.
        /// </summary>
        const string Tel = "13500000017";

        /// <summary>Logs in as a user with the given files and templates, a picture and an Excel file, and opens My documents.</summary>
        static CloudFile OpenDocuments(out App app, params object[] templates)
        {
            // The default seed is two files and one template; only the second file and the
            // template have content, with printer series 5 and 3.
            Cloud.Seed(new[] { new { ID = "17", Tel = Tel, Email = "", Address = "", IndustryId = "" } }, templates.Length > 0 ? templates : new[]
            {
                HomeTests.Template("1", "线缆标签", false, customerId: "17", time: "2026-11-02T09:30:00"),
                HomeTests.Template("2", "配电柜标牌", false, customerId: "17", time: "2026-11-20T14:05:00", content: "{\"PrinterSerie\":{\"PrinterSerie\":5}}"),
                HomeTests.Template("3", "热缩管模板", true, customerId: "17", content: "{\"PrinterSerie\":{\"PrinterSerie\":3}}")
            });
            // Clears the server's copy of this user's uploads so that earlier runs leave nothing
            // behind, then creates one 8 by 6 picture and one two-byte Excel file.
            string folder = Path.Combine(Cloud.Data, "files", Tel);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(Path.Combine(folder, "images"));
            Directory.CreateDirectory(Path.Combine(folder, "excel"));
            new Bitmap(8, 6).Save(Path.Combine(folder, "images", "图片.png"), ImageFormat.Png);
            File.WriteAllBytes(Path.Combine(folder, "excel", "清单.xlsx"), new byte[] { 4, 5 });
            // Removes any local folder named after the user beside the program, so local copies
            // from earlier runs are gone.
            if (Directory.Exists(Path.Combine(Application.StartupPath, Tel))) Directory.Delete(Path.Combine(Application.StartupPath, Tel), true);

            app = App.Start();
            CloudHomePage page = app.LogIn(Tel);
            Gui.Raise(Gui.Get<PictureBox>(page, "ptbMyDocument"));
            return Gui.Get<CloudFile>(page, "cloudFile");
        }

        /// <summary>
        /// The category buttons sit on the page that owns the file view, not on the view itself.
        /// </summary>
        static void Show(CloudFile file, string button) => Gui.Raise(Gui.Get<Button>((Form)file.Owner, button));

        static Panel Panel(CloudFile file) => Gui.Get<Panel>(file, "panelFile");

        /// <summary>
        /// Only visible rows count, since the panel can also hold hidden ones.
        /// </summary>
        static List<PaintFileItemList> Rows(CloudFile file) => Panel(file).Controls.OfType<PaintFileItemList>().Where(r => r.Visible).ToList();

        /// <summary>
        /// Reads the full-name label, since the shown name can be shortened.
        /// </summary>
        static List<string> Names(CloudFile file) => Rows(file).Select(r => Gui.Get<Label>(r, "lblNameAll").Text).ToList();

        static void Check(PaintFileItemList row) => Gui.Raise(Gui.Get<CheckBox>(row, "ckbPitch"));

        static void Press(Control owner, string button) => Gui.Raise(Gui.Get<PictureBox>(owner, button));

        /// <summary>Waits for the background load that a delete or an upload starts.</summary>
        static void Settle(CloudFile file)
        {
            Gui.Until(() => !Gui.Get<System.ComponentModel.BackgroundWorker>(file.Owner, "backgroundWorkergetdata").IsBusy);
            // Pumping after the worker finishes lets its completion handler rebuild the list
            // before the next step.
            Gui.Pump(200);
        }

        [Fact]
        public void EachCategoryListsItsFiles()
        {
            Gui.Run(() =>
            {
                CloudFile file = OpenDocuments(out App app);
                Assert.True(file.Visible);
                // Files are listed newest first and without the template: the second file is the
                // later one.
                Assert.Equal(new[] { "配电柜标牌", "线缆标签" }, Names(file));
                Show(file, "btnExcel");
                Assert.Equal(new[] { "清单.xlsx" }, Names(file));
                Show(file, "btnPicture");
                Assert.Equal(new[] { "图片.png" }, Names(file));
                Show(file, "btnTemplate");
                Assert.Equal(new[] { "热缩管模板" }, Names(file));

                // Pressing My documents again returns to the home view, whose Excel shortcut opens
                // the file view at the Excel category.
                CloudHomePage page = (CloudHomePage)file.Owner;
                Press(page, "ptbMyDocument");
                CloudHome home = Gui.Get<CloudHome>(page, "cloudHome");
                Assert.True(home.Visible);
                Press(home, "ptbExcel");
                Assert.True(file.Visible);
                Assert.Equal(new[] { "清单.xlsx" }, Names(file));
            });
        }

        [Fact]
        public void TheListPagesSearchesSortsAndSwitchesToBlocks()
        {
            Gui.Run(() =>
            {
                // Ten files, each a day later than the one before, plus one template that must not
                // appear among the files.
                object[] files = Enumerable.Range(1, 10).Select(i => HomeTests.Template(i.ToString(), "文件" + i, false, customerId: "17", time: "2026-11-" + (10 + i) + "T08:00:00")).Concat(new[] { HomeTests.Template("20", "模板", true, customerId: "17") }).ToArray();
                CloudFile file = OpenDocuments(out App app, files);
                PaintDataPaging pager = Gui.Get<PaintDataPaging>(file, "paintDataPaging1");
                // Newest first in pages of eight: page 1 holds files 10 down to 3, so there are
                // (10+7)/8 = 2 pages.
                Assert.Equal(new[] { "文件10", "文件9", "文件8", "文件7", "文件6", "文件5", "文件4", "文件3" }, Names(file));
                Assert.Equal("1 / 2", Gui.Get<Label>(pager, "lblPage").Text);
                Gui.Raise(Gui.Get<Label>(pager, "lblNext"));
                // Page 2 holds the remaining two.
                Assert.Equal(new[] { "文件2", "文件1" }, Names(file));
                Assert.Equal("2 / 2", Gui.Get<Label>(pager, "lblPage").Text);
                Gui.Raise(Gui.Get<Label>(pager, "lblPrev"));
                Assert.Equal(8, Names(file).Count);

                // One press of sort gives oldest first; the second press restores newest first
                // before the search.
                Press(file, "ptbSort");
                Assert.Equal(new[] { "文件1", "文件2", "文件3" }, Names(file).Take(3));
                Press(file, "ptbSort");
                Gui.Get<TextBox>(file, "txtSearch").Text = "文件1";
                Press(file, "ptbSearch");
                // The search is a substring match, so 文件1 also finds 文件10, which comes first as
                // the newer.
                Assert.Equal(new[] { "文件10", "文件1" }, Names(file));

                Gui.Get<TextBox>(file, "txtSearch").Text = "";
                Press(file, "ptbSearch");
                // Block view is expected to show six tiles, each at its own position, and no rows.
                Press(file, "ptbBulk");
                List<PaintModuleList> tiles = Panel(file).Controls.OfType<PaintModuleList>().Where(t => t.Visible).ToList();
                Assert.Equal(6, tiles.Count);
                Assert.Equal(6, tiles.Select(t => t.Location).Distinct().Count());
                Assert.Empty(Rows(file));

                // With the single template, check-all checks its tile; once back in list view,
                // check-all leaves every visible row checked.
                Show(file, "btnTemplate");
                Press(file, "ptbCheckAll");
                Assert.True(Panel(file).Controls.OfType<PaintModuleList>().Single(t => t.Visible).IsChecked);
                Press(file, "ptbCheckAll");
                Press(file, "ptbBulk");
                Press(file, "ptbCheckAll");
                Assert.All(Rows(file), r => Assert.True(r.IsChecked));
            });
        }

        [Fact]
        public void UploadTakesPicturesAndExcelFilesOnly()
        {
            Gui.Run(() =>
            {
                CloudFile file = OpenDocuments(out App app);
                Show(file, "btnPicture");
                string picture = Path.Combine(Path.GetTempPath(), "上传图.png");
                new Bitmap(4, 4).Save(picture, ImageFormat.Png);
                // Answers the upload's file dialog with a picture.
                Gui.Answers.Enqueue(picture);
                Press(file, "ptbUpLoad");
                // The upload runs in the background, so the test waits for its message before
                // checking the server and local folders.
                Gui.Until(() => Gui.Messages.Contains("文件上传成功"));
                Assert.True(File.Exists(Path.Combine(Cloud.Data, "files", Tel, "images", "上传图.png")));
                Assert.True(File.Exists(Path.Combine(Cloud.UserFolder(Tel, "ImagesFiles"), "上传图.png")));
                // The list reloads after the upload, so the new picture appears only after
                // waiting.
                Gui.Until(() => Names(file).Contains("上传图.png"));

                string text = Path.Combine(Path.GetTempPath(), "说明.txt");
                File.WriteAllText(text, "x");
                Gui.Answers.Enqueue(text);
                Press(file, "ptbUpLoad");
                // A text file is refused with a message and is not uploaded.
                Assert.Equal("暂只支持上传图片，Excel文件", Gui.Messages.Last());
            });
        }

        [Fact]
        public void DeleteRemovesTheCheckedHereAndOnTheServer()
        {
            Gui.Run(() =>
            {
                CloudFile file = OpenDocuments(out App app);
                Show(file, "btnPicture");
                // Deleting with nothing checked only shows a message.
                Press(file, "ptbDel");
                Assert.Equal(new[] { "请选择删除的文件！" }, Gui.Messages);
                Settle(file);

                // The single picture row; deleting it removes both the local copy and the server
                // file.
                Check(Rows(file)[0]);
                Press(file, "ptbDel");
                Assert.False(File.Exists(Path.Combine(Cloud.UserFolder(Tel, "ImagesFiles"), "图片.png")));
                Assert.False(File.Exists(Path.Combine(Cloud.Data, "files", Tel, "images", "图片.png")));
                Settle(file);

                Show(file, "btnExcel");
                // In block view the tile is checked directly through IsChecked.
                Press(file, "ptbBulk");
                Panel(file).Controls.OfType<PaintRestList>().First(t => t.Visible).IsChecked = true;
                Press(file, "ptbDel");
                Assert.False(File.Exists(Path.Combine(Cloud.Data, "files", Tel, "excel", "清单.xlsx")));
                Settle(file);

                Press(file, "ptbBulk");
                Show(file, "btnTemplate");
                // Check-all in the template category selects only the template, so both files stay
                // in the server's list.
                Press(file, "ptbCheckAll");
                Press(file, "ptbDel");
                string templates = File.ReadAllText(Path.Combine(Cloud.Data, "templates.json"));
                Assert.DoesNotContain("热缩管模板", templates);
                Assert.Contains("线缆标签", templates);
                Assert.Contains("配电柜标牌", templates);
            });
        }

        [Fact]
        public void DownloadSavesTheCheckedAndRefusesTemplates()
        {
            Gui.Run(() =>
            {
                CloudFile file = OpenDocuments(out App app);
                // The files list is shown first, with nothing checked.
                Press(file, "ptbDown");
                Assert.Equal("请选择要下载的文件", Gui.Messages.Last());

                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                // Row 0 is the newest file, the one with content; its download writes that content
                // verbatim to its name plus .sef in the chosen folder and in the local Template
                // folder.
                Check(Rows(file)[0]);
                Gui.Answers.Enqueue(folder);
                Press(file, "ptbDown");
                Assert.Equal("下载完成", Gui.Messages.Last());
                Assert.Equal("{\"PrinterSerie\":{\"PrinterSerie\":5}}", File.ReadAllText(Path.Combine(folder, "配电柜标牌.sef")));
                Assert.True(File.Exists(Path.Combine(Cloud.UserFolder(Tel, "Template"), "配电柜标牌.sef")));

                Show(file, "btnExcel");
                Check(Rows(file)[0]);
                // An Excel download asks for a file path rather than a folder and copies the two
                // bytes there.
                Gui.Answers.Enqueue(Path.Combine(folder, "副本.xlsx"));
                Press(file, "ptbDown");
                Assert.Equal("下载成功", Gui.Messages.Last());
                Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(folder, "副本.xlsx")));

                Show(file, "btnTemplate");
                Check(Rows(file)[0]);
                // Templates are refused for download.
                Press(file, "ptbDown");
                Assert.Equal("该类型文件暂不支持下载功能", Gui.Messages.Last());
            });
        }

        [Fact]
        public void ARowOpensItsFileOnceAndDownloadsIt()
        {
            Gui.Run(() =>
            {
                CloudFile file = OpenDocuments(out App app);
                // Passing through the other categories first checks that the files rows still
                // behave as files afterward.
                Show(file, "btnPicture");
                Show(file, "btnTemplate");
                Show(file, "btnFile");
                PaintFileItemList row = Rows(file)[0];
                // Hovering over the shortened name shows the full-name label.
                Gui.Raise(Gui.Get<Label>(row, "lblName"), "OnMouseHover");
                Assert.True(Gui.Get<Label>(row, "lblNameAll").Visible);
                Check(row);
                Press(row, "ptbOpen");
                // Opening a file adds exactly one MDI document titled with its name; content value
                // 5 reads as the PrinterSeries member with value 5, which also becomes the main
                // window's printer, and the document becomes its active one.
                PaintDocument document = (PaintDocument)app.Main.MdiChildren.Single();
                Assert.Equal("配电柜标牌", document.Text);
                Assert.Equal(PrinterSeries.XS45, document.ProjectVO.PrinterSerie.PrinterSerie);
                Assert.Equal(PrinterSeries.XS45, app.Main._currentPrinter);
                Assert.Same(document, app.Main.CurrentActivatedPaintDocument);

                // The row's own download saves the same .sef file as the list's download.
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                Gui.Answers.Enqueue(folder);
                Press(row, "ptbDown");
                Assert.Equal("下载完成", Gui.Messages.Last());
                Assert.True(File.Exists(Path.Combine(folder, "配电柜标牌.sef")));

                Show(file, "btnTemplate");
                row = Rows(file)[0];
                Check(row);
                // Opening the template adds a second document and switches the printer to series
                // value 3.
                Press(row, "ptbOpen");
                Assert.Equal(2, app.Main.MdiChildren.Length);
                Assert.Equal(PrinterSeries.ES70, app.Main._currentPrinter);

                Show(file, "btnPicture");
                row = Rows(file)[0];
                Check(row);
                // A picture opens in the viewer window at the server picture's 8 by 6 size and
                // adds no document.
                Press(row, "ptbOpen");
                PictureBoxShow viewer = Application.OpenForms.OfType<PictureBoxShow>().Single();
                Assert.Equal(new Size(8, 6), viewer.Controls["panelPicture"].Controls.OfType<PictureBox>().Single().Image.Size);
                Assert.Equal(2, app.Main.MdiChildren.Length);

                // A row downloads by its own kind, not by the kind another row was loaded with since.
                new PaintFileItemList().LoadFileItemList(1, "线缆标签", "线缆标签", "", "", "", "1");
                Gui.Answers.Enqueue(Path.Combine(folder, "图片副本.png"));
                Press(row, "ptbDown");
                Assert.True(File.Exists(Path.Combine(folder, "图片副本.png")));
            });
        }

        [Fact]
        public void ATileShowsItsPreviewNameTypeAndSpecification()
        {
            Gui.Run(() =>
            {
                // Creates the picture folder of a user named preview in the server's data, from
                // which the loop below serves its images.
                Directory.CreateDirectory(Path.Combine(Cloud.Data, "files", "preview", "images"));
                PaintModuleList tile = new PaintModuleList();
                // More previews than one host's two connections: each response is closed once read.
                for (int i = 0; i < 3; i++)
                {
                    // Each preview differs in width, so the size check shows that the tile took
                    // the image just fetched.
                    new Bitmap(30 + i, 10).Save(Path.Combine(Cloud.Data, "files", "preview", "images", i + ".png"), ImageFormat.Png);
                    tile.ModuleItemList(1, "id1", "配电柜标牌二号", "配电柜标牌二号", "套管", "http://127.0.0.1:8888/files/preview/images/" + i + ".png", "6.0");
                    Assert.Equal(new Size(30 + i, 10), Gui.Get<PictureBox>(tile, "ptbImage").BackgroundImage.Size);
                }
                // An unreachable preview still fills the text: the short name unchanged, the type
                // with a colon appended, the specification as given and the ID in panel1.Tag.
                tile.ModuleItemList(1, "id2", "线缆", "线缆", "贴纸", "http://127.0.0.1:1/none.png", "9mm");
                Assert.Equal("线缆", Gui.Get<Label>(tile, "lblFileName").Text);
                Assert.Equal("贴纸:", Gui.Get<Label>(tile, "lblType").Text);
                Assert.Equal("9mm", Gui.Get<Label>(tile, "lblSpec").Text);
                Assert.Equal("id2", tile.Controls["panel1"].Tag);
                tile.ModuleItemList(1, "id3", "配电柜标牌二号", "配电柜标牌二号", "套管", "", "6.0");
                // With no preview URL the tile shows a 192 by 52 image, and a seven-character name
                // is cut to six plus an ellipsis.
                Assert.Equal(new Size(192, 52), Gui.Get<PictureBox>(tile, "ptbImage").BackgroundImage.Size);
                Assert.Equal("配电柜标牌二...", Gui.Get<Label>(tile, "lblFileName").Text);
                // Entering the short name swaps in the full name, and leaving the full name swaps
                // back.
                Gui.Raise(Gui.Get<Label>(tile, "lblFileName"), "OnMouseEnter");
                Assert.True(Gui.Get<Label>(tile, "lblFileNameAll").Visible);
                Gui.Raise(Gui.Get<Label>(tile, "lblFileNameAll"), "OnMouseLeave");
                Assert.True(Gui.Get<Label>(tile, "lblFileName").Visible);

                PaintRestList rest = new PaintRestList();
                // A six-character name is not shortened, and the tag holds the full file name.
                rest.RestItemList(3, "图片一号样张", "图片一号样张.png", "");
                Assert.Equal("图片一号样张", Gui.Get<Label>(rest, "lblFileName").Text);
                Assert.Equal("图片一号样张.png", rest.Controls["panel1"].Tag);
                // A click on the checkbox shows through IsChecked.
                Gui.Raise(Gui.Get<CheckBox>(rest, "cbkBox"));
                Assert.True(rest.IsChecked);
            });
        }
    }
}
