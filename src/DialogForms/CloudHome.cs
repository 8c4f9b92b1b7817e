/*
 * A WinForms page that shows the cloud account most recently used on this machine, its login
 * history, its other saved accounts and counts of its cloud files. On load, LoginInfo reads the
 * saved customer list from a JSON file beside the executable, queries the cloud server for the
 * last-used account's profile and fills labels and two collapsible panels. Clicking a category
 * tile records a number in ShareMemery and asks the owning CloudHomePage to switch views. That
 * owner raises refreshUI to update the four counts from ShareMemery. Choosing another account
 * swaps this page for a CloudLogin page held three container levels up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
	public class CloudHome : Form
	{
		/// <summary>
		/// Passed on to any CloudLogin that ReturnLogin creates, so it is kept before the designer
		/// code runs.
		/// </summary>
		private PrinterSeries _currentPrinter;
		private Panel panelAccount;
		private Panel panelLoginTime;
		private PictureBox ptbLoginRecordList;
		private Label lblMoreRecord;
		private Label lblImg;
		private Label lblModel;
		private Label lblExcel;
		private Label lblSUP;
		private PictureBox ptbImg;
		private PictureBox ptbModel;
		private PictureBox ptbExcel;
		private PictureBox ptbSUP;
		private Label lblCloud;
		private PictureBox ptbAccountList;
		private Label lblMoreAccount;
		private Label lblLastTime;
		private Label lblLastLogin;
		private Label lblVellevia;
		private Label lblAddress;
		private Label lblSite;
		private Label lblEmail;
		private Label lblMailBox;
		private Label lblIndustry;
		private Label lblTrade;
		private Label lbline;
		private PictureBox ptbQRCode;
		private Label lblAccount;
		private Label lblAccountID;
		private Label lblAddress1;
		private IContainer components = null;

		public CloudHome(PrinterSeries currentPrinter)
		{
			_currentPrinter = currentPrinter;
			InitializeComponent();
		}

		/// <summary>
		/// Owner must be a CloudHomePage, or the cast below throws; the subscription lets that page
		/// push count updates later through RefreshUI.
		/// </summary>
		private void CloudHome_Load(object sender, EventArgs e)
		{
			LoginInfo();
			lbline.AutoSize = false;
			lbline.BorderStyle = BorderStyle.Fixed3D;
			panelAccount.Visible = false;
			panelLoginTime.Visible = false;

			((CloudHomePage) (Owner)).refreshUI += new CloudHomePage.RefreshUI(RefreshUI);
		}

		/// <summary>
		/// Toggles the account panel and swaps the arrow icon, loading the image file from the
		/// Resources folder on each click.
		/// </summary>
		private void ptbAccountList_Click(object sender, EventArgs e)
		{
			if (panelAccount.Visible == true)
			{
				ptbAccountList.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云-up2.png"));
				panelAccount.Visible = false;
			}
			else
			{
				ptbAccountList.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云-down2.png"));
				panelAccount.Visible = true;
			}
		}

		private void ptbLoginRecordList_Click(object sender, EventArgs e)
		{
			if (panelLoginTime.Visible == true)
			{
				ptbLoginRecordList.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云-up2.png"));
				panelLoginTime.Hide();
			}
			else
			{
				ptbLoginRecordList.Image = Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "硕方云-down2.png"));
				panelLoginTime.Show();
			}
		}

		private void pic_MouseEnter(object sender, EventArgs e)
		{
			Cursor = Cursors.Hand;
		}

		private void pic_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
		}

		private void panelAccount_Click(object sender, EventArgs e)
		{
			ReturnLogin();
		}

		/// <summary>
		/// Each tile writes its own number (1 to 4) to ShareMemery.Number before calling
		/// SetMyDocument, so the owner must read that value during the call.
		/// </summary>
		private void ptbSUP_Click(object sender, EventArgs e)
		{
			ShareMemery.Number = 1;
			((CloudHomePage) (Owner)).SetMyDocument();
		}

		private void ptbModel_Click(object sender, EventArgs e)
		{
			ShareMemery.Number = 4;
			((CloudHomePage) (Owner)).SetMyDocument();
		}

		private void ptbImg_Click(object sender, EventArgs e)
		{
			ShareMemery.Number = 3;
			((CloudHomePage) (Owner)).SetMyDocument();
		}

		private void ptbExcel_Click(object sender, EventArgs e)
		{
			ShareMemery.Number = 2;
			((CloudHomePage) (Owner)).SetMyDocument();
		}

		/// <summary>
		/// Any exception, such as a missing file, bad JSON or a failed request, is swallowed,
		/// leaving the designer defaults on screen.
		/// </summary>
		public void LoginInfo()
		{
			try
			{
				// Starts at -22 so that adding 30 before each label places the first at y=8, then
				// 38, 68, and so on.
				int accountTop = -22;

				string path = Application.StartupPath + "\\SaveCustomerMessage.json";
				List<Customer> customer = JsonConvert.DeserializeObject<List<Customer>>(File.ReadAllText(path));
				if (customer == null)
					return;
				// Orders accounts by descending login count, so the other-account list is shown
				// most-used first.
				customer = customer.OrderByDescending(s => s.LoginCount).ToList();
				for (int l = 0; l < customer.Count; l++)
				{
					List<LoginRecord> data = customer[l].LoginTimes.OrderByDescending(s => s.LoginTime).ToList();
					// Only the account flagged LastLogin fills the detail labels and ShareMemery;
					// every other account becomes a clickable entry in panelAccount.
					if (customer[l].LastLogin)
					{
						int recordTop = -22;
						lblAccount.Text = customer[l].Tel;
						ShareMemery.Tel = customer[l].Tel;
						ShareMemery.ID = customer[l].ID;
						Result result =
							JsonConvert.DeserializeObject<Result>(
								WebApiUtils.HttpGet(WebApiUtils.CloudServer + "/api/upload/GetCustomer?tel=" + customer[l].Tel));
						// When the server returns nothing or code -1, this account's details stay
						// unfilled and the loop moves on.
						if (result == null || result.ResultCode == -1)
							continue;
						// ResultValue is turned back into JSON and then read as a Customer, which
						// converts whatever object the deserializer produced.
						Customer entity =
							JsonConvert.DeserializeObject<Customer>(JsonConvert.SerializeObject(result.ResultValue));
						lblEmail.Text = entity.Email;
						// Addresses longer than 20 characters are cut to 20 plus an ellipsis; the
						// full text sits in the hidden lblAddress1, which the hover handlers swap
						// in.
						if (entity.Address.Length > 20)
							lblAddress.Text = entity.Address.Substring(0, 20) + "......";
						else
							lblAddress.Text = entity.Address;
						lblAddress1.Visible = false;
						lblAddress1.Text = entity.Address;
						lblIndustry.Text = entity.IndustryId;
						// After sorting newest first, element 0 is the last login shown on its
						// own, and Skip(1) keeps it out of the history list.
						lblLastTime.Text = data[0].LoginTime;
						data = data.Skip(1).ToList();
						if (data.Count > 0)
						{
							for (int j = 0; j < data.Count; j++)
							{
								Label lb = new Label();
								lb.Text = data[j].LoginTime;
								FontFamily family = new FontFamily("微软雅黑");
								Font font = new Font(family, 10);
								lb.Location = new Point(10, recordTop += 30);
								lb.Font = font;
								lb.Size = new Size(145, 20);
								panelLoginTime.Controls.Add(lb);
							}
						}
						else
						{
							Label lb = new Label();
							lb.Text = "首次登录";
							FontFamily family = new FontFamily("微软雅黑");
							Font font = new Font(family, 10);
							lb.Location = new Point(10, recordTop += 30);
							lb.Font = font;
							lb.Size = new Size(145, 20);
							panelLoginTime.Controls.Add(lb);
						}
					}
					else
					{
						Label lb = new Label();
						lb.Text = customer[l].Tel;
						FontFamily family = new FontFamily("微软雅黑");
						Font font = new Font(family, 10);
						lb.Location = new Point(10, accountTop += 30);
						lb.Font = font;
						lb.Size = new Size(145, 20);
						lb.Click += LblAccount_Click;
						panelAccount.Controls.Add(lb);
					}
				}
				// With one saved account, an extra entry is added to the account list; clicking it
				// also calls ReturnLogin.
				if (customer.Count == 1)
				{
					Label label = new Label();
					label.Text = "重新绑定账户";
					FontFamily family = new FontFamily("微软雅黑");
					Font font = new Font(family, 10);
					label.Location = new Point(10, accountTop += 30);
					label.Font = font;
					label.Size = new Size(145, 20);
					label.Click += LblAccount_Click;
					panelAccount.Controls.Add(label);
				}
			}
			catch (Exception)
			{
			}
		}

		private void LblAccount_Click(object sender, EventArgs e)
		{
			ReturnLogin();
		}

		/// <summary>
		/// Looks three parents up for an existing CloudLogin and shows it while hiding two levels
		/// up. Otherwise it creates one as a borderless child control, since a top-level form
		/// cannot be added to a Controls collection.
		/// </summary>
		public void ReturnLogin()
		{
			bool isExited = false;

			foreach (Control ctl in Parent.Parent.Parent.Controls)
			{
				if (ctl is CloudLogin)
				{
					Parent.Parent.Hide();
					ctl.Show();
					isExited = true;
					break;
				}
			}
			if(!isExited){
				CloudLogin cl = new CloudLogin(_currentPrinter);
				cl.FormBorderStyle = FormBorderStyle.None;
				cl.TopLevel = false;
				Parent.Parent.Parent.Controls.Add(cl);
				Parent.Parent.Hide();
				cl.Show();
			}
		}

		/// <summary>
		/// Called through the owner's refreshUI event; it reads the four ShareMemery collections,
		/// which must be set beforehand.
		/// </summary>
		public void RefreshUI()
		{
			lblModel.Text = ShareMemery.Templates.Count.ToString() + "个";
			lblSUP.Text = ShareMemery.Files.Count.ToString() + "个";
			lblImg.Text = ShareMemery.ImageUrls.Count.ToString() + "个";
			lblExcel.Text = ShareMemery.ExcelUrls.Count.ToString() + "个";
		}

		/// <summary>
		/// lblAddress and lblAddress1 share a location, so showing one and hiding the other swaps
		/// the shortened address for the full one.
		/// </summary>
		private void lblAddress_MouseEnter(object sender, EventArgs e)
		{
			lblAddress1.Visible = true;
			lblAddress.Visible = false;
		}

		private void lblAddress_MouseLeave(object sender, EventArgs e)
		{
			lblAddress.Visible = true;
			lblAddress1.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout and wires the tiles, arrows and panels to the handlers above;
		/// Load is attached last, so LoginInfo runs only after every control exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelAccount = new Panel();
			this.panelLoginTime = new Panel();
			this.lblMoreRecord = new Label();
			this.lblImg = new Label();
			this.lblModel = new Label();
			this.lblExcel = new Label();
			this.lblSUP = new Label();
			this.lblCloud = new Label();
			this.lblMoreAccount = new Label();
			this.lblLastTime = new Label();
			this.lblLastLogin = new Label();
			this.lblVellevia = new Label();
			this.lblAddress = new Label();
			this.lblSite = new Label();
			this.lblEmail = new Label();
			this.lblMailBox = new Label();
			this.lblIndustry = new Label();
			this.lblTrade = new Label();
			this.lbline = new Label();
			this.lblAccount = new Label();
			this.lblAccountID = new Label();
			this.ptbLoginRecordList = new PictureBox();
			this.ptbImg = new PictureBox();
			this.ptbModel = new PictureBox();
			this.ptbExcel = new PictureBox();
			this.ptbSUP = new PictureBox();
			this.ptbAccountList = new PictureBox();
			this.ptbQRCode = new PictureBox();
			this.lblAddress1 = new Label();
			((ISupportInitialize)(this.ptbLoginRecordList)).BeginInit();
			((ISupportInitialize)(this.ptbImg)).BeginInit();
			((ISupportInitialize)(this.ptbModel)).BeginInit();
			((ISupportInitialize)(this.ptbExcel)).BeginInit();
			((ISupportInitialize)(this.ptbSUP)).BeginInit();
			((ISupportInitialize)(this.ptbAccountList)).BeginInit();
			((ISupportInitialize)(this.ptbQRCode)).BeginInit();
			this.SuspendLayout();
			// 
			// panelAccount
			// 
			this.panelAccount.Location = new Point(91, 96);
			this.panelAccount.Name = "panelAccount";
			this.panelAccount.Size = new Size(200, 78);
			this.panelAccount.TabIndex = 57;
			this.panelAccount.Click += new EventHandler(this.panelAccount_Click);
			this.panelAccount.MouseEnter += new EventHandler(this.pic_MouseEnter);
			this.panelAccount.MouseLeave += new EventHandler(this.pic_MouseLeave);
			// 
			// panelLoginTime
			// 
			this.panelLoginTime.Location = new Point(400, 202);
			this.panelLoginTime.Name = "panelLoginTime";
			this.panelLoginTime.Size = new Size(200, 77);
			this.panelLoginTime.TabIndex = 60;
			this.panelLoginTime.MouseEnter += new EventHandler(this.pic_MouseLeave);
			this.panelLoginTime.MouseLeave += new EventHandler(this.pic_MouseLeave);
			// 
			// lblMoreRecord
			// 
			this.lblMoreRecord.AccessibleName = "更多登录记录";
			this.lblMoreRecord.AutoSize = true;
			this.lblMoreRecord.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblMoreRecord.ForeColor = Color.FromArgb(84, 200, 251);
			this.lblMoreRecord.Location = new Point(306, 177);
			this.lblMoreRecord.Name = "lblMoreRecord";
			this.lblMoreRecord.Size = new Size(93, 20);
			this.lblMoreRecord.TabIndex = 58;
			this.lblMoreRecord.Text = "更多登录记录";
			this.lblMoreRecord.Click += new EventHandler(this.ptbLoginRecordList_Click);
			this.lblMoreRecord.MouseEnter += new EventHandler(this.pic_MouseEnter);
			this.lblMoreRecord.MouseLeave += new EventHandler(this.pic_MouseLeave);
			// 
			// lblImg
			// 
			this.lblImg.AccessibleName = "0个";
			this.lblImg.AutoSize = true;
			this.lblImg.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblImg.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblImg.Location = new Point(680, 475);
			this.lblImg.Name = "lblImg";
			this.lblImg.Size = new Size(39, 24);
			this.lblImg.TabIndex = 55;
			this.lblImg.Text = "0个";
			// 
			// lblModel
			// 
			this.lblModel.AccessibleName = "0个";
			this.lblModel.AutoSize = true;
			this.lblModel.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblModel.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblModel.Location = new Point(481, 475);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new Size(39, 24);
			this.lblModel.TabIndex = 54;
			this.lblModel.Text = "0个";
			// 
			// lblExcel
			// 
			this.lblExcel.AccessibleName = "0个";
			this.lblExcel.AutoSize = true;
			this.lblExcel.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblExcel.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblExcel.Location = new Point(277, 475);
			this.lblExcel.Name = "lblExcel";
			this.lblExcel.Size = new Size(39, 24);
			this.lblExcel.TabIndex = 53;
			this.lblExcel.Text = "0个";
			// 
			// lblSUP
			// 
			this.lblSUP.AccessibleName = "0个";
			this.lblSUP.AutoSize = true;
			this.lblSUP.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblSUP.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblSUP.Location = new Point(77, 475);
			this.lblSUP.Name = "lblSUP";
			this.lblSUP.Size = new Size(39, 24);
			this.lblSUP.TabIndex = 52;
			this.lblSUP.Text = "0个";
			// 
			// lblCloud
			// 
			this.lblCloud.AccessibleName = "云数据";
			this.lblCloud.AutoSize = true;
			this.lblCloud.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblCloud.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblCloud.Location = new Point(30, 241);
			this.lblCloud.Name = "lblCloud";
			this.lblCloud.Size = new Size(51, 20);
			this.lblCloud.TabIndex = 46;
			this.lblCloud.Text = "云数据";
			// 
			// lblMoreAccount
			// 
			this.lblMoreAccount.AccessibleName = "更多账号";
			this.lblMoreAccount.AutoSize = true;
			this.lblMoreAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblMoreAccount.ForeColor = Color.FromArgb(84, 200, 251);
			this.lblMoreAccount.Location = new Point(30, 70);
			this.lblMoreAccount.Name = "lblMoreAccount";
			this.lblMoreAccount.Size = new Size(65, 20);
			this.lblMoreAccount.TabIndex = 44;
			this.lblMoreAccount.Text = "更多账号";
			// 
			// lblLastTime
			// 
			this.lblLastTime.AccessibleName = "2019/01/05，15：46";
			this.lblLastTime.AutoSize = true;
			this.lblLastTime.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblLastTime.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblLastTime.Location = new Point(143, 177);
			this.lblLastTime.Name = "lblLastTime";
			this.lblLastTime.Size = new Size(145, 20);
			this.lblLastTime.TabIndex = 43;
			this.lblLastTime.Text = "2019/01/05，15：46";
			// 
			// lblLastLogin
			// 
			this.lblLastLogin.AccessibleName = "上次登录时间：";
			this.lblLastLogin.AutoSize = true;
			this.lblLastLogin.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblLastLogin.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblLastLogin.Location = new Point(30, 177);
			this.lblLastLogin.Name = "lblLastLogin";
			this.lblLastLogin.Size = new Size(107, 20);
			this.lblLastLogin.TabIndex = 42;
			this.lblLastLogin.Text = "上次登录时间：";
			// 
			// lblVellevia
			// 
			this.lblVellevia.AccessibleName = "Vellevia iprinter";
			this.lblVellevia.AutoSize = true;
			this.lblVellevia.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblVellevia.ForeColor = Color.FromArgb(84, 200, 251);
			this.lblVellevia.Location = new Point(695, 117);
			this.lblVellevia.Name = "lblVellevia";
			this.lblVellevia.Size = new Size(112, 20);
			this.lblVellevia.TabIndex = 41;
			this.lblVellevia.Text = "Vellevia iprinter";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAddress.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblAddress.Location = new Point(377, 105);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new Size(0, 20);
			this.lblAddress.TabIndex = 40;
			this.lblAddress.MouseEnter += new EventHandler(this.lblAddress_MouseEnter);
			this.lblAddress.MouseLeave += new EventHandler(this.lblAddress_MouseLeave);
			// 
			// lblSite
			// 
			this.lblSite.AccessibleName = "地址：";
			this.lblSite.AutoSize = true;
			this.lblSite.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblSite.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblSite.Location = new Point(320, 105);
			this.lblSite.Name = "lblSite";
			this.lblSite.Size = new Size(51, 20);
			this.lblSite.TabIndex = 39;
			this.lblSite.Text = "地址：";
			// 
			// lblEmail
			// 
			this.lblEmail.AutoSize = true;
			this.lblEmail.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblEmail.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblEmail.Location = new Point(377, 71);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new Size(0, 20);
			this.lblEmail.TabIndex = 38;
			// 
			// lblMailBox
			// 
			this.lblMailBox.AccessibleName = "邮箱：";
			this.lblMailBox.AutoSize = true;
			this.lblMailBox.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblMailBox.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblMailBox.Location = new Point(320, 71);
			this.lblMailBox.Name = "lblMailBox";
			this.lblMailBox.Size = new Size(51, 20);
			this.lblMailBox.TabIndex = 37;
			this.lblMailBox.Text = "邮箱：";
			// 
			// lblIndustry
			// 
			this.lblIndustry.AutoSize = true;
			this.lblIndustry.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblIndustry.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblIndustry.Location = new Point(377, 37);
			this.lblIndustry.Name = "lblIndustry";
			this.lblIndustry.Size = new Size(0, 20);
			this.lblIndustry.TabIndex = 36;
			// 
			// lblTrade
			// 
			this.lblTrade.AccessibleName = "行业：";
			this.lblTrade.AutoSize = true;
			this.lblTrade.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblTrade.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblTrade.Location = new Point(320, 37);
			this.lblTrade.Name = "lblTrade";
			this.lblTrade.Size = new Size(51, 20);
			this.lblTrade.TabIndex = 35;
			this.lblTrade.Text = "行业：";
			// 
			// lbline
			// 
			this.lbline.AccessibleName = "label2";
			this.lbline.BackColor = Color.FromArgb(222, 222, 222);
			this.lbline.BorderStyle = BorderStyle.Fixed3D;
			this.lbline.Location = new Point(298, 27);
			this.lbline.Name = "lbline";
			this.lbline.Size = new Size(2, 100);
			this.lbline.TabIndex = 34;
			this.lbline.Text = "label2";
			// 
			// lblAccount
			// 
			this.lblAccount.AutoSize = true;
			this.lblAccount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAccount.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblAccount.Location = new Point(89, 37);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new Size(0, 20);
			this.lblAccount.TabIndex = 32;
			// 
			// lblAccountID
			// 
			this.lblAccountID.AccessibleName = "账号ID：";
			this.lblAccountID.AutoSize = true;
			this.lblAccountID.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAccountID.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblAccountID.Location = new Point(30, 37);
			this.lblAccountID.Name = "lblAccountID";
			this.lblAccountID.Size = new Size(66, 20);
			this.lblAccountID.TabIndex = 31;
			this.lblAccountID.Text = "账号ID：";
			// 
			// ptbLoginRecordList
			// 
			this.ptbLoginRecordList.Image = global::VelnoTix.Properties.Resources.硕方云_up2;
			this.ptbLoginRecordList.Location = new Point(400, 181);
			this.ptbLoginRecordList.Name = "ptbLoginRecordList";
			this.ptbLoginRecordList.Size = new Size(18, 16);
			this.ptbLoginRecordList.TabIndex = 59;
			this.ptbLoginRecordList.TabStop = false;
			this.ptbLoginRecordList.Click += new EventHandler(this.ptbLoginRecordList_Click);
			this.ptbLoginRecordList.MouseEnter += new EventHandler(this.pic_MouseEnter);
			this.ptbLoginRecordList.MouseLeave += new EventHandler(this.pic_MouseLeave);
			// 
			// ptbImg
			// 
			this.ptbImg.Image = global::VelnoTix.Properties.Resources.硕方云_picture;
			this.ptbImg.Location = new Point(634, 285);
			this.ptbImg.Name = "ptbImg";
			this.ptbImg.Size = new Size(130, 170);
			this.ptbImg.TabIndex = 50;
			this.ptbImg.TabStop = false;
			this.ptbImg.Click += new EventHandler(this.ptbImg_Click);
			// 
			// ptbModel
			// 
			this.ptbModel.Image = global::VelnoTix.Properties.Resources.template;
			this.ptbModel.Location = new Point(434, 285);
			this.ptbModel.Name = "ptbModel";
			this.ptbModel.Size = new Size(130, 170);
			this.ptbModel.TabIndex = 49;
			this.ptbModel.TabStop = false;
			this.ptbModel.Click += new EventHandler(this.ptbModel_Click);
			// 
			// ptbExcel
			// 
			this.ptbExcel.Image = global::VelnoTix.Properties.Resources.excel;
			this.ptbExcel.Location = new Point(234, 285);
			this.ptbExcel.Name = "ptbExcel";
			this.ptbExcel.Size = new Size(130, 170);
			this.ptbExcel.TabIndex = 48;
			this.ptbExcel.TabStop = false;
			this.ptbExcel.Click += new EventHandler(this.ptbExcel_Click);
			// 
			// ptbSUP
			// 
			this.ptbSUP.Image = global::VelnoTix.Properties.Resources.file;
			this.ptbSUP.Location = new Point(34, 285);
			this.ptbSUP.Name = "ptbSUP";
			this.ptbSUP.Size = new Size(130, 170);
			this.ptbSUP.TabIndex = 47;
			this.ptbSUP.TabStop = false;
			this.ptbSUP.Click += new EventHandler(this.ptbSUP_Click);
			// 
			// ptbAccountList
			// 
			this.ptbAccountList.Image = global::VelnoTix.Properties.Resources.硕方云_up2;
			this.ptbAccountList.Location = new Point(96, 74);
			this.ptbAccountList.Name = "ptbAccountList";
			this.ptbAccountList.Size = new Size(18, 16);
			this.ptbAccountList.TabIndex = 45;
			this.ptbAccountList.TabStop = false;
			this.ptbAccountList.Click += new EventHandler(this.ptbAccountList_Click);
			this.ptbAccountList.MouseEnter += new EventHandler(this.pic_MouseEnter);
			this.ptbAccountList.MouseLeave += new EventHandler(this.pic_MouseLeave);
			// 
			// ptbQRCode
			// 
			this.ptbQRCode.Image = global::VelnoTix.Properties.Resources.appdownload;
			this.ptbQRCode.Location = new Point(702, 17);
			this.ptbQRCode.Name = "ptbQRCode";
			this.ptbQRCode.Size = new Size(90, 90);
			this.ptbQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
			this.ptbQRCode.TabIndex = 33;
			this.ptbQRCode.TabStop = false;
			// 
			// lblAddress1
			// 
			this.lblAddress1.AutoSize = true;
			this.lblAddress1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAddress1.ForeColor = Color.FromArgb(28, 28, 28);
			this.lblAddress1.Location = new Point(377, 105);
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.Size = new Size(0, 20);
			this.lblAddress1.TabIndex = 61;
			// 
			// CloudHome
			// 
			this.AccessibleName = "CloudHome";
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(830, 548);
			this.Controls.Add(this.lblAddress1);
			this.Controls.Add(this.panelAccount);
			this.Controls.Add(this.panelLoginTime);
			this.Controls.Add(this.ptbLoginRecordList);
			this.Controls.Add(this.lblMoreRecord);
			this.Controls.Add(this.lblImg);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblExcel);
			this.Controls.Add(this.lblSUP);
			this.Controls.Add(this.ptbImg);
			this.Controls.Add(this.ptbModel);
			this.Controls.Add(this.ptbExcel);
			this.Controls.Add(this.ptbSUP);
			this.Controls.Add(this.lblCloud);
			this.Controls.Add(this.ptbAccountList);
			this.Controls.Add(this.lblMoreAccount);
			this.Controls.Add(this.lblLastTime);
			this.Controls.Add(this.lblLastLogin);
			this.Controls.Add(this.lblVellevia);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.lblSite);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblMailBox);
			this.Controls.Add(this.lblIndustry);
			this.Controls.Add(this.lblTrade);
			this.Controls.Add(this.lbline);
			this.Controls.Add(this.ptbQRCode);
			this.Controls.Add(this.lblAccount);
			this.Controls.Add(this.lblAccountID);
			this.Name = "CloudHome";
			this.Text = "CloudHome";
			this.Load += new EventHandler(this.CloudHome_Load);
			((ISupportInitialize)(this.ptbLoginRecordList)).EndInit();
			((ISupportInitialize)(this.ptbImg)).EndInit();
			((ISupportInitialize)(this.ptbModel)).EndInit();
			((ISupportInitialize)(this.ptbExcel)).EndInit();
			((ISupportInitialize)(this.ptbSUP)).EndInit();
			((ISupportInitialize)(this.ptbAccountList)).EndInit();
			((ISupportInitialize)(this.ptbQRCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
