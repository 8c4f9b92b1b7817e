/*
 * Covers the phone-and-code login: opening the cloud window, requesting a code, refusing empty or
 * wrong codes, signing in new and known customers, and the local login record. Most tests drive
 * the real forms through App on the GUI thread. The record test calls the private SaveLoginTime
 * directly and reads SaveCustomerMessage.json back through Saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using VelnoTix.DialogForms;
using Xunit;

namespace VelnoTix.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Kept next to the program, so it persists between tests unless a test deletes it.
        /// </summary>
        static readonly string LoginFile = Path.Combine(Application.StartupPath, "SaveCustomerMessage.json");

        static List<Customer> Saved() => JsonConvert.DeserializeObject<List<Customer>>(File.ReadAllText(LoginFile));

        [Fact]
        public void StartOpensTheCloudWindowWithTheLogin()
        {
            Gui.Run(() =>
            {
                App app = App.Start();
                Assert.True(app.CloudWindow.Visible);
                Assert.True(app.Login.Visible);
                Assert.True(Gui.Get<Label>(app.Login, "lblGetMessageCode").Visible);
                Assert.False(Gui.Get<Label>(app.Login, "lblTimerCnt").Visible);

                // Closing the cloud window on the personal center, also after an account switch, leaves
                // MainForm running.
                app.LogIn("13700000001");
                app.CloudWindow.Close();
                // Closing the window disposes it; App.Open then reaches a new one through the menu
                // item.
                Assert.True(app.CloudWindow.IsDisposed);
                app.Open();
                Assert.True(app.Login.Visible);
                CloudHomePage page = app.LogIn("13700000001");
                // ReturnLogin puts a new CloudLogin in the page, so App.Login must point at it
                // before the next login.
                Gui.Get<CloudHome>(page, "cloudHome").ReturnLogin();
                app.Login = page.Controls.OfType<CloudLogin>().Single();
                app.LogIn("13700000001");
                app.CloudWindow.Close();
                // The pump lets the close finish before MainForm is checked.
                Gui.Pump(200);
                Assert.True(app.Main.Visible);
                Assert.False(app.Main.IsDisposed);
            });
        }

        [Fact]
        public void GetCodeRefusesAWrongPhoneAndCountsDownForARightOne()
        {
            Gui.Run(() =>
            {
                App app = App.Start();
                // This 11-digit number is rejected: one message box, and no countdown starts.
                app.GetCode("12345678901");
                Assert.Equal(new[] { "请输入正确手机号！" }, Gui.Messages);
                Assert.False(Gui.Get<Label>(app.Login, "lblTimerCnt").Visible);

                app.GetCode("16600000002");
                Assert.NotNull(Cloud.Code("16600000002"));
                Assert.False(Gui.Get<Label>(app.Login, "lblGetMessageCode").Visible);
                Label count = Gui.Get<Label>(app.Login, "lblTimerCnt");
                Assert.True(count.Visible);
                // The countdown starts from 60 and must reach 59 within three seconds. No message
                // box appears for a valid number.
                Gui.Until(() => count.Text == "59", 3000);
                Assert.Single(Gui.Messages);
            });
        }

        [Fact]
        public void LogInRefusesEmptyAndWrongCodesThenSavesANewCustomer()
        {
            Gui.Run(() =>
            {
                // An empty customer list makes the server register the number as new.
                Cloud.Seed(new object[0], new object[0]);
                App app = App.Start();
                app.GetCode("13700000003");
                app.EnterCode("");
                app.EnterCode("0");
                // Empty input and a wrong code each raise their own message, in that order, and
                // neither opens the home page.
                Assert.Equal(new[] { "请重新输入验证码", "验证码不正确，请重新输入" }, Gui.Messages);
                Assert.False(app.Login.Parent.Controls.OfType<CloudHomePage>().Any());

                app.EnterCode(Cloud.Code("13700000003"));
                // On the right code, the server adds the number to its customers file.
                Assert.Contains("\"13700000003\"", File.ReadAllText(Path.Combine(Cloud.Data, "customers.json")));
                Assert.True(app.Login.Parent.Controls.OfType<CloudHomePage>().Single().Visible);
                Assert.False(app.Login.Visible);
                Customer saved = Saved().Single(c => c.Tel == "13700000003");
                Assert.True(saved.LastLogin);
                // The first customer on an empty server gets ID 1, and the local record marks it
                // as the last login.
                Assert.Equal("1", saved.ID);
            });
        }

        [Fact]
        public void LogInTakesAKnownCustomerStraightAway()
        {
            Gui.Run(() =>
            {
                Cloud.Seed(new[] { new { ID = "5", Tel = "19900000004", Email = "", Address = "", IndustryId = "" } }, new object[0]);
                App app = App.Start();
                app.LogIn("19900000004");
                // A known number keeps its server ID 5 and is not added a second time.
                Assert.Equal("5", Saved().Single(c => c.LastLogin).ID);
                Assert.Single(JsonConvert.DeserializeObject<List<Customer>>(File.ReadAllText(Path.Combine(Cloud.Data, "customers.json"))));
            });
        }

        [Fact]
        public void TheLoginRecordKeepsThreeAccountsAndThreeTimesEach()
        {
            Gui.Run(() =>
            {
                File.Delete(LoginFile);
                // Built directly, without a window, since only its saving method is exercised.
                CloudLogin login = new CloudLogin(default);
                foreach (string tel in new[] { "13600000001", "13600000002", "13600000003", "13600000004", "13600000004", "13600000004", "13600000004" })
                {
                    // The ID is the number's last digit; for example, 13600000004 gives 4.
                    Gui.Call(login, "SaveLoginTime", new Customer { ID = tel.Substring(10), Tel = tel });
                }
                List<Customer> saved = Saved();
                // Seven saves for four accounts. The first account drops out when the fourth
                // arrives, leaving the other three in order. The fourth account's four saves leave
                // three times and a count of 3, and only it is marked last.
                Assert.Equal(new[] { "13600000002", "13600000003", "13600000004" }, saved.Select(c => c.Tel));
                Assert.Equal(3, saved[2].LoginTimes.Count);
                Assert.Equal(3, saved[2].LoginCount);
                Assert.Equal(new[] { false, false, true }, saved.Select(c => c.LastLogin));
            });
        }
    }
}
