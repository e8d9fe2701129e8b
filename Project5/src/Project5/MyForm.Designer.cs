using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Project5
{
	public partial class MyForm : Form
	{
		private BackgroundWorker MSFSworker;

		private BackgroundWorker SERIALSTATUS;

		private static string steampath_UserCfg2024;

		private static string MSpath_UserCfg2024;

		private static string steampath2024;

		private static string MSpath2024;

		private static string steampath_UserCfg;

		private static string MSpath_UserCfg;

		private static string steampath;

		private static string MSpath;

		private static string Version_label;

		private unsafe sbyte* localdatapath;

		private unsafe sbyte* appdatapath;

		private bool appdata;

		private bool localappdata;

		private FolderBrowserDialog folderBrowserDialog1;

		private FolderBrowserDialog folderBrowserDialog2;

		private Button Close_button;

		private static ProgressBar install_progress;

		private static Button Install;

		private static TextBox Path;

		private static Button Fileexplorer;

		private static Label WASM_label1;

		private static RadioButton Default;

		private static RadioButton FD;

		private static RadioButton LS;

		private static Button HardwareLED;

		private Button Minimize_button;

		private Label secondpage;

		private static Button AddonLED;

		private Label close_photo;

		private Label minimize_photo;

		private Label RESET_photo;

		private Label white2;

		private Label movedialog;

		private static Button Reset;

		private Label Versionnumber;

		private Label RED;

		private Label GREEN;

		private Label White;

		private static Label Verify;

		private Label Blankpage;

		private Label Newfirmware;

		private Label Downloadlink;

		private static Label foldernotfound;

		private static RadioButton WindowsStore;

		private static RadioButton Steam;

		private static Label Caution;

		private static Label firmwareversion;

		private static Button EFIS_LED;

		private static RadioButton to_conf;

		private static RadioButton efis_both;

		private static RadioButton efis_capt;

		private static RadioButton efis_fo;

		private static RadioButton efis_def;

		private static RadioButton efis_alt;

		private Label FCU_bkg;

		private Label label1;

		private static Button FCU_tab;

		private static Button EFIS_tab;

		private Label hiddenFCU;

		private Label RED2;

		private NotifyIcon notifyIcon1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem autoStartToolStripMenuItem;

		private ToolStripMenuItem quitToolStripMenuItem;

		private static Label label2;

		private static CheckBox checkBox1;

		private static TextBox textBox1;

		private static Button button1;

		private static Label label3;

		private static Label label4;

		private static RadioButton radioButton1;

		private static RadioButton radioButton2;

		private static Label label5;

		private Label label6;

		private readonly BackgroundWorker bw;

		private bool dragging;

		private Point offset;

		private IContainer components;

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						((IDisposable)this.bw).Dispose();
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.folderBrowserDialog2 = new FolderBrowserDialog();
			this.Close_button = new Button();
			install_progress = new ProgressBar();
			MyForm.Install = new Button();
			MyForm.Path = new TextBox();
			MyForm.Fileexplorer = new Button();
			MyForm.WASM_label1 = new Label();
			MyForm.Default = new RadioButton();
			MyForm.FD = new RadioButton();
			MyForm.LS = new RadioButton();
			MyForm.Reset = new Button();
			MyForm.HardwareLED = new Button();
			this.Minimize_button = new Button();
			this.secondpage = new Label();
			MyForm.AddonLED = new Button();
			this.close_photo = new Label();
			this.minimize_photo = new Label();
			this.RESET_photo = new Label();
			this.white2 = new Label();
			this.movedialog = new Label();
			this.Versionnumber = new Label();
			this.RED = new Label();
			this.GREEN = new Label();
			this.White = new Label();
			MyForm.Verify = new Label();
			this.Blankpage = new Label();
			this.Newfirmware = new Label();
			this.Downloadlink = new Label();
			MyForm.foldernotfound = new Label();
			MyForm.WindowsStore = new RadioButton();
			MyForm.Steam = new RadioButton();
			MyForm.Caution = new Label();
			MyForm.firmwareversion = new Label();
			MyForm.EFIS_LED = new Button();
			MyForm.to_conf = new RadioButton();
			MyForm.efis_both = new RadioButton();
			MyForm.efis_capt = new RadioButton();
			MyForm.efis_fo = new RadioButton();
			MyForm.efis_def = new RadioButton();
			MyForm.efis_alt = new RadioButton();
			this.FCU_bkg = new Label();
			this.label1 = new Label();
			MyForm.FCU_tab = new Button();
			MyForm.EFIS_tab = new Button();
			this.hiddenFCU = new Label();
			this.RED2 = new Label();
			this.notifyIcon1 = new NotifyIcon(this.components);
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.quitToolStripMenuItem = new ToolStripMenuItem();
			MyForm.label2 = new Label();
			MyForm.checkBox1 = new CheckBox();
			MyForm.textBox1 = new TextBox();
			MyForm.button1 = new Button();
			MyForm.label3 = new Label();
			MyForm.label4 = new Label();
			MyForm.radioButton1 = new RadioButton();
			MyForm.radioButton2 = new RadioButton();
			MyForm.label5 = new Label();
			this.label6 = new Label();
			this.contextMenuStrip1.SuspendLayout();
			base.SuspendLayout();
			Button close_button = this.Close_button;
			close_button.BackColor = Color.Transparent;
			this.Close_button.BackgroundImageLayout = ImageLayout.Stretch;
			Button close_button2 = this.Close_button;
			close_button2.Cursor = Cursors.Arrow;
			this.Close_button.FlatAppearance.BorderSize = 0;
			this.Close_button.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.Close_button.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.Close_button.FlatStyle = FlatStyle.Flat;
			this.Close_button.ForeColor = SystemColors.Control;
			this.Close_button.Location = new Point(564, 3);
			this.Close_button.Name = "Close_button";
			this.Close_button.Size = new Size(32, 30);
			this.Close_button.TabIndex = 41;
			this.Close_button.TabStop = false;
			this.Close_button.UseVisualStyleBackColor = false;
			this.Close_button.MouseDown += this.Close_Clicked;
			this.Close_button.MouseUp += this.Close_Release;
			install_progress.BackColor = Color.White;
			install_progress.ForeColor = Color.White;
			install_progress.Location = new Point(150, 310);
			install_progress.Name = "install_progress";
			install_progress.Size = new Size(360, 23);
			install_progress.TabIndex = 0;
			MyForm.Install.FlatAppearance.BorderColor = Color.DeepSkyBlue;
			MyForm.Install.FlatStyle = FlatStyle.Flat;
			MyForm.Install.Font = new Font("Microsoft Sans Serif", 7.2f);
			MyForm.Install.Location = new Point(518, 310);
			MyForm.Install.Name = "Install";
			MyForm.Install.Size = new Size(68, 23);
			MyForm.Install.TabIndex = 1;
			MyForm.Install.TabStop = false;
			MyForm.Install.Text = "Install";
			MyForm.Install.UseVisualStyleBackColor = true;
			MyForm.Install.Click += this.INSTALL_CLICK;
			MyForm.Path.BackColor = Color.SteelBlue;
			MyForm.Path.BorderStyle = BorderStyle.None;
			MyForm.Path.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.Path.Location = new Point(50, 200);
			MyForm.Path.Multiline = true;
			MyForm.Path.Name = "Path";
			MyForm.Path.Size = new Size(487, 32);
			MyForm.Path.TabIndex = 16;
			MyForm.Fileexplorer.BackgroundImageLayout = ImageLayout.None;
			MyForm.Fileexplorer.FlatAppearance.BorderColor = Color.LightSkyBlue;
			MyForm.Fileexplorer.FlatStyle = FlatStyle.Flat;
			MyForm.Fileexplorer.Font = new Font("Microsoft Sans Serif", 7.8f);
			MyForm.Fileexplorer.Location = new Point(546, 200);
			MyForm.Fileexplorer.Name = "Fileexplorer";
			MyForm.Fileexplorer.Size = new Size(39, 32);
			MyForm.Fileexplorer.TabIndex = 3;
			MyForm.Fileexplorer.TabStop = false;
			MyForm.Fileexplorer.Text = "...";
			MyForm.Fileexplorer.UseVisualStyleBackColor = true;
			MyForm.Fileexplorer.Click += this.FILEEXPLORER_CLICK;
			MyForm.WASM_label1.BackColor = Color.Transparent;
			MyForm.WASM_label1.Font = new Font("Microsoft Sans Serif", 10.2f);
			MyForm.WASM_label1.ForeColor = Color.White;
			MyForm.WASM_label1.Location = new Point(0, 114);
			MyForm.WASM_label1.Name = "WASM_label1";
			MyForm.WASM_label1.Size = new Size(596, 30);
			MyForm.WASM_label1.TabIndex = 25;
			MyForm.WASM_label1.Text = "dorviVan DLS will install necessary plugins to your MSFS Community folder.";
			MyForm.WASM_label1.TextAlign = ContentAlignment.MiddleCenter;
			MyForm.Default.Appearance = Appearance.Button;
			MyForm.Default.BackColor = Color.Transparent;
			MyForm.Default.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.Default.FlatAppearance.BorderSize = 0;
			MyForm.Default.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.Default.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.Default.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.Default.FlatStyle = FlatStyle.Flat;
			MyForm.Default.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.Default.ForeColor = Color.Black;
			MyForm.Default.Location = new Point(26, 176);
			MyForm.Default.Name = "Default";
			MyForm.Default.Size = new Size(22, 22);
			MyForm.Default.TabIndex = 21;
			MyForm.Default.UseVisualStyleBackColor = false;
			MyForm.Default.Visible = false;
			MyForm.Default.CheckedChanged += this.DEF_CheckedChanged;
			MyForm.FD.Appearance = Appearance.Button;
			MyForm.FD.BackColor = Color.Transparent;
			MyForm.FD.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.FD.FlatAppearance.BorderColor = Color.White;
			MyForm.FD.FlatAppearance.BorderSize = 0;
			MyForm.FD.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.FD.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.FD.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.FD.FlatStyle = FlatStyle.Flat;
			MyForm.FD.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.FD.ForeColor = Color.White;
			MyForm.FD.Location = new Point(26, 243);
			MyForm.FD.Name = "FD";
			MyForm.FD.Size = new Size(22, 22);
			MyForm.FD.TabIndex = 0;
			MyForm.FD.UseVisualStyleBackColor = false;
			MyForm.FD.Visible = false;
			MyForm.FD.CheckedChanged += this.FD_CheckedChanged;
			MyForm.LS.Appearance = Appearance.Button;
			MyForm.LS.BackColor = Color.Transparent;
			MyForm.LS.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.LS.FlatAppearance.BorderSize = 0;
			MyForm.LS.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.LS.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.LS.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.LS.FlatStyle = FlatStyle.Flat;
			MyForm.LS.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.LS.ForeColor = Color.White;
			MyForm.LS.Location = new Point(26, 275);
			MyForm.LS.Name = "LS";
			MyForm.LS.Size = new Size(22, 22);
			MyForm.LS.TabIndex = 14;
			MyForm.LS.UseVisualStyleBackColor = false;
			MyForm.LS.Visible = false;
			MyForm.LS.CheckedChanged += this.LS_CheckedChanged;
			MyForm.Reset.BackColor = Color.Transparent;
			MyForm.Reset.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.Reset.FlatAppearance.BorderSize = 0;
			MyForm.Reset.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.Reset.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.Reset.FlatStyle = FlatStyle.Flat;
			MyForm.Reset.Font = new Font("Microsoft Sans Serif", 7.8f);
			MyForm.Reset.ForeColor = SystemColors.ActiveCaptionText;
			MyForm.Reset.Location = new Point(419, 241);
			MyForm.Reset.Margin = new Padding(0);
			MyForm.Reset.Name = "Reset";
			MyForm.Reset.Size = new Size(138, 62);
			MyForm.Reset.TabIndex = 2;
			MyForm.Reset.TabStop = false;
			MyForm.Reset.UseVisualStyleBackColor = false;
			MyForm.Reset.Visible = false;
			MyForm.Reset.MouseDown += this.RESET_DOWN;
			MyForm.Reset.MouseUp += this.RESET_UP;
			MyForm.HardwareLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			MyForm.HardwareLED.BackColor = Color.Transparent;
			MyForm.HardwareLED.BackgroundImage = (Image)resources.GetObject("HardwareLED.BackgroundImage");
			MyForm.HardwareLED.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.HardwareLED.Enabled = false;
			MyForm.HardwareLED.FlatAppearance.BorderSize = 0;
			MyForm.HardwareLED.FlatStyle = FlatStyle.Flat;
			MyForm.HardwareLED.Location = new Point(524, 140);
			MyForm.HardwareLED.Name = "HardwareLED";
			MyForm.HardwareLED.Size = new Size(22, 22);
			MyForm.HardwareLED.TabIndex = 6;
			MyForm.HardwareLED.TabStop = false;
			MyForm.HardwareLED.UseVisualStyleBackColor = false;
			MyForm.HardwareLED.Visible = false;
			Button minimize_button = this.Minimize_button;
			minimize_button.BackColor = Color.Transparent;
			this.Minimize_button.BackgroundImageLayout = ImageLayout.Stretch;
			Button minimize_button2 = this.Minimize_button;
			minimize_button2.Cursor = Cursors.Arrow;
			this.Minimize_button.FlatAppearance.BorderSize = 0;
			this.Minimize_button.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.Minimize_button.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.Minimize_button.FlatStyle = FlatStyle.Flat;
			this.Minimize_button.ForeColor = SystemColors.Control;
			this.Minimize_button.Location = new Point(535, 3);
			this.Minimize_button.Name = "Minimize_button";
			this.Minimize_button.Size = new Size(30, 30);
			this.Minimize_button.TabIndex = 40;
			this.Minimize_button.TabStop = false;
			this.Minimize_button.UseVisualStyleBackColor = false;
			this.Minimize_button.MouseDown += this.Minimize_Click;
			this.Minimize_button.MouseUp += this.Minimize_Release;
			this.secondpage.BackColor = SystemColors.Window;
			this.secondpage.Image = (Image)resources.GetObject("secondpage.Image");
			this.secondpage.Location = new Point(16, 47);
			this.secondpage.Name = "secondpage";
			this.secondpage.Size = new Size(44, 32);
			this.secondpage.TabIndex = 27;
			this.secondpage.Text = "label1";
			this.secondpage.Visible = false;
			MyForm.AddonLED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			MyForm.AddonLED.BackColor = Color.Transparent;
			MyForm.AddonLED.BackgroundImage = (Image)resources.GetObject("AddonLED.BackgroundImage");
			MyForm.AddonLED.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.AddonLED.Enabled = false;
			MyForm.AddonLED.FlatAppearance.BorderSize = 0;
			MyForm.AddonLED.FlatStyle = FlatStyle.Flat;
			MyForm.AddonLED.Location = new Point(524, 208);
			MyForm.AddonLED.Name = "AddonLED";
			MyForm.AddonLED.Size = new Size(22, 22);
			MyForm.AddonLED.TabIndex = 4;
			MyForm.AddonLED.TabStop = false;
			MyForm.AddonLED.UseVisualStyleBackColor = false;
			MyForm.AddonLED.Visible = false;
			this.close_photo.Image = (Image)resources.GetObject("close_photo.Image");
			this.close_photo.Location = new Point(84, 77);
			this.close_photo.Name = "close_photo";
			this.close_photo.Size = new Size(38, 27);
			this.close_photo.TabIndex = 30;
			this.close_photo.Text = "close";
			this.close_photo.Visible = false;
			this.minimize_photo.Image = (Image)resources.GetObject("minimize_photo.Image");
			this.minimize_photo.Location = new Point(141, 83);
			this.minimize_photo.Name = "minimize_photo";
			this.minimize_photo.Size = new Size(37, 19);
			this.minimize_photo.TabIndex = 31;
			this.minimize_photo.Text = "minimize";
			this.minimize_photo.Visible = false;
			this.RESET_photo.Image = (Image)resources.GetObject("RESET_photo.Image");
			this.RESET_photo.Location = new Point(66, 47);
			this.RESET_photo.Name = "RESET_photo";
			this.RESET_photo.Size = new Size(45, 25);
			this.RESET_photo.TabIndex = 29;
			this.RESET_photo.Text = "reset";
			this.RESET_photo.Visible = false;
			this.white2.Location = new Point(524, 53);
			this.white2.Name = "white2";
			this.white2.Size = new Size(53, 26);
			this.white2.TabIndex = 39;
			this.white2.Text = "white_2";
			this.white2.Visible = false;
			this.movedialog.BackColor = Color.Transparent;
			this.movedialog.Font = new Font("Microsoft Sans Serif", 10.2f);
			this.movedialog.ForeColor = Color.White;
			this.movedialog.Location = new Point(0, 0);
			this.movedialog.Name = "movedialog";
			this.movedialog.Size = new Size(521, 26);
			this.movedialog.TabIndex = 28;
			this.movedialog.MouseDown += this.dialog_DOWN;
			this.movedialog.MouseMove += this.dialog_MOVE;
			this.movedialog.MouseUp += this.dialog_UP;
			this.Versionnumber.BackColor = Color.Transparent;
			this.Versionnumber.Cursor = Cursors.Default;
			this.Versionnumber.Font = new Font("Microsoft Sans Serif", 10.2f);
			this.Versionnumber.ForeColor = Color.White;
			this.Versionnumber.Location = new Point(0, 315);
			this.Versionnumber.Name = "Versionnumber";
			this.Versionnumber.Size = new Size(150, 26);
			this.Versionnumber.TabIndex = 13;
			this.Versionnumber.Text = "Version 2.3.9";
			this.RED.Image = (Image)resources.GetObject("RED.Image");
			this.RED.Location = new Point(379, 43);
			this.RED.Name = "RED";
			this.RED.Size = new Size(45, 36);
			this.RED.TabIndex = 36;
			this.RED.Text = "white";
			this.RED.Visible = false;
			this.GREEN.Image = (Image)resources.GetObject("GREEN.Image");
			this.GREEN.Location = new Point(309, 34);
			this.GREEN.Name = "GREEN";
			this.GREEN.Size = new Size(43, 45);
			this.GREEN.TabIndex = 35;
			this.GREEN.Text = "green";
			this.GREEN.Visible = false;
			this.White.Image = (Image)resources.GetObject("White.Image");
			this.White.Location = new Point(207, 53);
			this.White.Name = "White";
			this.White.Size = new Size(35, 33);
			this.White.TabIndex = 34;
			this.White.Text = "label13";
			this.White.Visible = false;
			MyForm.Verify.BackColor = Color.Transparent;
			MyForm.Verify.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold);
			MyForm.Verify.ForeColor = Color.Yellow;
			MyForm.Verify.Location = new Point(50, 155);
			MyForm.Verify.Name = "Verify";
			MyForm.Verify.Size = new Size(496, 30);
			MyForm.Verify.TabIndex = 24;
			MyForm.Verify.Text = "Please verify or locate in the folloing section:";
			MyForm.Verify.TextAlign = ContentAlignment.MiddleCenter;
			this.Blankpage.Image = (Image)resources.GetObject("Blankpage.Image");
			this.Blankpage.Location = new Point(132, 54);
			this.Blankpage.Name = "Blankpage";
			this.Blankpage.Size = new Size(46, 25);
			this.Blankpage.TabIndex = 32;
			this.Blankpage.Text = "Blankpage";
			this.Blankpage.Visible = false;
			this.Newfirmware.AutoSize = true;
			this.Newfirmware.BackColor = Color.Transparent;
			this.Newfirmware.Font = new Font("Microsoft Sans Serif", 10.2f);
			this.Newfirmware.ForeColor = Color.White;
			this.Newfirmware.Location = new Point(7, 142);
			this.Newfirmware.Name = "Newfirmware";
			this.Newfirmware.Size = new Size(270, 20);
			this.Newfirmware.TabIndex = 23;
			this.Newfirmware.Text = "Newer miniFCU firmware detected.";
			this.Newfirmware.Visible = false;
			this.Downloadlink.AutoSize = true;
			this.Downloadlink.BackColor = Color.Transparent;
			this.Downloadlink.Font = new Font("Microsoft Sans Serif", 10.2f);
			this.Downloadlink.ForeColor = Color.White;
			this.Downloadlink.Location = new Point(7, 192);
			this.Downloadlink.Name = "Downloadlink";
			this.Downloadlink.Size = new Size(585, 20);
			this.Downloadlink.TabIndex = 18;
			this.Downloadlink.Text = "Please update Data Link Software at https://shop.example/dls_fs2020";
			this.Downloadlink.Visible = false;
			MyForm.foldernotfound.AutoSize = true;
			MyForm.foldernotfound.BackColor = Color.FromArgb(230, 230, 230);
			MyForm.foldernotfound.Font = new Font("Microsoft Sans Serif", 7.8f);
			MyForm.foldernotfound.ForeColor = Color.Red;
			MyForm.foldernotfound.Location = new Point(151, 314);
			MyForm.foldernotfound.Name = "foldernotfound";
			MyForm.foldernotfound.Size = new Size(106, 16);
			MyForm.foldernotfound.TabIndex = 12;
			MyForm.foldernotfound.Text = "Folder\u00a0not\u00a0found.";
			MyForm.foldernotfound.Visible = false;
			MyForm.WindowsStore.AutoCheck = false;
			MyForm.WindowsStore.AutoSize = true;
			MyForm.WindowsStore.BackColor = Color.Transparent;
			MyForm.WindowsStore.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.WindowsStore.ForeColor = Color.White;
			MyForm.WindowsStore.Location = new Point(180, 180);
			MyForm.WindowsStore.Name = "WindowsStore";
			MyForm.WindowsStore.Size = new Size(131, 22);
			MyForm.WindowsStore.TabIndex = 9;
			MyForm.WindowsStore.Text = "Windows Store";
			MyForm.WindowsStore.UseVisualStyleBackColor = false;
			MyForm.WindowsStore.Click += this.WINDOWS_CheckedChanged;
			MyForm.Steam.AutoCheck = false;
			MyForm.Steam.AutoSize = true;
			MyForm.Steam.BackColor = Color.Transparent;
			MyForm.Steam.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.Steam.ForeColor = Color.White;
			MyForm.Steam.Location = new Point(352, 180);
			MyForm.Steam.Name = "Steam";
			MyForm.Steam.Size = new Size(72, 22);
			MyForm.Steam.TabIndex = 7;
			MyForm.Steam.Text = "Steam";
			MyForm.Steam.UseVisualStyleBackColor = false;
			MyForm.Steam.Click += this.STEAM_CheckedChanged;
			MyForm.Caution.BackColor = Color.Transparent;
			MyForm.Caution.Font = new Font("Microsoft Sans Serif", 10.2f);
			MyForm.Caution.ForeColor = Color.Yellow;
			MyForm.Caution.Location = new Point(0, 138);
			MyForm.Caution.Name = "Caution";
			MyForm.Caution.Size = new Size(596, 20);
			MyForm.Caution.TabIndex = 19;
			MyForm.Caution.Text = "Caution: Verify the correct Communityy location or modify before install.";
			MyForm.Caution.TextAlign = ContentAlignment.MiddleCenter;
			MyForm.firmwareversion.BackColor = Color.Transparent;
			MyForm.firmwareversion.Cursor = Cursors.Default;
			MyForm.firmwareversion.Font = new Font("Microsoft Sans Serif", 10.2f);
			MyForm.firmwareversion.ForeColor = Color.White;
			MyForm.firmwareversion.Location = new Point(106, 315);
			MyForm.firmwareversion.Name = "firmwareversion";
			MyForm.firmwareversion.Size = new Size(274, 26);
			MyForm.firmwareversion.TabIndex = 11;
			MyForm.firmwareversion.Text = "FCU Firmware build date: ";
			MyForm.firmwareversion.TextAlign = ContentAlignment.TopRight;
			MyForm.firmwareversion.Visible = false;
			MyForm.EFIS_LED.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			MyForm.EFIS_LED.BackColor = Color.Transparent;
			MyForm.EFIS_LED.BackgroundImage = (Image)resources.GetObject("EFIS_LED.BackgroundImage");
			MyForm.EFIS_LED.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.EFIS_LED.Enabled = false;
			MyForm.EFIS_LED.FlatAppearance.BorderSize = 0;
			MyForm.EFIS_LED.FlatStyle = FlatStyle.Flat;
			MyForm.EFIS_LED.Location = new Point(524, 174);
			MyForm.EFIS_LED.Name = "EFIS_LED";
			MyForm.EFIS_LED.Size = new Size(22, 22);
			MyForm.EFIS_LED.TabIndex = 5;
			MyForm.EFIS_LED.TabStop = false;
			MyForm.EFIS_LED.UseVisualStyleBackColor = false;
			MyForm.EFIS_LED.Visible = false;
			MyForm.to_conf.Appearance = Appearance.Button;
			MyForm.to_conf.BackColor = Color.Transparent;
			MyForm.to_conf.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.to_conf.FlatAppearance.BorderSize = 0;
			MyForm.to_conf.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.to_conf.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.to_conf.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.to_conf.FlatStyle = FlatStyle.Flat;
			MyForm.to_conf.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.to_conf.ForeColor = Color.Black;
			MyForm.to_conf.Location = new Point(26, 210);
			MyForm.to_conf.Name = "to_conf";
			MyForm.to_conf.Size = new Size(22, 22);
			MyForm.to_conf.TabIndex = 17;
			MyForm.to_conf.UseVisualStyleBackColor = false;
			MyForm.to_conf.Visible = false;
			MyForm.to_conf.CheckedChanged += this.to_conf_CheckedChanged;
			MyForm.efis_both.Appearance = Appearance.Button;
			MyForm.efis_both.BackColor = Color.Transparent;
			MyForm.efis_both.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.efis_both.FlatAppearance.BorderSize = 0;
			MyForm.efis_both.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.efis_both.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.efis_both.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.efis_both.FlatStyle = FlatStyle.Flat;
			MyForm.efis_both.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.efis_both.ForeColor = Color.Black;
			MyForm.efis_both.Location = new Point(24, 168);
			MyForm.efis_both.Name = "efis_both";
			MyForm.efis_both.Size = new Size(22, 22);
			MyForm.efis_both.TabIndex = 20;
			MyForm.efis_both.UseVisualStyleBackColor = false;
			MyForm.efis_both.Visible = false;
			MyForm.efis_both.CheckedChanged += this.efis_both_CheckedChanged;
			MyForm.efis_capt.Appearance = Appearance.Button;
			MyForm.efis_capt.BackColor = Color.Transparent;
			MyForm.efis_capt.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.efis_capt.FlatAppearance.BorderSize = 0;
			MyForm.efis_capt.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.efis_capt.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.efis_capt.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.efis_capt.FlatStyle = FlatStyle.Flat;
			MyForm.efis_capt.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.efis_capt.ForeColor = Color.Black;
			MyForm.efis_capt.Location = new Point(125, 168);
			MyForm.efis_capt.Name = "efis_capt";
			MyForm.efis_capt.Size = new Size(22, 22);
			MyForm.efis_capt.TabIndex = 22;
			MyForm.efis_capt.UseVisualStyleBackColor = false;
			MyForm.efis_capt.Visible = false;
			MyForm.efis_capt.CheckedChanged += this.efis_capt_CheckedChanged;
			MyForm.efis_fo.Appearance = Appearance.Button;
			MyForm.efis_fo.BackColor = Color.Transparent;
			MyForm.efis_fo.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.efis_fo.FlatAppearance.BorderSize = 0;
			MyForm.efis_fo.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.efis_fo.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.efis_fo.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.efis_fo.FlatStyle = FlatStyle.Flat;
			MyForm.efis_fo.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.efis_fo.ForeColor = Color.Black;
			MyForm.efis_fo.Location = new Point(268, 168);
			MyForm.efis_fo.Name = "efis_fo";
			MyForm.efis_fo.Size = new Size(22, 22);
			MyForm.efis_fo.TabIndex = 8;
			MyForm.efis_fo.UseVisualStyleBackColor = false;
			MyForm.efis_fo.Visible = false;
			MyForm.efis_fo.CheckedChanged += this.efis_fo_CheckedChanged;
			MyForm.efis_def.Appearance = Appearance.Button;
			MyForm.efis_def.BackColor = Color.Transparent;
			MyForm.efis_def.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.efis_def.FlatAppearance.BorderSize = 0;
			MyForm.efis_def.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.efis_def.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.efis_def.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.efis_def.FlatStyle = FlatStyle.Flat;
			MyForm.efis_def.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.efis_def.ForeColor = Color.Black;
			MyForm.efis_def.Location = new Point(24, 238);
			MyForm.efis_def.Name = "efis_def";
			MyForm.efis_def.Size = new Size(22, 22);
			MyForm.efis_def.TabIndex = 15;
			MyForm.efis_def.UseVisualStyleBackColor = false;
			MyForm.efis_def.Visible = false;
			MyForm.efis_def.CheckedChanged += this.efis_def_CheckedChanged;
			MyForm.efis_alt.Appearance = Appearance.Button;
			MyForm.efis_alt.BackColor = Color.Transparent;
			MyForm.efis_alt.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.efis_alt.FlatAppearance.BorderSize = 0;
			MyForm.efis_alt.FlatAppearance.CheckedBackColor = Color.Transparent;
			MyForm.efis_alt.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.efis_alt.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.efis_alt.FlatStyle = FlatStyle.Flat;
			MyForm.efis_alt.Font = new Font("Microsoft Sans Serif", 22.2f);
			MyForm.efis_alt.ForeColor = Color.Black;
			MyForm.efis_alt.Location = new Point(170, 238);
			MyForm.efis_alt.Name = "efis_alt";
			MyForm.efis_alt.Size = new Size(22, 22);
			MyForm.efis_alt.TabIndex = 10;
			MyForm.efis_alt.UseVisualStyleBackColor = false;
			MyForm.efis_alt.Visible = false;
			MyForm.efis_alt.CheckedChanged += this.efis_alt_CheckedChanged;
			this.FCU_bkg.BackColor = SystemColors.Window;
			this.FCU_bkg.Image = (Image)resources.GetObject("FCU_bkg.Image");
			this.FCU_bkg.Location = new Point(430, 54);
			this.FCU_bkg.Name = "FCU_bkg";
			this.FCU_bkg.Size = new Size(41, 32);
			this.FCU_bkg.TabIndex = 37;
			this.FCU_bkg.Text = "FCU";
			this.FCU_bkg.Visible = false;
			this.label1.BackColor = SystemColors.Window;
			this.label1.Image = (Image)resources.GetObject("label1.Image");
			this.label1.Location = new Point(480, 54);
			this.label1.Name = "label1";
			this.label1.Size = new Size(41, 32);
			this.label1.TabIndex = 38;
			this.label1.Text = "EFIS";
			this.label1.Visible = false;
			MyForm.FCU_tab.BackColor = Color.Transparent;
			MyForm.FCU_tab.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.FCU_tab.FlatAppearance.BorderSize = 0;
			MyForm.FCU_tab.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.FCU_tab.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.FCU_tab.FlatStyle = FlatStyle.Flat;
			MyForm.FCU_tab.ForeColor = Color.Transparent;
			MyForm.FCU_tab.Location = new Point(0, 105);
			MyForm.FCU_tab.Name = "FCU_tab";
			MyForm.FCU_tab.Size = new Size(190, 31);
			MyForm.FCU_tab.TabIndex = 26;
			MyForm.FCU_tab.TabStop = false;
			MyForm.FCU_tab.UseVisualStyleBackColor = false;
			MyForm.FCU_tab.Visible = false;
			MyForm.FCU_tab.Click += this.FCU_tab_Click;
			MyForm.EFIS_tab.BackColor = Color.Transparent;
			MyForm.EFIS_tab.BackgroundImageLayout = ImageLayout.Stretch;
			MyForm.EFIS_tab.FlatAppearance.BorderSize = 0;
			MyForm.EFIS_tab.FlatAppearance.MouseDownBackColor = Color.Transparent;
			MyForm.EFIS_tab.FlatAppearance.MouseOverBackColor = Color.Transparent;
			MyForm.EFIS_tab.FlatStyle = FlatStyle.Flat;
			MyForm.EFIS_tab.ForeColor = Color.Transparent;
			MyForm.EFIS_tab.Location = new Point(190, 105);
			MyForm.EFIS_tab.Name = "EFIS_tab";
			MyForm.EFIS_tab.Size = new Size(190, 31);
			MyForm.EFIS_tab.TabIndex = 33;
			MyForm.EFIS_tab.TabStop = false;
			MyForm.EFIS_tab.UseVisualStyleBackColor = false;
			MyForm.EFIS_tab.Visible = false;
			MyForm.EFIS_tab.Click += this.EFIS_tab_Click;
			this.hiddenFCU.BackColor = SystemColors.Window;
			this.hiddenFCU.Image = (Image)resources.GetObject("hiddenFCU.Image");
			this.hiddenFCU.Location = new Point(265, 83);
			this.hiddenFCU.Name = "hiddenFCU";
			this.hiddenFCU.Size = new Size(41, 32);
			this.hiddenFCU.TabIndex = 42;
			this.hiddenFCU.Text = "FCU";
			this.hiddenFCU.Visible = false;
			this.RED2.Image = (Image)resources.GetObject("RED2.Image");
			this.RED2.Location = new Point(337, 83);
			this.RED2.Name = "RED2";
			this.RED2.Size = new Size(43, 45);
			this.RED2.TabIndex = 43;
			this.RED2.Text = "RED";
			this.RED2.Visible = false;
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = (Icon)resources.GetObject("notifyIcon1.Icon");
			this.notifyIcon1.Text = "dorviVan MSFS 2020/2024 DLS";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseClick += this.noti_singleclick;
			this.contextMenuStrip1.ImageScalingSize = new Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.quitToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(107, 28);
			this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
			this.quitToolStripMenuItem.Size = new Size(106, 24);
			this.quitToolStripMenuItem.Text = "Quit";
			this.quitToolStripMenuItem.Click += this.quitToolStripMenuItem_Click;
			MyForm.label2.AutoSize = true;
			MyForm.label2.Location = new Point(470, 130);
			MyForm.label2.Name = "label2";
			MyForm.label2.Size = new Size(14, 16);
			MyForm.label2.TabIndex = 44;
			MyForm.label2.Text = "1";
			MyForm.label2.Visible = false;
			MyForm.label2.TextChanged += this.MINI;
			MyForm.checkBox1.AutoSize = true;
			MyForm.checkBox1.BackColor = Color.Transparent;
			MyForm.checkBox1.Font = new Font("Microsoft Sans Serif", 10.8f);
			MyForm.checkBox1.ForeColor = SystemColors.Control;
			MyForm.checkBox1.Location = new Point(430, 308);
			MyForm.checkBox1.Name = "checkBox1";
			MyForm.checkBox1.Size = new Size(152, 26);
			MyForm.checkBox1.TabIndex = 45;
			MyForm.checkBox1.Text = "Auto Start DLS";
			MyForm.checkBox1.UseVisualStyleBackColor = false;
			MyForm.checkBox1.Visible = false;
			MyForm.checkBox1.CheckedChanged += this.checkBox1_CheckedChanged;
			MyForm.textBox1.BackColor = Color.SteelBlue;
			MyForm.textBox1.BorderStyle = BorderStyle.None;
			MyForm.textBox1.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.textBox1.Location = new Point(50, 273);
			MyForm.textBox1.Multiline = true;
			MyForm.textBox1.Name = "textBox1";
			MyForm.textBox1.Size = new Size(487, 32);
			MyForm.textBox1.TabIndex = 46;
			MyForm.button1.BackgroundImageLayout = ImageLayout.None;
			MyForm.button1.FlatAppearance.BorderColor = Color.LightSkyBlue;
			MyForm.button1.FlatStyle = FlatStyle.Flat;
			MyForm.button1.Font = new Font("Microsoft Sans Serif", 7.8f);
			MyForm.button1.Location = new Point(546, 273);
			MyForm.button1.Name = "button1";
			MyForm.button1.Size = new Size(39, 32);
			MyForm.button1.TabIndex = 47;
			MyForm.button1.TabStop = false;
			MyForm.button1.Text = "...";
			MyForm.button1.UseVisualStyleBackColor = true;
			MyForm.button1.Click += this.button1_Click;
			MyForm.label3.BackColor = Color.Transparent;
			MyForm.label3.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.label3.ForeColor = Color.White;
			MyForm.label3.Location = new Point(10, 166);
			MyForm.label3.Name = "label3";
			MyForm.label3.Size = new Size(50, 35);
			MyForm.label3.TabIndex = 48;
			MyForm.label3.Text = "MSFS 2020";
			MyForm.label4.BackColor = Color.Transparent;
			MyForm.label4.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.label4.ForeColor = Color.White;
			MyForm.label4.Location = new Point(10, 238);
			MyForm.label4.Name = "label4";
			MyForm.label4.Size = new Size(50, 35);
			MyForm.label4.TabIndex = 53;
			MyForm.label4.Text = "MSFS 2024";
			MyForm.radioButton1.AutoCheck = false;
			MyForm.radioButton1.AutoSize = true;
			MyForm.radioButton1.BackColor = Color.Transparent;
			MyForm.radioButton1.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.radioButton1.ForeColor = Color.White;
			MyForm.radioButton1.Location = new Point(180, 253);
			MyForm.radioButton1.Name = "radioButton1";
			MyForm.radioButton1.Size = new Size(131, 22);
			MyForm.radioButton1.TabIndex = 50;
			MyForm.radioButton1.Text = "Windows Store";
			MyForm.radioButton1.UseVisualStyleBackColor = false;
			MyForm.radioButton1.Click += this.ES2024_clicked;
			MyForm.radioButton2.AutoCheck = false;
			MyForm.radioButton2.AutoSize = true;
			MyForm.radioButton2.BackColor = Color.Transparent;
			MyForm.radioButton2.Font = new Font("Microsoft Sans Serif", 9f);
			MyForm.radioButton2.ForeColor = Color.White;
			MyForm.radioButton2.Location = new Point(352, 253);
			MyForm.radioButton2.Name = "radioButton2";
			MyForm.radioButton2.Size = new Size(72, 22);
			MyForm.radioButton2.TabIndex = 51;
			MyForm.radioButton2.Text = "Steam";
			MyForm.radioButton2.UseVisualStyleBackColor = false;
			MyForm.radioButton2.Click += this.steam2024_clicked;
			MyForm.label5.BackColor = Color.Transparent;
			MyForm.label5.Font = new Font("Microsoft Sans Serif", 10.8f, FontStyle.Bold);
			MyForm.label5.ForeColor = Color.Yellow;
			MyForm.label5.Location = new Point(50, 233);
			MyForm.label5.Name = "label5";
			MyForm.label5.Size = new Size(496, 20);
			MyForm.label5.TabIndex = 52;
			MyForm.label5.Text = "Can't locate Appdata folder. Please manually select the path.";
			MyForm.label5.TextAlign = ContentAlignment.MiddleCenter;
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.FromArgb(75, 91, 106);
			this.label6.Font = new Font("Microsoft Sans Serif", 14f);
			this.label6.ForeColor = Color.White;
			this.label6.Location = new Point(433, 59);
			this.label6.Name = "label6";
			this.label6.Size = new Size(150, 30);
			this.label6.TabIndex = 54;
			this.label6.Text = "2020 / 2024";
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.BackColor = SystemColors.Window;
			base.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			base.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(597, 335);
			base.Controls.Add(this.label6);
			base.Controls.Add(MyForm.label5);
			base.Controls.Add(MyForm.radioButton2);
			base.Controls.Add(MyForm.radioButton1);
			base.Controls.Add(MyForm.label4);
			base.Controls.Add(MyForm.label3);
			base.Controls.Add(MyForm.button1);
			base.Controls.Add(MyForm.textBox1);
			base.Controls.Add(MyForm.checkBox1);
			base.Controls.Add(MyForm.label2);
			base.Controls.Add(this.RED2);
			base.Controls.Add(this.hiddenFCU);
			base.Controls.Add(MyForm.EFIS_tab);
			base.Controls.Add(MyForm.FCU_tab);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.FCU_bkg);
			base.Controls.Add(MyForm.efis_alt);
			base.Controls.Add(MyForm.efis_def);
			base.Controls.Add(MyForm.efis_fo);
			base.Controls.Add(MyForm.efis_capt);
			base.Controls.Add(MyForm.efis_both);
			base.Controls.Add(MyForm.to_conf);
			base.Controls.Add(MyForm.EFIS_LED);
			base.Controls.Add(MyForm.firmwareversion);
			base.Controls.Add(MyForm.Caution);
			base.Controls.Add(MyForm.Steam);
			base.Controls.Add(MyForm.WindowsStore);
			base.Controls.Add(MyForm.foldernotfound);
			base.Controls.Add(this.Downloadlink);
			base.Controls.Add(this.Newfirmware);
			base.Controls.Add(this.Blankpage);
			base.Controls.Add(MyForm.Verify);
			base.Controls.Add(this.White);
			base.Controls.Add(this.GREEN);
			base.Controls.Add(this.RED);
			base.Controls.Add(this.Versionnumber);
			base.Controls.Add(this.movedialog);
			base.Controls.Add(this.white2);
			base.Controls.Add(this.RESET_photo);
			base.Controls.Add(this.minimize_photo);
			base.Controls.Add(this.close_photo);
			base.Controls.Add(MyForm.AddonLED);
			base.Controls.Add(this.secondpage);
			base.Controls.Add(this.Minimize_button);
			base.Controls.Add(MyForm.HardwareLED);
			base.Controls.Add(MyForm.Reset);
			base.Controls.Add(MyForm.LS);
			base.Controls.Add(MyForm.FD);
			base.Controls.Add(MyForm.Default);
			base.Controls.Add(MyForm.WASM_label1);
			base.Controls.Add(MyForm.Fileexplorer);
			base.Controls.Add(MyForm.Path);
			base.Controls.Add(MyForm.Install);
			base.Controls.Add(install_progress);
			base.Controls.Add(this.Close_button);
			base.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.HelpButton = true;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "MyForm";
			this.Text = "dorviVan MSFS 2020 2024 DLS";
			base.FormClosed += this.MyForm_FormClosed;
			base.Shown += this.MyForm_Load;
			base.MouseDown += this.MyForm_MouseDown;
			base.MouseMove += this.MyForm_MouseMove;
			base.MouseUp += this.MyForm_MouseUp;
			base.Resize += this.MyForm_Resize;
			this.contextMenuStrip1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
