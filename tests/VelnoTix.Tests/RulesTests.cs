/*
 * Checks rules that need no server: the pager's search, time order and page moves, the language
 * tables used by the login, and a few public types. The tests that create controls run on the Gui
 * thread; the last one needs no controls and runs directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using VelnoTix.DialogForms;
using VelnoTix.Global;
using VelnoTix.UserControls;
using Xunit;

namespace VelnoTix.Tests
{
    public class RulesTests
    {
        [Fact]
        public void ThePagerSearchesOrdersByTimeAndPages()
        {
            Gui.Run(() =>
            {
                // Names alternate by index: even indexes use the first prefix, odd ones the
                // second, and each name ends in its index. Ordered by time from oldest to newest,
                // the indexes run 4, 2, 0, 3, 1.
                List<FileMessage> files = new[] { "2026/11/2 9:00:00", "2026/12/1 8:00:00", "2026/1/15 7:00:00", "2026/11/20 6:00:00", "2025/12/31 5:00:00" }
                    .Select((time, i) => new FileMessage { FileName = (i % 2 == 0 ? "标签" : "清单") + i, FileTime = time }).ToList();
                PaintDataPaging pager = new PaintDataPaging();

                // Newest first, page 1 of size 2 gives indexes 1 and 3. Five rows at two per page
                // make three pages, and the last holds index 4 alone.
                PageBox page = pager.Pagination(files, "", 1, 2, true, true);
                Assert.Equal(new[] { "清单1", "清单3" }, page.Data.Select(f => f.FileName));
                Assert.Equal(2, page.PageLength);
                page = pager.Pagination(files, "", 3, 2, true, true);
                Assert.Equal(new[] { "标签4" }, page.Data.Select(f => f.FileName));
                Assert.Equal("3 / 3", Gui.Get<Label>(pager, "lblPage").Text);

                // With the fourth argument false, the order turns to oldest first.
                page = pager.Pagination(files, "", 1, 8, false, true);
                Assert.Equal(new[] { "标签4", "标签2", "标签0", "清单3", "清单1" }, page.Data.Select(f => f.FileName));
                // The search keeps only names containing the text; no match gives a PageLength of
                // 0.
                page = pager.Pagination(files, "标签", 1, 8, true, false);
                Assert.Equal(new[] { "标签0", "标签2", "标签4" }, page.Data.Select(f => f.FileName));
                page = pager.Pagination(files, "没有", 1, 8, true, true);
                Assert.Equal(0, page.PageLength);

                List<int[]> raised = new List<int[]>();
                pager.MyEvent += (index, size) => raised.Add(new[] { index, size });
                // From page 2, Next raises (3, 2). The handler only records, so the pager stays on
                // page 2 and Prev raises (1, 2). On page 3 of 3, Next raises nothing.
                pager.Pagination(files, "", 2, 2, true, true);
                Gui.Raise(Gui.Get<Label>(pager, "lblNext"));
                Gui.Raise(Gui.Get<Label>(pager, "lblPrev"));
                pager.Pagination(files, "", 3, 2, true, true);
                Gui.Raise(Gui.Get<Label>(pager, "lblNext"));
                Assert.Equal(new[] { new[] { 3, 2 }, new[] { 1, 2 } }, raised);
            });
        }

        [Fact]
        public void TextsAndMessagesFollowTheUsersLanguage()
        {
            Gui.Run(() =>
            {
                CloudLogin login = new CloudLogin(default);
                // Relabels the control and reports the language that was loaded.
                MultiLanguage.LoadLeftAndRight(login, "en-US", out string languageModle);
                Assert.Equal("en-US", languageModle);
                Assert.Equal("Get code", Gui.Get<Label>(login, "lblGetMessageCode").Text);
                Assert.Equal("s to resend", Gui.Get<Label>(login, "lblTimerContent").Text);
                Assert.Equal("60", Gui.Get<Label>(login, "lblTimerCnt").Text);
                // GetContorlText takes no language, so it translates by the last loaded one.
                // Loading zh-CN afterwards puts the texts back for tests that compare the original
                // messages.
                Assert.Equal("Please enter a valid phone number!", MultiLanguage.GetContorlText("请输入正确手机号！"));

                MultiLanguage.LoadLeftAndRight(new CloudLogin(default), "zh-CN", out languageModle);
                Assert.Equal("请输入正确手机号！", MultiLanguage.GetContorlText("请输入正确手机号！"));
            });
        }

        [Fact]
        public void TheTypesForOutsideCallersWork()
        {
            // Runs without the GUI thread, since it only builds delegates and reads enum values.
            string got = null;
            BarCodeForm.BarCodeHandler handler = (sender, e) => got = e.StrName;
            // The event arguments carry the constructor's value in StrName.
            handler(null, new BarCodeEventArgs("6901234567892"));
            BarCodeControlCodeHandler codeHandler = value => got += "|" + value;
            codeHandler("A1");
            Assert.Equal("6901234567892|A1", got);
            // SQL is the enum's zero value, and MySql is 5.
            Assert.Equal(DBCategory.SQL, default(DBCategory));
            Assert.Equal(DBCategory.MySql, (DBCategory)5);
        }
    }
}
