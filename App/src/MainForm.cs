/*
 * Hosts the application's main window: a menu bar, a toolbar and a status strip around a docking
 * panel, with each feature opened as a tabbed document. The constructor builds the controls,
 * stores the signed-in user name and runs CheckLicense. CheckLicense ends the program when network
 * time from GetNetworkTime is past a fixed expiry date, and otherwise counts down a trial counter
 * kept encrypted in the current user's registry. Menu items and toolbar buttons route through the
 * Open handlers to ShowContent, which reuses an open document whose tab text matches instead of
 * opening a second one. A few Open handlers allow only one user name.
 */
namespace App
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Net.Sockets;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using WeifenLuo.WinFormsUI.Docking;
	
	public class MainForm : Form
	{
		/// <summary>
		/// The license check runs after currentUser is set, and the clock label is filled at once
		/// so it shows a time before the first timer tick.
		/// </summary>
		public MainForm(string userName)
		{
			InitializeComponent();
			currentUser = userName;
			CheckLicense();
			dateTimeLabel.Text = DateTime.Now.ToString();
			LayoutDockPanel();
		}

		/// <summary>
		/// Builds the DES key from the UTF-8 bytes of the first 8 characters of key and uses the
		/// class-wide IV, so output for a given text and key is always the same Base64 string. Any
		/// exception, such as a key under 8 characters or one whose characters encode to more than
		/// 8 bytes, makes it return null instead of throwing.
		/// </summary>
		public static string EncryptText(string text, string key)
		{
			string result;
			try
			{
				byte[] rgbKey = Encoding.UTF8.GetBytes(key.Substring(0, 8));
				byte[] rgbIV = desIv;
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
				cryptoStream.Write(bytes, 0, bytes.Length);
				cryptoStream.FlushFinalBlock();
				result = Convert.ToBase64String(memoryStream.ToArray());
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Mirrors EncryptText with the same key derivation and IV, so only text made by
		/// EncryptText with the same first 8 key characters decodes. Bad Base64, a wrong key that
		/// breaks padding, or a short key all return null.
		/// </summary>
		public static string DecryptText(string text, string key)
		{
			string result;
			try
			{
				byte[] rgbKey = Encoding.UTF8.GetBytes(key.Substring(0, 8));
				byte[] rgbIV = desIv;
				byte[] cipherBytes = Convert.FromBase64String(text);
				DESCryptoServiceProvider descryptoServiceProvider = new DESCryptoServiceProvider();
				MemoryStream memoryStream = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(memoryStream, descryptoServiceProvider.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
				cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
				cryptoStream.FlushFinalBlock();
				result = Encoding.UTF8.GetString(memoryStream.ToArray());
			}
			catch
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Runs two gates in order: a date expiry checked against network time, then a registry use
		/// counter under HKCU\Software\Trm in the value Trmtes, stored through CryptoHelper.
		/// </summary>
		public void CheckLicense()
		{
			DateTime expiryDate = Convert.ToDateTime("2012-12-12");
			// Formatting to yyyy-MM-dd and parsing back drops the time of day, so only the dates
			// are compared. Equal dates compare to 0 and still pass. When GetNetworkTime falls
			// back to its far-future date, this check takes the expired path.
			DateTime today = Convert.ToDateTime(GetNetworkTime().ToString("yyyy-MM-dd"));
			if (DateTime.Compare(expiryDate, today) < 0)
			{
				MessageBox.Show(TextCodec.DecodeText("朠蹤䳼廻诏战ت賲衐痸奔傷"), TextCodec.DecodeText("硬誥"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				Application.Exit();
				// Under Mono a message box shown after Exit takes its quit message, and the program ran on.
				return;
			}
			// Opened writable because the counter is rewritten on every start. The code assumes
			// the Software key exists.
			this.softwareKey = Registry.CurrentUser.OpenSubKey("Software", true);
			// A missing Trm key counts as a first run: the key is created, reopened writable and
			// seeded with a starting count.
			if ((this.trialKey = this.softwareKey.OpenSubKey("Trm", true)) == null)
			{
				this.softwareKey.CreateSubKey("Trm");
				this.trialKey = this.softwareKey.OpenSubKey("Trm", true);
				this.trialKey.SetValue("Trmtes", CryptoHelper.Encrypt(TextCodec.DecodeText("0ĸ")));
				MessageBox.Show("请先注册。\n\n注册号一般是计算机的编号，请先联机安装再启动此程序！", TextCodec.DecodeText("愘贤抭骒漢䩽猩"));
			}
			else
			{
				try
				{
					// Each start uses one run: a stored 1 becomes 0 and is written back, and a
					// stored 0 becomes -1 and takes the exhausted path. The exhausted path leaves
					// the stored value unchanged.
					int remaining = int.Parse(CryptoHelper.Decrypt(this.trialKey.GetValue("Trmtes").ToString())) - 1;
					if (remaining < 0)
					{
						if (MessageBox.Show("1000次使用测试已完，请重新安装光盘！", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
						{
							Application.Exit();
						}
					}
					else
					{
						this.trialKey.SetValue("Trmtes", CryptoHelper.Encrypt(remaining.ToString()));
					}
				}
				catch
				{
					// Reached when Trmtes is missing (GetValue returns null, so ToString throws),
					// when decryption fails, or when the decrypted text is not an integer. The
					// counter is then reseeded rather than the program being stopped.
					this.trialKey.SetValue("Trmtes", CryptoHelper.Encrypt(TextCodec.DecodeText("4")));
				}
			}
		}

		/// <summary>
		/// Asks daytime servers on TCP port 13 for the current time, one server at a time, and
		/// parses the first reply. Any exception outside the per-server attempts returns the same
		/// far-future date as the unavailable-server case.
		/// </summary>
		public static DateTime GetNetworkTime()
		{
			DateTime result;
			try
			{
				string[,] servers = new string[14, 2];
				// Gives the order in which rows of servers are tried. The first attempt uses row
				// 3, the second row 2, then row 4, and so on. The loop stops after 13 attempts.
				int[] serverOrder = new int[]
				{
					3,
					2,
					4,
					8,
					9,
					6,
					11,
					5,
					10,
					0,
					1,
					7,
					12
				};
				servers[0, 0] = "demo3.time-nist.gov";
				servers[0, 1] = "129.6.15.30";
				servers[1, 0] = "time-nw.nist.gov";
				servers[1, 1] = "131.107.1.10";
				servers[2, 0] = "nist1.symmetricom.com";
				servers[2, 1] = "69.25.96.13";
				servers[3, 0] = "tick.usno.navy.mil";
				servers[3, 1] = "192.5.41.40";
				servers[4, 0] = "tock.usno.navy.mil";
				servers[4, 1] = "192.5.41.41";
				servers[5, 0] = "ntp-nist.ldsbc.edu";
				servers[5, 1] = "198.60.73.8";
				servers[6, 0] = "time-a.nist.gov";
				servers[6, 1] = "129.6.15.28";
				servers[7, 0] = "time-b.nist.gov";
				servers[7, 1] = "129.6.15.29";
				servers[8, 0] = "time-nw.nist.gov";
				servers[8, 1] = "131.107.1.10";
				servers[9, 0] = "nist1.aol-va.symmetricom.com";
				servers[9, 1] = "207.200.81.113";
				servers[10, 0] = "nist1.columbiacountyga.gov";
				servers[10, 1] = "68.216.79.113";
				servers[11, 0] = "nist1.dc.certifiedtime.com";
				servers[11, 1] = "216.200.93.8";
				servers[12, 0] = "nist1.ny.certifiedtime.com";
				servers[12, 1] = "208.184.49.9";
				servers[13, 0] = "nist1.sj.certifiedtime.com";
				servers[13, 1] = "207.126.103.204";
				int port = 13;
				byte[] buffer = new byte[1024];
				int bytesRead = 0;
				TcpClient tcpClient = new TcpClient();
				int i = 0;
				// When the timeserver app setting is present and not empty, every attempt uses
				// that address instead of the table.
				string configuredServer = System.Configuration.ConfigurationManager.AppSettings["timeserver"];
				while (i < 13)
				{
					string address = string.IsNullOrEmpty(configuredServer) ? servers[serverOrder[i], 1] : configuredServer;
					try
					{
						tcpClient.Connect(address, port);
						NetworkStream stream = tcpClient.GetStream();
						// A single Read takes whatever the server sends first, up to 1024 bytes.
						// The first attempt that connects and reads ends the loop.
						bytesRead = stream.Read(buffer, 0, buffer.Length);
						tcpClient.Close();
						break;
					}
					catch (Exception)
					{
					}
					i++;
				}
				char[] separator = new char[]
				{
					' '
				};
				DateTime time = default(DateTime);
				// If no server answered, bytesRead is still 0, the string is empty, Split gives
				// one part, and the unavailable branch runs.
				string response = Encoding.ASCII.GetString(buffer, 0, bytesRead);
				string[] parts = response.Split(separator);
				if (parts.Length >= 2)
				{
					// Tokens 1 and 2 of the space-separated reply are joined with a separator and
					// parsed. The result is then moved 8 hours ahead. A reply of exactly two
					// tokens makes parts[2] throw, and the outer catch handles it.
					time = DateTime.Parse(parts[1] + TextCodec.DecodeText("!") + parts[2]);
					time = time.AddHours(8.0);
				}
				else
				{
					MessageBox.Show("时间服务器暂时不可用!", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					time = DateTime.Parse("3333-03-23");
				}
				result = time;
			}
			catch (Exception)
			{
				result = DateTime.Parse("3333-03-23");
			}
			return result;
		}

		/// <summary>
		/// Opens the payments panel as the first document when the form is shown.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			Payments.PaymentsPanel content = new Payments.PaymentsPanel();
			this.ShowContent(content);
		}

		private void MainForm_Resize(object sender, EventArgs e)
		{
			this.LayoutDockPanel();
		}

		/// <summary>
		/// Sizes the dock panel to the client width and leaves 45 pixels of the client height
		/// unused. Resize calls it again so the panel follows the window.
		/// </summary>
		private void LayoutDockPanel()
		{
			this.dockPanel.Width = base.ClientSize.Width;
			this.dockPanel.Height = base.ClientSize.Height - 45;
		}

		/// <summary>
		/// SystemMdi mode matches MDI child forms by Text. The other modes match docked documents
		/// by TabText. Returns the first match, or null.
		/// </summary>
		private IDockContent FindDocument(string text)
		{
			IDockContent result;
			if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
			{
				Form[] children = this.MdiChildren;
				for (int i = 0; i < children.Length; i++)
				{
					Form form = children[i];
					if (form.Text == text)
					{
						result = form as IDockContent;
						return result;
					}
				}
			}
			else
			{
				foreach (IDockContent current in this.dockPanel.Documents)
				{
					if (current.DockHandler.TabText == text)
					{
						result = current;
						return result;
					}
				}
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Looks the title up by the new content's Text. If a document is already open under that
		/// title, the existing one is brought forward and the new instance is never shown.
		/// </summary>
		private void ShowContent(DockContent content)
		{
			string tabText = content.Text;
			if (FindDocument(tabText) != null)
			{
				FindDocument(tabText).DockHandler.Show();
			}
			else
			{
				content.Show(this.dockPanel);
			}
		}

		private void ClockTimer_Tick(object sender, EventArgs e)
		{
			this.dateTimeLabel.Text = DateTime.Now.ToString();
		}

		private void OpenPayments(object sender, EventArgs e)
		{
			// Only the one user name this decodes to may open payments. Salary report and monthly
			// income use the same check.
			if (this.currentUser != TextCodec.DecodeText("dŠɮͫѯ"))
			{
				MessageBox.Show("您无此操作使有权限！", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Payments.PaymentsPanel content = new Payments.PaymentsPanel();
				this.ShowContent(content);
			}
		}

		private void OpenMembers(object sender, EventArgs e)
		{
			Deposits.MemberForm2 content = new Deposits.MemberForm2();
			this.ShowContent(content);
		}

		private void OpenWasteBook(object sender, EventArgs e)
		{
			Accounting.WasteBookForm2 content = new Accounting.WasteBookForm2();
			this.ShowContent(content);
		}

		private void OpenDeposits(object sender, EventArgs e)
		{
			Accounting.DepositDockContent content = new Accounting.DepositDockContent();
			this.ShowContent(content);
		}

		private void OpenSalaryReport(object sender, EventArgs e)
		{
			if (this.currentUser != TextCodec.DecodeText("dŠɮͫѯ"))
			{
				MessageBox.Show("您无此操作使有权限！", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Accounting.SalaryReportForm content = new Accounting.SalaryReportForm();
				this.ShowContent(content);
			}
		}

		private void OpenMonthlyIncome(object sender, EventArgs e)
		{
			if (this.currentUser != TextCodec.DecodeText("dŠɮͫѯ"))
			{
				MessageBox.Show("您无此操作使有权限！", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Accounting.MonthlyIncomeForm content = new Accounting.MonthlyIncomeForm();
				this.ShowContent(content);
			}
		}

		private void OpenItemList(object sender, EventArgs e)
		{
			Deposits.ItemListForm content = new Deposits.ItemListForm();
			this.ShowContent(content);
		}

		private void OpenCardList(object sender, EventArgs e)
		{
			Deposits.CardListView content = new Deposits.CardListView();
			this.ShowContent(content);
		}

		private void OpenSubjectList(object sender, EventArgs e)
		{
			Deposits.SubjectListForm content = new Deposits.SubjectListForm();
			this.ShowContent(content);
		}

		private void OpenStaff(object sender, EventArgs e)
		{
			Deposits.StaffPanel content = new Deposits.StaffPanel();
			this.ShowContent(content);
		}

		/// <summary>
		/// Settings opens as a modal dialog rather than a docked document, so the main window waits
		/// until it closes.
		/// </summary>
		private void OpenSettings(object sender, EventArgs e)
		{
			Filters.SettingsForm settingsForm = new Filters.SettingsForm();
			settingsForm.ShowDialog();
		}

		private void NoActionMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void OpenChangePassword(object sender, EventArgs e)
		{
			ChangePasswordForm changePasswordForm = new ChangePasswordForm();
			changePasswordForm.ShowDialog();
		}

		private void ExitMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// The toolbar handlers pass null sender and args. The Open handlers ignore both, so menu
		/// and toolbar behave the same.
		/// </summary>
		private void PaymentsButton_Click(object sender, EventArgs e)
		{
			this.OpenPayments(null, null);
		}

		private void MembersButton_Click(object sender, EventArgs e)
		{
			this.OpenMembers(null, null);
		}

		private void WasteBookButton_Click(object sender, EventArgs e)
		{
			this.OpenWasteBook(null, null);
		}

		private void DepositsButton_Click(object sender, EventArgs e)
		{
			this.OpenDeposits(null, null);
		}

		private void SalaryReportButton_Click(object sender, EventArgs e)
		{
			this.OpenSalaryReport(null, null);
		}

		private void MonthlyIncomeButton_Click(object sender, EventArgs e)
		{
			this.OpenMonthlyIncome(null, null);
		}

		private void ItemListButton_Click(object sender, EventArgs e)
		{
			this.OpenItemList(null, null);
		}

		private void SettingsButton_Click(object sender, EventArgs e)
		{
			this.OpenSettings(null, null);
		}

		private void ExitButton_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void ManualLinkLabel_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.manual-site.example", "2012-12-12");
		}

		// Chosen here: a fixed IV, so that DecryptText gives back what EncryptText wrote.
		private static byte[] desIv = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

		/// <summary>
		/// Set once by the constructor and read only by the permission checks. Starting as an empty
		/// string keeps the comparisons from meeting null before it is set.
		/// </summary>
		private string currentUser = "";

		/// <summary>
		/// Filled by CheckLicense and kept open for the life of the form.
		/// </summary>
		private RegistryKey softwareKey;

		private RegistryKey trialKey;

		private DockPanel dockPanel;

		private MenuStrip menuStrip;

		private StatusStrip statusStrip;

		private Timer clockTimer;

		private ToolStripStatusLabel dateCaptionLabel;

		private ToolStripStatusLabel dateTimeLabel;

		private ToolStripMenuItem dailyMenu;

		private ToolStripMenuItem accountsMenu;

		private ToolStripMenuItem systemMenu;

		private ToolStripMenuItem paymentsMenuItem;

		private ToolStripMenuItem membersMenuItem;

		private ToolStripMenuItem wasteBookMenuItem;

		private ToolStripMenuItem depositsMenuItem;

		private ToolStripMenuItem salaryReportMenuItem;

		private ToolStripMenuItem monthlyIncomeMenuItem;

		private ToolStripMenuItem itemListMenuItem;

		private ToolStripMenuItem cardListMenuItem;

		private ToolStripMenuItem subjectListMenuItem;

		private ToolStripMenuItem staffMenuItem;

		private ToolStripSeparator systemSeparator1;

		private ToolStripMenuItem settingsMenuItem;

		private ToolStripMenuItem noActionMenuItem;

		private ToolStripMenuItem changePasswordMenuItem;

		private ToolStripSeparator systemSeparator2;

		private ToolStripMenuItem exitMenuItem;

		private ToolStrip mainToolStrip;

		private ToolStripButton paymentsButton;

		private ToolStripButton membersButton;

		private ToolStripButton wasteBookButton;

		private ToolStripSeparator toolSeparator1;

		private ToolStripButton depositsButton;

		private ToolStripButton salaryReportButton;

		private ToolStripButton monthlyIncomeButton;

		private ToolStripSeparator toolSeparator2;

		private ToolStripButton settingsButton;

		private ToolStripButton itemListButton;

		private ToolStripButton exitButton;

		private ToolStripStatusLabel manualLinkLabel;

		private IContainer components = null;

		/// <summary>
		/// Disposes the container that owns clockTimer, which stops its ticks, then lets the base
		/// form release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control and wires each Click to its handler. It makes the form a maximized
		/// MDI container, enables the clock at a 1000 ms interval and hooks Load and Resize. Layout
		/// is suspended while properties are set and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
			this.dockPanel = new DockPanel();
			this.menuStrip = new MenuStrip();
			this.dailyMenu = new ToolStripMenuItem();
			this.paymentsMenuItem = new ToolStripMenuItem();
			this.membersMenuItem = new ToolStripMenuItem();
			this.wasteBookMenuItem = new ToolStripMenuItem();
			this.accountsMenu = new ToolStripMenuItem();
			this.depositsMenuItem = new ToolStripMenuItem();
			this.salaryReportMenuItem = new ToolStripMenuItem();
			this.monthlyIncomeMenuItem = new ToolStripMenuItem();
			this.systemMenu = new ToolStripMenuItem();
			this.itemListMenuItem = new ToolStripMenuItem();
			this.cardListMenuItem = new ToolStripMenuItem();
			this.subjectListMenuItem = new ToolStripMenuItem();
			this.staffMenuItem = new ToolStripMenuItem();
			this.systemSeparator1 = new ToolStripSeparator();
			this.settingsMenuItem = new ToolStripMenuItem();
			this.noActionMenuItem = new ToolStripMenuItem();
			this.changePasswordMenuItem = new ToolStripMenuItem();
			this.systemSeparator2 = new ToolStripSeparator();
			this.exitMenuItem = new ToolStripMenuItem();
			this.statusStrip = new StatusStrip();
			this.dateCaptionLabel = new ToolStripStatusLabel();
			this.manualLinkLabel = new ToolStripStatusLabel();
			this.dateTimeLabel = new ToolStripStatusLabel();
			this.clockTimer = new Timer(this.components);
			this.mainToolStrip = new ToolStrip();
			this.paymentsButton = new ToolStripButton();
			this.membersButton = new ToolStripButton();
			this.wasteBookButton = new ToolStripButton();
			this.toolSeparator1 = new ToolStripSeparator();
			this.depositsButton = new ToolStripButton();
			this.salaryReportButton = new ToolStripButton();
			this.monthlyIncomeButton = new ToolStripButton();
			this.toolSeparator2 = new ToolStripSeparator();
			this.settingsButton = new ToolStripButton();
			this.itemListButton = new ToolStripButton();
			this.exitButton = new ToolStripButton();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			base.SuspendLayout();
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.Dock = DockStyle.Fill;
			this.dockPanel.Font = new Font(TextCodec.DecodeText("安乒"), 12f, FontStyle.Regular, GraphicsUnit.World);
			this.dockPanel.Location = new Point(0, 97);
			this.dockPanel.Name = "以咩谹秵衧";
			this.dockPanel.Size = new Size(775, 344);
			this.dockPanel.TabIndex = 0;
			this.dockPanel.Theme = new DockTheme.StandInTheme();
			this.menuStrip.Items.AddRange(new ToolStripItem[]
			{
				this.dailyMenu,
				this.accountsMenu,
				this.systemMenu
			});
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "启啗禨眞磦";
			this.menuStrip.Size = new Size(775, 25);
			this.menuStrip.TabIndex = 3;
			this.menuStrip.Text = "menuStrip1";
			this.dailyMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.paymentsMenuItem,
				this.membersMenuItem,
				this.wasteBookMenuItem
			});
			this.dailyMenu.Name = "伆啒綀患利";
			this.dailyMenu.Size = new Size(85, 21);
			this.dailyMenu.Text = "社管主竳";
			this.paymentsMenuItem.Name = "丐嶱";
			this.paymentsMenuItem.Size = new Size(144, 22);
			this.paymentsMenuItem.Text = TextCodec.DecodeText("涀谾兓恫Ьԥْܨ");
			this.paymentsMenuItem.Click += new EventHandler(this.OpenPayments);
			this.membersMenuItem.Name = "伒啟禧眃磧篤家";
			this.membersMenuItem.Size = new Size(144, 22);
			this.membersMenuItem.Text = TextCodec.DecodeText("伒啟禧眃Ьԥُܨ");
			this.membersMenuItem.Click += new EventHandler(this.OpenMembers);
			this.wasteBookMenuItem.Name = "贮矩氃偐磩窯";
			this.wasteBookMenuItem.Size = new Size(144, 22);
			this.wasteBookMenuItem.Text = TextCodec.DecodeText("贮矩氃偐Ьԥـܨ");
			this.wasteBookMenuItem.Click += new EventHandler(this.OpenWasteBook);
			this.accountsMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.depositsMenuItem,
				this.salaryReportMenuItem,
				this.monthlyIncomeMenuItem
			});
			this.accountsMenu.Name = "绗誦患譭磚竴";
			this.accountsMenu.Size = new Size(83, 21);
			this.accountsMenu.Text = TextCodec.DecodeText("绗誦患譭Ьԥٖܨ");
			this.depositsMenuItem.Name = "伐啑卍医票部发";
			this.depositsMenuItem.Size = new Size(168, 22);
			this.depositsMenuItem.Text = TextCodec.DecodeText("伐啑卍医站躤جܥࡆन");
			this.depositsMenuItem.Click += new EventHandler(this.OpenDeposits);
			this.salaryReportMenuItem.Name = "呒峬忭蹃票部发";
			this.salaryReportMenuItem.Size = new Size(168, 22);
			this.salaryReportMenuItem.Text = TextCodec.DecodeText("呒峬忭蹃站躤جܥࡑन");
			this.salaryReportMenuItem.Click += new EventHandler(this.OpenSalaryReport);
			this.monthlyIncomeMenuItem.Name = "毅昁朾昨桁放验票";
			this.monthlyIncomeMenuItem.Size = new Size(168, 22);
			this.monthlyIncomeMenuItem.Text = TextCodec.DecodeText("毅昁朾昨桁放جܥࡏन");
			this.monthlyIncomeMenuItem.Click += new EventHandler(this.OpenMonthlyIncome);
			this.systemMenu.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.itemListMenuItem,
				this.cardListMenuItem,
				this.subjectListMenuItem,
				this.staffMenuItem,
				this.systemSeparator1,
				this.settingsMenuItem,
				this.noActionMenuItem,
				this.changePasswordMenuItem,
				this.systemSeparator2,
				this.exitMenuItem
			});
			this.systemMenu.Name = "糳翘糲憡磳";
			this.systemMenu.Size = new Size(83, 21);
			this.systemMenu.Text = TextCodec.DecodeText("糳翘糲憡Ьԥّܨ");
			this.itemListMenuItem.Name = "伄嗆朽故";
			this.itemListMenuItem.Size = new Size(163, 22);
			this.itemListMenuItem.Text = "报表";
			this.itemListMenuItem.Click += new EventHandler(this.OpenItemList);
			this.cardListMenuItem.Name = "伅啕扰扐";
			this.cardListMenuItem.Size = new Size(163, 22);
			this.cardListMenuItem.Text = "业务查询";
			this.cardListMenuItem.Click += new EventHandler(this.OpenCardList);
			this.subjectListMenuItem.Name = "攼搦篙痩羧焃磷缴";
			this.subjectListMenuItem.Size = new Size(163, 22);
			this.subjectListMenuItem.Text = TextCodec.DecodeText("攼搦篙痩羧焃جܥࡑन");
			this.subjectListMenuItem.Click += new EventHandler(this.OpenSubjectList);
			this.staffMenuItem.Name = "优屼蘣馇";
			this.staffMenuItem.Size = new Size(163, 22);
			this.staffMenuItem.Text = "数据库还原";
			this.staffMenuItem.Click += new EventHandler(this.OpenStaff);
			this.systemSeparator1.Name = "代噛氇븃";
			this.systemSeparator1.Size = new Size(160, 6);
			this.settingsMenuItem.Name = "糳翘覸籫磶";
			this.settingsMenuItem.Size = new Size(163, 22);
			this.settingsMenuItem.Text = TextCodec.DecodeText("糳翘覸籫Ьԥفܨ");
			this.settingsMenuItem.Click += new EventHandler(this.OpenSettings);
			this.noActionMenuItem.Name = "柭瘌柣峒磰";
			this.noActionMenuItem.Size = new Size(163, 22);
			this.noActionMenuItem.Text = TextCodec.DecodeText("柭瘌柣峒Ьԥَܨ");
			this.noActionMenuItem.Click += new EventHandler(this.NoActionMenuItem_Click);
			this.changePasswordMenuItem.Name = "俦搾姀笄磱";
			this.changePasswordMenuItem.Size = new Size(163, 22);
			this.changePasswordMenuItem.Text = TextCodec.DecodeText("俦搾姀笄Ьԥْܨ");
			this.changePasswordMenuItem.Click += new EventHandler(this.OpenChangePassword);
			this.systemSeparator2.Name = "歖噸氇븃";
			this.systemSeparator2.Size = new Size(160, 6);
			this.exitMenuItem.Name = "威腿耑";
			this.exitMenuItem.Size = new Size(163, 22);
			this.exitMenuItem.Text = "退出";
			this.exitMenuItem.Click += new EventHandler(this.ExitMenuItem_Click);
			this.statusStrip.Items.AddRange(new ToolStripItem[]
			{
				this.dateCaptionLabel,
				this.manualLinkLabel,
				this.dateTimeLabel
			});
			this.statusStrip.Location = new Point(0, 415);
			this.statusStrip.Name = "伜啝禥眅";
			this.statusStrip.Size = new Size(775, 26);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 4;
			this.dateCaptionLabel.Name = "丒嶠嶤崮";
			this.dateCaptionLabel.Size = new Size(326, 21);
			this.dateCaptionLabel.Spring = true;
			this.dateCaptionLabel.Text = TextCodec.DecodeText("伜啝禥眅磹篞");
			this.dateCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.manualLinkLabel.Image = (Image)componentResourceManager.GetObject("啫嶬嶮嶠帩");
			this.manualLinkLabel.ImageAlign = ContentAlignment.MiddleRight;
			this.manualLinkLabel.IsLink = true;
			this.manualLinkLabel.Name = "啭嶰吿崜峰";
			this.manualLinkLabel.Size = new Size(326, 21);
			this.manualLinkLabel.Spring = true;
			this.manualLinkLabel.Text = TextCodec.DecodeText("*澙稉呍柖䪞撄怬洭樀");
			this.manualLinkLabel.TextAlign = ContentAlignment.MiddleRight;
			this.manualLinkLabel.Click += new EventHandler(this.ManualLinkLabel_Click);
			this.dateTimeLabel.BorderSides = ToolStripStatusLabelBorderSides.Left;
			this.dateTimeLabel.Name = "傂镜镩鐬衠";
			this.dateTimeLabel.Size = new Size(108, 21);
			this.dateTimeLabel.Text = "xx年x月x日";
			this.clockTimer.Enabled = true;
			this.clockTimer.Interval = 1000;
			this.clockTimer.Tick += new EventHandler(this.ClockTimer_Tick);
			this.mainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.paymentsButton,
				this.membersButton,
				this.wasteBookButton,
				this.toolSeparator1,
				this.depositsButton,
				this.salaryReportButton,
				this.monthlyIncomeButton,
				this.toolSeparator2,
				this.settingsButton,
				this.itemListButton,
				this.exitButton
			});
			this.mainToolStrip.Location = new Point(0, 25);
			this.mainToolStrip.Name = "啡嶬嶨崡帩";
			this.mainToolStrip.Size = new Size(775, 72);
			this.mainToolStrip.TabIndex = 7;
			this.mainToolStrip.Text = "toolStrip1";
			this.paymentsButton.Image = (Image)componentResourceManager.GetObject("啠嶯崢嶠帩");
			this.paymentsButton.ImageScaling = ToolStripItemImageScaling.None;
			this.paymentsButton.ImageTransparentColor = Color.Magenta;
			this.paymentsButton.Name = "吿嶨僀息";
			this.paymentsButton.Size = new Size(60, 69);
			this.paymentsButton.Text = TextCodec.DecodeText("涌谺兗息");
			this.paymentsButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.paymentsButton.Click += new EventHandler(this.PaymentsButton_Click);
			this.membersButton.Image = (Image)componentResourceManager.GetObject("吿嶪嶼嶠");
			this.membersButton.ImageScaling = ToolStripItemImageScaling.None;
			this.membersButton.ImageTransparentColor = Color.Magenta;
			this.membersButton.Name = "伞啛禣眇";
			this.membersButton.Size = new Size(60, 69);
			this.membersButton.Text = TextCodec.DecodeText("伞啛禣眇");
			this.membersButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.membersButton.Click += new EventHandler(this.MembersButton_Click);
			this.wasteBookButton.Image = (Image)componentResourceManager.GetObject("啯嶬崟嶠帩");
			this.wasteBookButton.ImageScaling = ToolStripItemImageScaling.None;
			this.wasteBookButton.ImageTransparentColor = Color.Magenta;
			this.wasteBookButton.Name = "财短氇偔";
			this.wasteBookButton.Size = new Size(60, 69);
			this.wasteBookButton.Text = TextCodec.DecodeText("财短氇偔");
			this.wasteBookButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.wasteBookButton.Click += new EventHandler(this.WasteBookButton_Click);
			this.toolSeparator1.Name = "塒墆奺墝嫢";
			this.toolSeparator1.Size = new Size(6, 72);
			this.depositsButton.Image = (Image)componentResourceManager.GetObject("崨嶯嶨崾帩");
			this.depositsButton.ImageScaling = ToolStripItemImageScaling.None;
			this.depositsButton.ImageTransparentColor = Color.Magenta;
			this.depositsButton.Name = "丼嶨嶲";
			this.depositsButton.Size = new Size(84, 69);
			this.depositsButton.Text = TextCodec.DecodeText("伜啝十匿竝躠");
			this.depositsButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.depositsButton.Click += new EventHandler(this.DepositsButton_Click);
			this.salaryReportButton.Image = (Image)componentResourceManager.GetObject("伅倃唵崧帩");
			this.salaryReportButton.ImageScaling = ToolStripItemImageScaling.None;
			this.salaryReportButton.ImageTransparentColor = Color.Magenta;
			this.salaryReportButton.Name = "优帩崐僀息";
			this.salaryReportButton.Size = new Size(84, 69);
			this.salaryReportButton.Text = TextCodec.DecodeText("呞峠忡蹇竝躠");
			this.salaryReportButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.salaryReportButton.Click += new EventHandler(this.SalaryReportButton_Click);
			this.monthlyIncomeButton.Image = (Image)componentResourceManager.GetObject("儜啟嶰崹帩");
			this.monthlyIncomeButton.ImageScaling = ToolStripItemImageScaling.None;
			this.monthlyIncomeButton.ImageTransparentColor = Color.Magenta;
			this.monthlyIncomeButton.Name = "檿禜氀鋵僀息";
			this.monthlyIncomeButton.Size = new Size(84, 69);
			this.monthlyIncomeButton.Text = TextCodec.DecodeText("毉昍朲昬桅攺");
			this.monthlyIncomeButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.monthlyIncomeButton.Click += new EventHandler(this.MonthlyIncomeButton_Click);
			this.toolSeparator2.Name = "⾂凑僀嚀鯢嚲";
			this.toolSeparator2.Size = new Size(6, 72);
			this.settingsButton.Image = (Image)componentResourceManager.GetObject("嶀啂據偝僂儡儔崓");
			this.settingsButton.ImageScaling = ToolStripItemImageScaling.None;
			this.settingsButton.ImageTransparentColor = Color.Magenta;
			this.settingsButton.Name = "儦削傁僃頞";
			this.settingsButton.Size = new Size(60, 69);
			this.settingsButton.Text = TextCodec.DecodeText("糿翜覼籯");
			this.settingsButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.settingsButton.Click += new EventHandler(this.SettingsButton_Click);
			this.itemListButton.Image = (Image)componentResourceManager.GetObject("崀啀䷥捬羣僀");
			this.itemListButton.ImageScaling = ToolStripItemImageScaling.None;
			this.itemListButton.ImageTransparentColor = Color.Magenta;
			this.itemListButton.Name = "儠傞啀僀顕";
			this.itemListButton.Size = new Size(84, 69);
			this.itemListButton.Text = TextCodec.DecodeText("啀嗄䷥捬羣焇");
			this.itemListButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.itemListButton.Click += new EventHandler(this.ItemListButton_Click);
			this.exitButton.Image = (Image)componentResourceManager.GetObject("儡倱嶁僀傻");
			this.exitButton.ImageScaling = ToolStripItemImageScaling.None;
			this.exitButton.ImageTransparentColor = Color.Magenta;
			this.exitButton.Name = "媟偐儘儫";
			this.exitButton.Size = new Size(52, 69);
			this.exitButton.Text = TextCodec.DecodeText("适僻");
			this.exitButton.TextImageRelation = TextImageRelation.ImageAboveText;
			this.exitButton.Click += new EventHandler(this.ExitButton_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(775, 441);
			base.Controls.Add(this.dockPanel);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.mainToolStrip);
			base.Controls.Add(this.menuStrip);
			base.Icon = (Icon)componentResourceManager.GetObject("彀徏忁彃彄彅彆彇");
			base.IsMdiContainer = true;
			base.MainMenuStrip = this.menuStrip;
			base.MinimumSize = new Size(783, 475);
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = TextCodec.DecodeText("伝啞禤眂磸篝ء");
			base.WindowState = FormWindowState.Maximized;
			base.Load += new EventHandler(this.MainForm_Load);
			base.Resize += new EventHandler(this.MainForm_Resize);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
