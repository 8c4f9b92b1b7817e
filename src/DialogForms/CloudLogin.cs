/*
 * Runs a phone-number login dialog against the cloud server. Requesting a code starts a one-second
 * countdown that hides the request label until it reaches zero, and the server's code is kept for
 * comparison at login. On a match, the customer is fetched by phone, or created and then fetched
 * again. SaveLoginTime then records the login in a local JSON file and sets ShareMemery.ID, and
 * ShowCloudHomePage swaps this form for a CloudHomePage inside the same parent. messageCode is the
 * only state shared between the request and login handlers.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Vellevia.Forms;

namespace VelnoTix.DialogForms
{
    public partial class CloudLogin : Form
    {
        /// <summary>
        /// Holds the code from the last successful request. It starts empty, and the login handler
        /// rejects empty input first, so no login can pass before a request succeeds.
        /// </summary>
        private string messageCode = "";
        /// <summary>
        /// Passed on unchanged to any CloudHomePage this form creates.
        /// </summary>
        private PrinterSeries _currentPrinter;
        public CloudLogin(PrinterSeries currentPrinter)
        {
            this._currentPrinter = currentPrinter;
            InitializeComponent();
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloudLogin_Load(object sender, EventArgs e)
        {
            // Only the request label shows at first. The countdown labels sit in the same spot and
            // appear only while the timer runs.
            this.lblTimerCnt.Visible = false;
            this.lblTimerContent.Visible = false;
            this.lblGetMessageCode.Visible = true;
        }

        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblGetMessageCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts exactly 11 digits, where the first is 1 and the second is 3 to 9.
                // Spaces, a leading plus or any other form is refused before any request is sent.
                Regex regex = new Regex(@"^1[3-9]\d{9}$");
                if (!regex.IsMatch(this.txtExTel.Text))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("请输入正确手机号！"));
                    return;
                }
                // The countdown starts before the request is sent, so even a failed request hides
                // the request label until the timer reaches zero.
                this.timerMessage.Start();
                this.lblGetMessageCode.Visible = false;
                this.lblTimerCnt.Visible = true;
                this.lblTimerContent.Visible = true;
                string url= WebApiUtils.CloudServer + "/api/upload/GetMessageCode?tel=" + txtExTel.Text;
                // A null response or a non-zero ResultCode counts as failure. A network or parse
                // exception lands in the catch with the same message, and in either case
                // messageCode keeps its previous value.
                Result resultData=JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet(url));
                if (resultData!=null&&resultData.ResultCode == 0)
                {
                    this.messageCode = resultData.ResultValue.ToString();
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("验证码获取失败！"));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("验证码获取失败！"));
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picLogion_Click(object sender, EventArgs e)
        {
            try
            {
                Regex regex = new Regex(@"^1[3-9]\d{9}$");
                if (!regex.IsMatch(this.txtExTel.Text))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("请输入正确手机号！"));
                    return;
                }
                if (string.IsNullOrEmpty(this.txtExMessageCode.Text))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("请重新输入验证码"));
                    return;
                }
                // This is an exact, case-sensitive comparison with the code the server returned,
                // so whitespace typed around the code makes it fail.
                if (!this.messageCode.Equals(this.txtExMessageCode.Text))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("验证码不正确，请重新输入"));
                    return;
                }
                Customer customer = null;
                //根据电话号码查询用户
                string customerResult = WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetCustomer?tel=" + this.txtExTel.Text);
                // A zero ResultCode means the phone already has a customer record. Any other
                // response falls through to creating one.
                Result customerData = JsonConvert.DeserializeObject<Result>(customerResult);
                if (customerData != null && customerData.ResultCode == 0)
                {
                    customer = JsonConvert.DeserializeObject<Customer>(customerData.ResultValue.ToString());
                    SaveLoginTime(customer);
                    ShowCloudHomePage();
                }
                else
                {
                    customer = new Customer()
                    {
                        Tel = this.txtExTel.Text
                    };
                    // The new customer is posted with only Tel set. It is then looked up again, so
                    // the server's saved record, including its ID, is what gets stored locally.
                    string saveCustomerResult = WebApiUtils.HttpPost(WebApiUtils.CloudServer + "/api/upload/SaveCustomer", JsonConvert.SerializeObject(customer));
                    Result saveCustomerData = JsonConvert.DeserializeObject<Result>(saveCustomerResult);
                    if (saveCustomerData != null && saveCustomerData.ResultCode == 0)
                    {
                        //根据电话号码查询用户
                        customerResult = WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetCustomer?tel=" + this.txtExTel.Text);
                        customerData = JsonConvert.DeserializeObject<Result>(customerResult);
                        if (customerData != null && customerData.ResultCode == 0)
                        {
                            customer = JsonConvert.DeserializeObject<Customer>(customerData.ResultValue.ToString());
                            SaveLoginTime(customer);
                            ShowCloudHomePage();
                        }
                        else
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("登录失败,请稍后再试!"));
                        }
                    }
                    else
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("登录失败,请稍后再试!"));
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("登录失败,请稍后再试!"));
            }

        }
        /// <summary>
        /// 倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerMessage_Tick(object sender, EventArgs e)
        {
            // The label text itself is the counter. Starting at 60 with a 1000 ms interval, it
            // reads 59 after the first tick and 0 after the sixtieth.
            int cnt = Convert.ToInt32(this.lblTimerCnt.Text);
            cnt--;
            this.lblTimerCnt.Text = cnt.ToString();
            if (Convert.ToInt32(lblTimerCnt.Text) == 0)
            {
                this.lblTimerCnt.Visible = false;
                this.lblTimerContent.Visible = false;
                this.lblGetMessageCode.Visible = true;
                // Resetting the text to 60 readies the next request, which counts down from this
                // label again.
                this.lblTimerCnt.Text = "60";
                this.timerMessage.Stop();
            }
        }
        #region(登录数据操作)
        /// <summary>
        /// 保存登录日志
        /// </summary>
        /// <param name="customer"></param>
        private void SaveLoginTime(Customer customer)
        {
            try
            {
                // The history file sits next to the executable. An empty file is created first so
                // the read below has a file to read.
                string loginPath = Application.StartupPath + @"\SaveCustomerMessage.json";
                //文件不存在创建文件
                if (!File.Exists(loginPath))
                {
                    FileStream fs = new FileStream(loginPath, FileMode.Create, FileAccess.ReadWrite);
                    fs.Close();
                }
                //登录时间
                LoginRecord loginRecord = new LoginRecord();
                loginRecord.LoginTime= DateTime.Now.ToString("yyyy/MM/dd HH：mm");
                // An empty file deserializes to null, which sends control to the else branch that
                // starts a fresh list.
                List<Customer> customerList = JsonConvert.DeserializeObject<List<Customer>>(File.ReadAllText(loginPath));
                if (customerList != null)
                {
                    bool isExited = false;
                    for (int i = 0; i < customerList.Count; i++)
                    {
                        // Every stored customer loses the last-login flag, and only the matching
                        // one gets it back below.
                        customerList[i].LastLogin = false;
                        if (customer.Tel.Trim() == customerList[i].Tel.Trim())
                        {
                            // Keeps at most three login times per customer. With three stored, the
                            // oldest is dropped and LoginCount is set to 2, so after the add it
                            // reads 3.
                            if (customerList[i].LoginTimes.Count >= 3)
                            {
                                customerList[i].LoginTimes.RemoveAt(0);
                                customerList[i].LoginCount = 2;
                            }
                            customerList[i].ID = customer.ID;
                            customerList[i].LoginTimes.Add(loginRecord);
                            customerList[i].LoginCount += 1;
                            customerList[i].LastLogin = true;
                            isExited = true;
                        }
                    }
                    if (!isExited)
                    {
                        // Keeps at most three customers. A new phone pushes out index 0, the entry
                        // added earliest.
                        if (customerList.Count >= 3)
                        {
                            customerList.RemoveAt(0);
                        }
                        customer.LoginTimes = new List<LoginRecord>() { loginRecord };
                        customer.LoginCount += 1;
                        customer.LastLogin = true;
                        customerList.Add(customer);
                    }

                    //共享数据
                    ShareMemery.ID = customer.ID;
                    // The whole list is written back over the file after ShareMemery.ID is set
                    // from the customer just logged in.
                    File.WriteAllText(loginPath, JsonConvert.SerializeObject(customerList));
                }
                else
                {
                    customerList = new List<Customer>();
                    customer.LoginTimes = new List<LoginRecord>() { loginRecord };
                    customer.LastLogin = true;
                    customer.LoginCount += 1;
                    customerList.Add(customer);
                    //共享数据
                    ShareMemery.ID = customer.ID;
                    File.WriteAllText(loginPath, JsonConvert.SerializeObject(customerList));
                }


            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// 页面跳转硕方云首页
        /// </summary>
        private void ShowCloudHomePage()
        {
            bool isExited = false;
            // Parent must be set, since this form is hosted as a child control. An existing
            // CloudHomePage among its siblings is reused rather than creating a second one.
            foreach (Control c in Parent.Controls)
            {
                if (c is CloudHomePage)
                {
                    Hide();
                    c.Show();
                    isExited = true;
                    break;
                }
            }
            if (!isExited)
            {
                CloudHomePage cloudHomePage = new CloudHomePage(this._currentPrinter);
                cloudHomePage.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before the form is added to Parent.Controls, because
                // WinForms will not add a top-level form as a child control.
                cloudHomePage.TopLevel = false;
                Parent.Controls.Add(cloudHomePage);
                Hide();
                cloudHomePage.Show();
                // RefreshData runs only on a newly created page. A reused page is shown with the
                // data it already holds.
                cloudHomePage.RefreshData();

            }
        }
    }
}
