/*
 * Checks the personal center shown after login: the account's details and lists, and the
 * background load that downloads and counts the user's files. Each test seeds the server's
 * customer and template files, and where needed the local login record, before App.Start. It then
 * logs in and reads private labels and panels through Gui.Get.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;
using Xunit;

namespace VelnoTix.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// Builds one templates.json entry in the shape the server reads. By default it belongs to
        /// customer 7 with device type 0 and carries a fixed Content.
        /// </summary>
        public static object Template(string id, string name, bool isTemplate, int deviceType = 0, string customerId = "7", string time = "2026-11-02T09:30:00", string content = "{\"PrinterSerie\":{\"PrinterSerie\":2}}")
        {
            return new { ID = id, CustomerId = customerId, DeviceType = deviceType, Name = name, IsTemplate = isTemplate, Height = 9, MaterialType = 3, CreateTime = time, ThumbnailUrl = "", Content = content };
        }

        [Fact]
        public void PersonalCenterShowsTheAccountAndGoesBackToTheLogin()
        {
            Gui.Run(() =>
            {
                // The address is longer than 20 characters, so the short label truncates it.
                Cloud.Seed(new[] { new { ID = "3", Tel = "13500000003", Email = "user@example.com", Address = "江苏省南京市玄武区中山路一百号二十一楼三零五室", IndustryId = "电力" } }, new object[0]);
                Customer other = new Customer { ID = "9", Tel = "13500000009", LoginTimes = new System.Collections.Generic.List<LoginRecord> { new LoginRecord { LoginTime = "2026/01/01 08：00" } } };
                Customer self = new Customer { ID = "3", Tel = "13500000003", LoginCount = 1, LoginTimes = new System.Collections.Generic.List<LoginRecord> { new LoginRecord { LoginTime = "2026/02/03 09：10" } } };
                // The local login record lists another account before this one. It is written
                // before start so the account list and login times have data.
                File.WriteAllText(Path.Combine(Application.StartupPath, "SaveCustomerMessage.json"), JsonConvert.SerializeObject(new[] { other, self }));

                App app = App.Start();
                CloudHomePage page = app.LogIn("13500000003");
                CloudHome home = Gui.Get<CloudHome>(page, "cloudHome");
                Assert.True(home.Visible);
                Assert.Equal("13500000003", Gui.Get<Label>(home, "lblAccount").Text);
                Assert.Equal("user@example.com", Gui.Get<Label>(home, "lblEmail").Text);
                Assert.Equal("电力", Gui.Get<Label>(home, "lblIndustry").Text);
                Label address = Gui.Get<Label>(home, "lblAddress"), fullAddress = Gui.Get<Label>(home, "lblAddress1");
                // The short label keeps the first 20 characters followed by six dots.
                Assert.Equal("江苏省南京市玄武区中山路一百号二十一楼三零五室".Substring(0, 20) + "......", address.Text);
                // Hovering reveals a second label with the full text.
                Gui.Raise(address, "OnMouseEnter");
                Assert.True(fullAddress.Visible);
                Assert.Equal("江苏省南京市玄武区中山路一百号二十一楼三零五室", fullAddress.Text);
                // Logging in records the current time, so the last-login label begins with today's
                // date in yyyy/MM/dd form.
                Assert.StartsWith(System.DateTime.Now.ToString("yyyy/MM/dd"), Gui.Get<Label>(home, "lblLastTime").Text);

                Gui.Raise(Gui.Get<Label>(home, "lblMoreRecord"));
                Panel times = Gui.Get<Panel>(home, "panelLoginTime");
                Assert.True(times.Visible);
                // The record panel holds exactly one entry: the time saved for this account in the
                // file, not the login just made.
                Assert.Equal(new[] { "2026/02/03 09：10" }, times.Controls.Cast<Control>().Select(c => c.Text));

                Gui.Raise(Gui.Get<PictureBox>(home, "ptbAccountList"));
                Panel accounts = Gui.Get<Panel>(home, "panelAccount");
                Assert.True(accounts.Visible);
                // Only the other saved account is offered; the logged-in one is left out.
                Label account = accounts.Controls.OfType<Label>().Single();
                Assert.Equal("13500000009", account.Text);
                // Choosing another account leaves the personal center: panelMax hides and the
                // login shows again.
                Gui.Raise(account);
                Assert.False(page.Controls["panelMax"].Visible);
                Assert.True(page.Controls.OfType<CloudLogin>().Single().Visible);
            });
        }

        [Fact]
        public void BackgroundLoadFetchesTheUsersFilesForThePrintersDevice()
        {
            Gui.Run(() =>
            {
                // Of the five entries, only 1 and 2 are ordinary files of customer 7 for device
                // type 4. Entry 3 is a template, 4 has device type 0, and 5 belongs to customer 8.
                Cloud.Seed(new[] { new { ID = "7", Tel = "13500000007", Email = "", Address = "", IndustryId = "" } }, new[]
                {
                    Template("1", "文件一", false, 4), Template("2", "文件二", false, 4), Template("3", "模板一", true, 4),
                    Template("4", "别的设备", false, 0), Template("5", "别人的", true, 4, "8")
                });
                // Files placed under the server's data folder for this number, one per kind, which
                // the load is expected to download.
                foreach (string kind in new[] { "images", "excel" }) Directory.CreateDirectory(Path.Combine(Cloud.Data, "files", "13500000007", kind));
                File.WriteAllBytes(Path.Combine(Cloud.Data, "files", "13500000007", "images", "图 一.png"), new byte[] { 1, 2, 3 });
                File.WriteAllBytes(Path.Combine(Cloud.Data, "files", "13500000007", "excel", "清单.xlsx"), new byte[] { 4, 5 });

                App app = App.Start();
                // The expected results below treat this printer series as device type 4.
                app.Main._currentPrinter = PrinterSeries.XS45;
                app.GetCode("13500000007");
                Gui.Get<TextBox>(app.Login, "txtExMessageCode").Text = Cloud.Code("13500000007");
                // Skipping the pump keeps the loading picture on screen, so the assertion can see
                // the load in progress before Until waits for it to end.
                Gui.Raise(Gui.Get<PictureBox>(app.Login, "picLogion"), pump: false);
                CloudHomePage page = app.Login.Parent.Controls.OfType<CloudHomePage>().Single();
                PictureBox loading = Gui.Get<PictureBox>(page, "ptbLoging");
                Assert.True(loading.Visible);
                Gui.Until(() => !loading.Visible);

                // The server's images and excel files land in local ImagesFiles and ExcelFiles
                // byte for byte, with names kept, spaces included.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Cloud.UserFolder("13500000007", "ImagesFiles"), "图 一.png")));
                Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(Path.Combine(Cloud.UserFolder("13500000007", "ExcelFiles"), "清单.xlsx")));
                // Only the two ordinary files for this customer and device reach the shared list.
                // The template, the other device's entry and the other customer's entry are left
                // out.
                Assert.Equal(new[] { "文件一", "文件二" }, ShareMemery.Files.Select(f => f.Name));
                CloudHome home = Gui.Get<CloudHome>(page, "cloudHome");
                // Counts shown: two files, one template, one image and one spreadsheet, each
                // followed by a counter character.
                Assert.Equal("2个", Gui.Get<Label>(home, "lblSUP").Text);
                Assert.Equal("1个", Gui.Get<Label>(home, "lblModel").Text);
                Assert.Equal("1个", Gui.Get<Label>(home, "lblImg").Text);
                Assert.Equal("1个", Gui.Get<Label>(home, "lblExcel").Text);
            });
        }
    }
}
