/*
 * Runs the main window, which installs an add-on into one or two Community folders and then shows
 * link status and option controls. The constructor loads settings and reads four UserCfg.opt
 * locations to fill a 2020 row and a 2024 row. It then opens either that install page or, when an
 * earlier install is still found, the main page with tabs, LEDs and radios. Two BackgroundWorkers
 * started last hand themselves to Module1.panelLink and Module1.simulatorLink; their progress
 * events recolor the LEDs on the UI thread, and the simulator worker finishing closes the form.
 * Static controls and static helpers let code on any thread show, hide or retext controls, while
 * option radios and the auto-start box write into Module1 fields and save settings at once. Every
 * close path runs one serial shutdown guarded by Module1.serialOpen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Project5
{
	public partial class MyForm : Form
	{
		/// <summary>
		/// Carries one string argument through Control.Invoke for the text-update helpers,
		/// miniupdate and builddateupdate.
		/// </summary>
		private delegate void delInfoList(string text);

		/// <summary>
		/// Takes no argument; every show or hide helper below passes itself as this type when it
		/// has to hop to the UI thread.
		/// </summary>
		private delegate void delInfoList1();

		/// <summary>
		/// Order matters here. InitializeComponent creates the static controls that detectCommunity
		/// and mainPage write to. loadSettings runs before mainPage, so autoStart and fcuOption are
		/// current when the check box and the FCU radios are set. The workers start only after the
		/// page is laid out.
		/// </summary>
		public MyForm()
		{
			this.InitializeComponent();
			// bw is readonly, so it can only be assigned in this constructor; Dispose releases it
			// after the base form.
			this.bw = new BackgroundWorker();
			this.MSFSworker = new BackgroundWorker();
			// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
			// true, and CancelAsync in MyForm_FormClosed needs WorkerSupportsCancellation.
			this.MSFSworker.WorkerReportsProgress = true;
			this.MSFSworker.WorkerSupportsCancellation = true;
			this.MSFSworker.DoWork += this.MSFSworker_DoWork;
			this.MSFSworker.ProgressChanged += this.ProgressChanged1;
			this.MSFSworker.RunWorkerCompleted += this.RunWorkerCompleted1;
			this.SERIALSTATUS = new BackgroundWorker();
			this.SERIALSTATUS.WorkerReportsProgress = true;
			this.SERIALSTATUS.WorkerSupportsCancellation = true;
			this.SERIALSTATUS.DoWork += this.SERIALSTATUS_DoWork;
			this.SERIALSTATUS.ProgressChanged += this.ProgressChanged;
			this.SERIALSTATUS.RunWorkerCompleted += this.RunWorkerCompleted;
			Module1.loadSettings();
			MyForm.detectCommunity();
			// The main page opens if either saved path file names a folder that still holds the
			// add-on. With both missing, the install page that detectCommunity filled stays up.
			bool flag = MyForm.addonInstalled("path.txt") || MyForm.addonInstalled("path2024.txt");
			if (flag)
			{
				this.mainPage();
			}
			// RunWorkerAsync is called here on the UI thread, so ProgressChanged and
			// RunWorkerCompleted are raised back on that thread and can touch controls directly.
			this.SERIALSTATUS.RunWorkerAsync();
			this.MSFSworker.RunWorkerAsync();
		}

		public static void label5visible()
		{
			// On a non-UI thread InvokeRequired is true, so the method wraps itself in a
			// delInfoList1 and Control.Invoke runs it again on the UI thread, where the else
			// branch does the work. Invoke waits until that run finishes. Every helper down to
			// Steamvisible has this shape.
			bool invokeRequired = MyForm.label5.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.label5visible;
				MyForm.label5.Invoke(method);
			}
			else
			{
				MyForm.label5.Visible = true;
			}
		}

		public static void radioButton1visible()
		{
			bool invokeRequired = MyForm.radioButton1.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.radioButton1visible;
				MyForm.radioButton1.Invoke(method);
			}
			else
			{
				MyForm.radioButton1.Visible = true;
			}
		}

		public static void radioButton2visible()
		{
			bool invokeRequired = MyForm.radioButton2.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.radioButton2visible;
				MyForm.radioButton2.Invoke(method);
			}
			else
			{
				MyForm.radioButton2.Visible = true;
			}
		}

		public static void label4visible()
		{
			bool invokeRequired = MyForm.label4.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.label4visible;
				MyForm.label4.Invoke(method);
			}
			else
			{
				MyForm.label4.Visible = true;
			}
		}

		public static void label3visible()
		{
			bool invokeRequired = MyForm.label3.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.label3visible;
				MyForm.label3.Invoke(method);
			}
			else
			{
				MyForm.label3.Visible = true;
			}
		}

		public static void button1visible()
		{
			bool invokeRequired = MyForm.button1.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.button1visible;
				MyForm.button1.Invoke(method);
			}
			else
			{
				MyForm.button1.Visible = true;
			}
		}

		public static void textBox1visible()
		{
			bool invokeRequired = MyForm.textBox1.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.textBox1visible;
				MyForm.textBox1.Invoke(method);
			}
			else
			{
				MyForm.textBox1.Visible = true;
			}
		}

		/// <summary>
		/// Setting label2's text raises its TextChanged event, which is wired to MINI, so a new
		/// value here sends the window to the tray. The event fires only when the text actually
		/// changes: label2 starts as "1", so miniupdate("1") does nothing until some other value
		/// has been set.
		/// </summary>
		public static void miniupdate(string value)
		{
			bool invokeRequired = MyForm.label2.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList method = MyForm.miniupdate;
				// The string travels as the single element of args, matching the one parameter of
				// delInfoList.
				object[] args = new object[]
				{
					value
				};
				MyForm.label2.Invoke(method, args);
			}
			else
			{
				MyForm.label2.Text = value;
			}
		}

		public static void builddateupdate(string value)
		{
			bool invokeRequired = MyForm.firmwareversion.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList method = MyForm.builddateupdate;
				object[] args = new object[]
				{
					value
				};
				MyForm.firmwareversion.Invoke(method, args);
			}
			else
			{
				// The label is made visible before its text is set. Refresh then repaints it at
				// once instead of waiting for the message loop.
				MyForm.firmwareversion.Visible = true;
				MyForm.firmwareversion.Text = value;
				MyForm.firmwareversion.Refresh();
			}
		}

		/// <summary>
		/// Hides the auto-start check box.
		/// </summary>
		public static void AUTOSTARTinvisible()
		{
			bool invokeRequired = MyForm.checkBox1.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.AUTOSTARTinvisible;
				MyForm.checkBox1.Invoke(method);
			}
			else
			{
				MyForm.checkBox1.Visible = false;
			}
		}

		/// <summary>
		/// From this method through EFIS_LED_visible, helpers ending in visible set Visible to
		/// false and those ending in invisible set it to true. Read the else branch before calling
		/// one.
		/// </summary>
		public static void firmwareversion_visible()
		{
			bool invokeRequired = MyForm.firmwareversion.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.firmwareversion_visible;
				MyForm.firmwareversion.Invoke(method);
			}
			else
			{
				MyForm.firmwareversion.Visible = false;
			}
		}

		public static void EFIS_tab_visible()
		{
			bool invokeRequired = MyForm.EFIS_tab.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.EFIS_tab_visible;
				MyForm.EFIS_tab.Invoke(method);
			}
			else
			{
				MyForm.EFIS_tab.Visible = false;
			}
		}

		public static void FCU_tab_visible()
		{
			bool invokeRequired = MyForm.FCU_tab.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.FCU_tab_visible;
				MyForm.FCU_tab.Invoke(method);
			}
			else
			{
				MyForm.FCU_tab.Visible = false;
			}
		}

		/// <summary>
		/// mainPage calls this and FCU_tab_invisible to show both tabs.
		/// </summary>
		public static void EFIS_tab_invisible()
		{
			bool invokeRequired = MyForm.EFIS_tab.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.EFIS_tab_invisible;
				MyForm.EFIS_tab.Invoke(method);
			}
			else
			{
				MyForm.EFIS_tab.Visible = true;
			}
		}

		public static void FCU_tab_invisible()
		{
			bool invokeRequired = MyForm.FCU_tab.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.FCU_tab_invisible;
				MyForm.FCU_tab.Invoke(method);
			}
			else
			{
				MyForm.FCU_tab.Visible = true;
			}
		}

		public static void efis_alt_visible()
		{
			bool invokeRequired = MyForm.efis_alt.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_alt_visible;
				MyForm.efis_alt.Invoke(method);
			}
			else
			{
				MyForm.efis_alt.Visible = false;
			}
		}

		public static void efis_def_visible()
		{
			bool invokeRequired = MyForm.efis_def.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_def_visible;
				MyForm.efis_def.Invoke(method);
			}
			else
			{
				MyForm.efis_def.Visible = false;
			}
		}

		public static void efis_fo_visible()
		{
			bool invokeRequired = MyForm.efis_fo.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_fo_visible;
				MyForm.efis_fo.Invoke(method);
			}
			else
			{
				MyForm.efis_fo.Visible = false;
			}
		}

		public static void efis_capt_visible()
		{
			bool invokeRequired = MyForm.efis_capt.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_capt_visible;
				MyForm.efis_capt.Invoke(method);
			}
			else
			{
				MyForm.efis_capt.Visible = false;
			}
		}

		public static void efis_both_visible()
		{
			bool invokeRequired = MyForm.efis_both.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_both_visible;
				MyForm.efis_both.Invoke(method);
			}
			else
			{
				MyForm.efis_both.Visible = false;
			}
		}

		public static void efis_alt_invisible()
		{
			bool invokeRequired = MyForm.efis_alt.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_alt_invisible;
				MyForm.efis_alt.Invoke(method);
			}
			else
			{
				MyForm.efis_alt.Visible = true;
			}
		}

		public static void efis_def_invisible()
		{
			bool invokeRequired = MyForm.efis_def.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_def_invisible;
				MyForm.efis_def.Invoke(method);
			}
			else
			{
				MyForm.efis_def.Visible = true;
			}
		}

		public static void efis_fo_invisible()
		{
			bool invokeRequired = MyForm.efis_fo.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_fo_invisible;
				MyForm.efis_fo.Invoke(method);
			}
			else
			{
				MyForm.efis_fo.Visible = true;
			}
		}

		public static void efis_capt_invisible()
		{
			bool invokeRequired = MyForm.efis_capt.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_capt_invisible;
				MyForm.efis_capt.Invoke(method);
			}
			else
			{
				MyForm.efis_capt.Visible = true;
			}
		}

		public static void efis_both_invisible()
		{
			bool invokeRequired = MyForm.efis_both.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.efis_both_invisible;
				MyForm.efis_both.Invoke(method);
			}
			else
			{
				MyForm.efis_both.Visible = true;
			}
		}

		public static void to_conf_visible()
		{
			bool invokeRequired = MyForm.to_conf.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.to_conf_visible;
				MyForm.to_conf.Invoke(method);
			}
			else
			{
				MyForm.to_conf.Visible = false;
			}
		}

		public static void FDvisible()
		{
			bool invokeRequired = MyForm.FD.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.FDvisible;
				MyForm.FD.Invoke(method);
			}
			else
			{
				MyForm.FD.Visible = false;
			}
		}

		public static void LSvisible()
		{
			bool invokeRequired = MyForm.LS.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.LSvisible;
				MyForm.LS.Invoke(method);
			}
			else
			{
				MyForm.LS.Visible = false;
			}
		}

		public static void Defaultvisible()
		{
			bool invokeRequired = MyForm.Default.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Defaultvisible;
				MyForm.Default.Invoke(method);
			}
			else
			{
				MyForm.Default.Visible = false;
			}
		}

		public static void to_conf_invisible()
		{
			bool invokeRequired = MyForm.to_conf.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.to_conf_invisible;
				MyForm.to_conf.Invoke(method);
			}
			else
			{
				MyForm.to_conf.Visible = true;
			}
		}

		public static void FDinvisible()
		{
			bool invokeRequired = MyForm.FD.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.FDinvisible;
				MyForm.FD.Invoke(method);
			}
			else
			{
				MyForm.FD.Visible = true;
			}
		}

		public static void LSinvisible()
		{
			bool invokeRequired = MyForm.LS.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.LSinvisible;
				MyForm.LS.Invoke(method);
			}
			else
			{
				MyForm.LS.Visible = true;
			}
		}

		public static void Defaultinvisible()
		{
			bool invokeRequired = MyForm.Default.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Defaultinvisible;
				MyForm.Default.Invoke(method);
			}
			else
			{
				MyForm.Default.Visible = true;
			}
		}

		public static void EFIS_LED_visible()
		{
			bool invokeRequired = MyForm.EFIS_LED.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.EFIS_LED_visible;
				MyForm.EFIS_LED.Invoke(method);
			}
			else
			{
				MyForm.EFIS_LED.Visible = false;
			}
		}

		/// <summary>
		/// From here through Steamvisible, every helper except Resetvisible, HardwareLEDvisible and
		/// AddonLEDvisible sets Visible to true.
		/// </summary>
		public static void WASM_label1visible()
		{
			bool invokeRequired = MyForm.WASM_label1.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.WASM_label1visible;
				MyForm.WASM_label1.Invoke(method);
			}
			else
			{
				MyForm.WASM_label1.Visible = true;
			}
		}

		public static void Verifyvisible()
		{
			bool invokeRequired = MyForm.Verify.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Verifyvisible;
				MyForm.Verify.Invoke(method);
			}
			else
			{
				MyForm.Verify.Visible = true;
			}
		}

		public static void Cautionvisible()
		{
			bool invokeRequired = MyForm.Caution.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Cautionvisible;
				MyForm.Caution.Invoke(method);
			}
			else
			{
				MyForm.Caution.Visible = true;
			}
		}

		public static void install_progressvisible()
		{
			bool invokeRequired = MyForm.install_progress.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.install_progressvisible;
				MyForm.install_progress.Invoke(method);
			}
			else
			{
				// Value is reset to 0 so a second install starts from an empty bar. INSTALL_CLICK
				// sets Maximum only after this call, and 0 is valid for any Maximum.
				MyForm.install_progress.Visible = true;
				MyForm.install_progress.Value = 0;
			}
		}

		public static void Installvisible()
		{
			bool invokeRequired = MyForm.Install.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Installvisible;
				MyForm.Install.Invoke(method);
			}
			else
			{
				// Enabled is set as well as Visible, so the button becomes usable again.
				MyForm.Install.Visible = true;
				MyForm.Install.Enabled = true;
			}
		}

		public static void Fileexplorervisible()
		{
			bool invokeRequired = MyForm.Fileexplorer.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Fileexplorervisible;
				MyForm.Fileexplorer.Invoke(method);
			}
			else
			{
				MyForm.Fileexplorer.Visible = true;
			}
		}

		/// <summary>
		/// Besides showing Path, this fills the 2020 row. It classifies which settings files
		/// detectCommunity found, checks the matching radio, loads its Community path into Path and
		/// writes the Verify and Caution messages.
		/// </summary>
		public static void Pathvisible()
		{
			bool invokeRequired = MyForm.Path.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Pathvisible;
				MyForm.Path.Invoke(method);
			}
			else
			{
				MyForm.Path.Visible = true;
				// Module1.steamFound and Module1.storeFound are read together into detectedVersions: both set gives 0, only
				// storeFound gives 1, only steamFound gives 2, neither gives 3. The branches below depend on
				// that mapping, so detectedVersions must be set before the message and default path are chosen.
				bool steamFound = Module1.steamFound;
				bool storeFound = Module1.storeFound;
				if (steamFound)
				{
					if (storeFound)
					{
						Module1.detectedVersions = 0;
					}
					else
					{
						Module1.detectedVersions = 2;
					}
				}
				else if (storeFound)
				{
					Module1.detectedVersions = 1;
				}
				else
				{
					Module1.detectedVersions = 3;
				}
				// Stay null only if detectedVersions held a value outside 0 to 3, which the chain
				// above never produces.
				string text = null;
				string text2 = null;
				// With detectedVersions 0, when both stores are found, the Windows Store radio and MSpath are
				// chosen first. The Steam path is only the default when detectedVersions is 2.
				sbyte detectedVersions = Module1.detectedVersions;
				bool flag = detectedVersions == 0;
				if (flag)
				{
					text = "Steam and Windows Store are detected.";
					text2 = "Caution: Verify the correct Community location or modify before install.";
					// Setting Checked in code does not raise Click, where WINDOWS_CheckedChanged
					// is wired, so Path is filled here explicitly.
					MyForm.WindowsStore.Checked = true;
					MyForm.Path.Text = MyForm.MSpath;
				}
				else
				{
					bool flag2 = detectedVersions == 1;
					if (flag2)
					{
						text = "Windows Store Version is detected.";
						text2 = "Caution: Verify the correct Community location or modify before install.";
						MyForm.WindowsStore.Checked = true;
						MyForm.Path.Text = MyForm.MSpath;
					}
					else
					{
						bool flag3 = detectedVersions == 2;
						if (flag3)
						{
							text = "Steam Version is detected.";
							text2 = "Caution: Verify the correct Community location or modify before install.";
							MyForm.Steam.Checked = true;
							MyForm.Path.Text = MyForm.steampath;
						}
						else
						{
							bool flag4 = detectedVersions == 3;
							if (flag4)
							{
								text = "The MSFS community folder can't be found.";
								text2 = "Please locate in the following section.";
								MyForm.Steam.Checked = false;
								MyForm.WindowsStore.Checked = false;
								// This message is written into the same Path box that holds a real
								// folder. Anything that reads Path.Text as a folder has to handle
								// this text when detectedVersions is 3.
								MyForm.Path.Text = "Unable to locate MSFS Community folder. Please manually select it here if you are using boxed edition or have custom\u00a0location.";
							}
						}
					}
				}
				// The empty strings add nothing, so Verify shows the chosen message unchanged.
				MyForm.Verify.Text = string.Concat(new string[]
				{
					"",
					text,
					""
				});
				MyForm.Caution.Text = text2 + "";
			}
		}

		/// <summary>
		/// Resetvisible, HardwareLEDvisible and AddonLEDvisible hide their controls; mainPage shows
		/// those controls directly instead.
		/// </summary>
		public static void Resetvisible()
		{
			bool invokeRequired = MyForm.Reset.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Resetvisible;
				MyForm.Reset.Invoke(method);
			}
			else
			{
				MyForm.Reset.Visible = false;
			}
		}

		public static void HardwareLEDvisible()
		{
			bool invokeRequired = MyForm.HardwareLED.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.HardwareLEDvisible;
				MyForm.HardwareLED.Invoke(method);
			}
			else
			{
				MyForm.HardwareLED.Visible = false;
			}
		}

		public static void AddonLEDvisible()
		{
			bool invokeRequired = MyForm.AddonLED.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.AddonLEDvisible;
				MyForm.AddonLED.Invoke(method);
			}
			else
			{
				MyForm.AddonLED.Visible = false;
			}
		}

		public static void foldernotfoundvisible()
		{
			bool invokeRequired = MyForm.foldernotfound.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.foldernotfoundvisible;
				MyForm.foldernotfound.Invoke(method);
			}
			else
			{
				// INSTALL_CLICK calls this when neither folder exists; mainPage hides the label
				// again after a finished install.
				MyForm.foldernotfound.Visible = true;
			}
		}

		public static void WindowsStorevisible()
		{
			bool invokeRequired = MyForm.WindowsStore.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.WindowsStorevisible;
				MyForm.WindowsStore.Invoke(method);
			}
			else
			{
				MyForm.WindowsStore.Visible = true;
			}
		}

		public static void Steamvisible()
		{
			bool invokeRequired = MyForm.Steam.InvokeRequired;
			if (invokeRequired)
			{
				MyForm.delInfoList1 method = MyForm.Steamvisible;
				MyForm.Steam.Invoke(method);
			}
			else
			{
				MyForm.Steam.Visible = true;
			}
		}

		/// <summary>
		/// MyForm_Load reads Module1.autoStarted when the form is first shown. This must be called before
		/// then to take effect.
		/// </summary>
		public static void startupset()
		{
			Module1.autoStarted = 1;
		}

		/// <summary>
		/// Empty, so the serial worker ending leaves the form open, unlike RunWorkerCompleted1.
		/// </summary>
		private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// A report of 1 from the serial worker paints HardwareLED green and any other value
			// paints it red. GREEN and RED are hidden labels used as image holders.
			bool flag = e.ProgressPercentage == 1;
			MyForm.HardwareLED.BackgroundImage = (flag ? this.GREEN.Image : this.RED.Image);
			// EFIS_LED ignores the report value and reads Module1.efisAttached, so it is refreshed
			// only when this worker reports.
			bool flag2 = Module1.efisAttached == 1;
			MyForm.EFIS_LED.BackgroundImage = (flag2 ? this.GREEN.Image : this.RED.Image);
		}

		private void RunWorkerCompleted1(object sender, RunWorkerCompletedEventArgs e)
		{
			// Raised when simulatorLink returns, including when it throws. The form then closes
			// and MyForm_FormClosed runs the serial shutdown.
			base.Close();
		}

		private void ProgressChanged1(object sender, ProgressChangedEventArgs e)
		{
			// Same green-or-red rule as ProgressChanged, applied to AddonLED from the simulator
			// worker.
			bool flag = e.ProgressPercentage == 1;
			MyForm.AddonLED.BackgroundImage = (flag ? this.GREEN.Image : this.RED.Image);
		}

		/// <summary>
		/// Empty; window dragging is handled by the movedialog label instead.
		/// </summary>
		private void MyForm_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void MyForm_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void MyForm_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void Minimize_Click(object sender, MouseEventArgs e)
		{
			// The resources are loaded again on each press to fetch the pressed image.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			this.Minimize_button.BackgroundImage = (Image)resources.GetObject("minimize_photo.Image");
		}

		private void Minimize_Release(object sender, MouseEventArgs e)
		{
			this.Versionnumber.Focus();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			this.Minimize_button.BackgroundImage = (Image)resources.GetObject("White2.Image");
			// Module1.minimized, agj and aof are set only when autoStart is 1. The window itself is minimized
			// regardless.
			bool flag = Module1.autoStart == 1;
			if (flag)
			{
				Module1.minimized = 1;
				Module1.agj = 9;
				Module1.aof = 9;
			}
			// ShowInTaskbar false plus Minimized leaves only the tray icon; a left click on it in
			// noti_singleclick restores the window.
			base.ShowInTaskbar = false;
			base.WindowState = FormWindowState.Minimized;
			this.notifyIcon1.BalloonTipTitle = "dorviVan";
			this.notifyIcon1.BalloonTipText = "MSFS 2020/2024 DLS is currently operating in the background.\nYou can access it through the System Tray.";
			this.notifyIcon1.ShowBalloonTip(300);
		}

		private void Close_Clicked(object sender, MouseEventArgs e)
		{
			// Shows the pressed image while the mouse button is down; the close itself waits for
			// release.
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			this.Close_button.BackgroundImage = (Image)resources.GetObject("close_photo.Image");
		}

		private void Close_Release(object sender, MouseEventArgs e)
		{
			this.Versionnumber.Focus();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			this.Close_button.BackgroundImage = (Image)resources.GetObject("White2.Image");
			// The hardware shutdown runs only while serialOpen is 1. serialOpen is cleared first, so the same
			// sequence in MyForm_FormClosed, which base.Close triggers, does not run a second
			// time.
			bool flag = Module1.serialOpen == 1;
			if (flag)
			{
				Module1.serialOpen = 0;
				Module1.sendLCDOff();
				Module1.sendAP1Off();
				Module1.sendAP2Off();
				Module1.sendLocOff();
				Module1.sendApprOff();
				Module1.sendExpdOff();
				Module1.sendATOff();
				Module1.resetall_FCU();
				Module1.closeSerial();
			}
			// Close raises FormClosed, whose own serialOpen check now sees 0.
			base.Close();
		}

		private void RESET_DOWN(object sender, MouseEventArgs e)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			// The three LEDs are blanked until the next ProgressChanged or ProgressChanged1 paints
			// them again.
			MyForm.HardwareLED.BackgroundImage = (Image)resources.GetObject("White2.Image");
			MyForm.EFIS_LED.BackgroundImage = (Image)resources.GetObject("White2.Image");
			MyForm.AddonLED.BackgroundImage = (Image)resources.GetObject("White2.Image");
			MyForm.Reset.BackgroundImage = (Image)resources.GetObject("RESET_photo.Image");
			// Module1.age and aix are set before resetDISPLAY is called, so that call sees the new
			// values.
			Module1.age = 999;
			Module1.aix = 2;
			Module1.resetDISPLAY();
		}

		private void RESET_UP(object sender, MouseEventArgs e)
		{
			this.Versionnumber.Focus();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			// Restores the released image after RESET_DOWN swapped it.
			MyForm.Reset.BackgroundImage = (Image)resources.GetObject("White2.Image");
		}

		private void dialog_DOWN(object sender, MouseEventArgs e)
		{
			this.dragging = true;
			// offset is the press point inside movedialog.
			this.offset = new Point(e.X, e.Y);
		}

		private void dialog_MOVE(object sender, MouseEventArgs e)
		{
			bool flag = this.dragging;
			if (flag)
			{
				// movedialog sits at (0,0) on the borderless form, so its coordinates equal the
				// form's client coordinates and the form's PointToScreen is right for them.
				// Example: press at (100,10) with the client origin at screen (300,200); moving to
				// (120,15) gives screen (420,215), and the new Location is (320,205), a shift of
				// 20 by 5.
				Point point = base.PointToScreen(e.Location);
				base.Location = new Point(point.X - this.offset.X, point.Y - this.offset.Y);
			}
		}

		private void dialog_UP(object sender, MouseEventArgs e)
		{
			// Clearing the flag stops dialog_MOVE from moving the form.
			this.dragging = false;
		}

		/// <summary>
		/// Module1.efisTabActive records the active tab: 1 for EFIS and 0 for FCU. The EFIS option radios are
		/// shown only while efisAttached is 1.
		/// </summary>
		private void EFIS_tab_Click(object sender, EventArgs e)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			// The form background becomes the image stored under label1.Image; FCU_tab_Click swaps
			// it back to FCU_bkg.Image.
			this.BackgroundImage = (Image)resources.GetObject("label1.Image");
			base.BackgroundImageLayout = ImageLayout.Stretch;
			Module1.efisTabActive = 1;
			bool flag = Module1.efisAttached == 1;
			if (flag)
			{
				MyForm.efis_alt.Visible = true;
				MyForm.efis_def.Visible = true;
				MyForm.efis_both.Visible = true;
				MyForm.efis_capt.Visible = true;
				MyForm.efis_fo.Visible = true;
			}
			else
			{
				MyForm.efis_alt.Visible = false;
				MyForm.efis_def.Visible = false;
				MyForm.efis_both.Visible = false;
				MyForm.efis_capt.Visible = false;
				MyForm.efis_fo.Visible = false;
			}
			// The FCU option radios are hidden whether or not an EFIS is attached.
			MyForm.Default.Visible = false;
			MyForm.to_conf.Visible = false;
			MyForm.FD.Visible = false;
			MyForm.LS.Visible = false;
			MyForm.to_conf.Visible = false;
			// efisOption 0 selects efis_def and efisOption 1 selects efis_alt. Any other value leaves both as
			// they were.
			bool flag2 = Module1.efisOption == 0;
			if (flag2)
			{
				// Setting Checked raises efis_def_CheckedChanged, so optionChanged stores the same
				// value again and saves settings. The other Checked assignments below behave the
				// same way.
				MyForm.efis_def.Checked = true;
			}
			else
			{
				bool flag3 = Module1.efisOption == 1;
				if (flag3)
				{
					MyForm.efis_alt.Checked = true;
				}
			}
			// baroSide values 0, 1 and 2 select efis_both, efis_capt and efis_fo. Other values check
			// none of them.
			bool flag4 = Module1.baroSide == 0;
			if (flag4)
			{
				MyForm.efis_both.Checked = true;
			}
			else
			{
				bool flag5 = Module1.baroSide == 1;
				if (flag5)
				{
					MyForm.efis_capt.Checked = true;
				}
				else
				{
					bool flag6 = Module1.baroSide == 2;
					if (flag6)
					{
						MyForm.efis_fo.Checked = true;
					}
				}
			}
			this.Versionnumber.Focus();
		}

		private void FCU_tab_Click(object sender, EventArgs e)
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MyForm));
			// mainPage also calls this directly, with this as sender, to open the main page on the
			// FCU tab.
			this.BackgroundImage = (Image)resources.GetObject("FCU_bkg.Image");
			base.BackgroundImageLayout = ImageLayout.Stretch;
			Module1.efisTabActive = 0;
			MyForm.efis_alt.Visible = false;
			MyForm.efis_def.Visible = false;
			MyForm.efis_both.Visible = false;
			MyForm.efis_capt.Visible = false;
			MyForm.efis_fo.Visible = false;
			MyForm.Default.Visible = true;
			MyForm.to_conf.Visible = true;
			MyForm.FD.Visible = true;
			MyForm.LS.Visible = true;
			MyForm.to_conf.Visible = true;
			// fcuOption values 0, 1 and 2 select Default, FD and LS. to_conf is never checked from fcuOption.
			bool flag = Module1.fcuOption == 0;
			if (flag)
			{
				// Raises DEF_CheckedChanged, which writes fcuOption 0 back and saves settings.
				MyForm.Default.Checked = true;
			}
			else
			{
				bool flag2 = Module1.fcuOption == 1;
				if (flag2)
				{
					MyForm.FD.Checked = true;
				}
				else
				{
					bool flag3 = Module1.fcuOption == 2;
					if (flag3)
					{
						MyForm.LS.Checked = true;
					}
				}
			}
			this.Versionnumber.Focus();
		}

		private void autoStartToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This runs the same shutdown as the close button, guarded by the same serialOpen flag.
		/// </summary>
		private void quitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool flag = Module1.serialOpen == 1;
			if (flag)
			{
				Module1.serialOpen = 0;
				Module1.sendLCDOff();
				Module1.sendAP1Off();
				Module1.sendAP2Off();
				Module1.sendLocOff();
				Module1.sendApprOff();
				Module1.sendExpdOff();
				Module1.sendATOff();
				Module1.resetall_FCU();
				Module1.closeSerial();
			}
			base.Close();
		}

		/// <summary>
		/// Wired to label2.TextChanged, so any new text from miniupdate minimizes to the tray. It
		/// performs the same steps as Minimize_Release without touching the button image.
		/// </summary>
		private void MINI(object sender, EventArgs e)
		{
			bool flag = Module1.autoStart == 1;
			if (flag)
			{
				Module1.minimized = 1;
				Module1.agj = 9;
				Module1.aof = 9;
			}
			base.ShowInTaskbar = false;
			base.WindowState = FormWindowState.Minimized;
			this.notifyIcon1.BalloonTipTitle = "dorviVan";
			this.notifyIcon1.BalloonTipText = "MSFS 2020/2024 DLS is currently operating in the background.\nYou can access it through the System Tray.";
			this.notifyIcon1.ShowBalloonTip(300);
		}

		private void noti_singleclick(object sender, MouseEventArgs e)
		{
			// Only the left button restores the window; the right button opens contextMenuStrip1,
			// which holds Quit.
			bool flag = e.Button == System.Windows.Forms.MouseButtons.Left;
			if (flag)
			{
				base.ShowInTaskbar = true;
				base.WindowState = FormWindowState.Normal;
				// minimized is cleared here and also by MyForm_Resize when the state goes back to
				// Normal. These two places must stay in step.
				Module1.minimized = 0;
			}
		}

		/// <summary>
		/// This handler is attached to Shown, not Load, so the window exists before it is minimized
		/// or closed. With autoStarted 1 and autoStart 1 it goes to the tray. With autoStarted 1 and any other autoStart value
		/// the form closes at once.
		/// </summary>
		private void MyForm_Load(object sender, EventArgs e)
		{
			bool flag = Module1.autoStarted == 1;
			if (flag)
			{
				bool flag2 = Module1.autoStart == 1;
				if (flag2)
				{
					Module1.minimized = 1;
					Module1.agj = 9;
					Module1.aof = 9;
					base.ShowInTaskbar = false;
					base.WindowState = FormWindowState.Minimized;
					this.notifyIcon1.BalloonTipTitle = "dorviVan";
					this.notifyIcon1.BalloonTipText = "MSFS 2020/2024 DLS is currently operating in the background.\nYou can access it through the System Tray.";
					this.notifyIcon1.ShowBalloonTip(300);
				}
				else
				{
					// Closing here raises FormClosed, which runs the serial shutdown and cancels
					// both workers.
					base.Close();
				}
			}
		}

		/// <summary>
		/// This catches closes that come from other paths, such as autoStarted startup or
		/// RunWorkerCompleted1. Because serialOpen is checked here too, the shutdown runs at most once.
		/// </summary>
		private void MyForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			bool flag = Module1.serialOpen == 1;
			if (flag)
			{
				Module1.serialOpen = 0;
				Module1.sendLCDOff();
				Module1.sendAP1Off();
				Module1.sendAP2Off();
				Module1.sendLocOff();
				Module1.sendApprOff();
				Module1.sendExpdOff();
				Module1.sendATOff();
				Module1.resetall_FCU();
				Module1.closeSerial();
			}
			// CancelAsync only sets CancellationPending on each worker. Stopping depends on the
			// Module1 code that received the worker.
			this.SERIALSTATUS.CancelAsync();
			this.MSFSworker.CancelAsync();
		}

		/// <summary>
		/// minimized mirrors the window state: 0 for Normal, 1 for Minimized. A Maximized state leaves it
		/// unchanged.
		/// </summary>
		private void MyForm_Resize(object sender, EventArgs e)
		{
			bool flag = base.WindowState == FormWindowState.Normal;
			if (flag)
			{
				Module1.minimized = 0;
			}
			else
			{
				bool flag2 = base.WindowState == FormWindowState.Minimized;
				if (flag2)
				{
					Module1.minimized = 1;
				}
			}
		}

		private void SERIALSTATUS_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker passes itself so panelLink can call ReportProgress, which reaches
			// ProgressChanged on the UI thread.
			Module1.panelLink((BackgroundWorker)sender);
		}

		private void MSFSworker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker passes itself so simulatorLink can report to ProgressChanged1; when it
			// returns, RunWorkerCompleted1 closes the form.
			Module1.simulatorLink((BackgroundWorker)sender);
		}

		/// <summary>
		/// The four settings files: the 2020 row through Pathvisible, the 2024 row Store first.
		/// </summary>
		private static void detectCommunity()
		{
			// Roaming and local application data roots. The Steam-named paths sit under the
			// roaming root and the store paths under the local root's Packages folder.
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string folderPath2 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			MyForm.steampath_UserCfg = folderPath + "\\Microsoft Flight Simulator\\UserCfg.opt";
			MyForm.MSpath_UserCfg = folderPath2 + "\\Packages\\Microsoft.FlightSimulator_8wekyb3d8bbwe\\LocalCache\\UserCfg.opt";
			MyForm.steampath_UserCfg2024 = folderPath + "\\Microsoft Flight Simulator 2024\\UserCfg.opt";
			MyForm.MSpath_UserCfg2024 = folderPath2 + "\\Packages\\Microsoft.Limitless_8wekyb3d8bbwe\\LocalCache\\UserCfg.opt";
			// Each settings-file path is passed to Module1.communityFolder even when the file does
			// not exist. The found flags below come from File.Exists on the settings files, not on
			// the returned folders.
			MyForm.steampath = Module1.communityFolder(MyForm.steampath_UserCfg);
			MyForm.MSpath = Module1.communityFolder(MyForm.MSpath_UserCfg);
			MyForm.steampath2024 = Module1.communityFolder(MyForm.steampath_UserCfg2024);
			MyForm.MSpath2024 = Module1.communityFolder(MyForm.MSpath_UserCfg2024);
			Module1.steamFound = File.Exists(MyForm.steampath_UserCfg);
			Module1.storeFound = File.Exists(MyForm.MSpath_UserCfg);
			// Must follow the two flags above, because Pathvisible reads steamFound and
			// storeFound. It runs from the constructor on the UI thread, so it takes the direct
			// branch.
			MyForm.Pathvisible();
			bool flag = File.Exists(MyForm.MSpath_UserCfg2024);
			bool flag2 = File.Exists(MyForm.steampath_UserCfg2024);
			// label5 starts hidden and is shown only when neither 2024 settings file exists. When
			// both exist the store path wins, because it is tested first.
			MyForm.label5.Visible = false;
			if (flag)
			{
				MyForm.radioButton1.Checked = true;
				MyForm.textBox1.Text = MyForm.MSpath2024;
			}
			else if (flag2)
			{
				MyForm.radioButton2.Checked = true;
				MyForm.textBox1.Text = MyForm.steampath2024;
			}
			else
			{
				MyForm.label5visible();
			}
		}

		/// <summary>
		/// True when the Community folder that an earlier install saved in fileName holds the add-on.
		/// </summary>
		private static bool addonInstalled(string fileName)
		{
			// Written as System.IO.Path because the static TextBox field Path hides the type
			// inside MyForm.
			string path = System.IO.Path.Combine(Module1.docFolder(), fileName);
			// The && skips the read when the record file is missing. Trim strips a trailing
			// newline, so a file holding "D:\Community" plus a line break checks "D:\Community\" +
			// addonFolder.
			return File.Exists(path) && Directory.Exists(File.ReadAllText(path).Trim() + "\\" + Module1.addonFolder);
		}

		/// <summary>
		/// The install page hidden; tabs, LEDs, Reset and Auto Start shown, the FCU tab open.
		/// </summary>
		private void mainPage()
		{
			// The 17 controls of the install page are hidden in one loop.
			Control[] array = new Control[]
			{
				MyForm.install_progress, MyForm.Install, MyForm.Path, MyForm.Fileexplorer, MyForm.WASM_label1, MyForm.Verify, MyForm.Caution, MyForm.WindowsStore, MyForm.Steam, MyForm.foldernotfound,
				MyForm.textBox1, MyForm.button1, MyForm.label3, MyForm.label4, MyForm.radioButton1, MyForm.radioButton2, MyForm.label5
			};
			for (int i = 0; i < array.Length; i++)
			{
				array[i].Visible = false;
			}
			// Both tab buttons end up visible, since these two helpers set Visible to true.
			MyForm.FCU_tab_invisible();
			MyForm.EFIS_tab_invisible();
			MyForm.HardwareLED.Visible = true;
			MyForm.AddonLED.Visible = true;
			MyForm.EFIS_LED.Visible = true;
			MyForm.Reset.Visible = true;
			MyForm.checkBox1.Visible = true;
			// Assigning Checked raises checkBox1_CheckedChanged only when the value changes. That
			// handler then writes the same autoStart back and saves settings.
			MyForm.checkBox1.Checked = (Module1.autoStart == 1);
			this.FCU_tab_Click(this, EventArgs.Empty);
		}

		private void FILEEXPLORER_CLICK(object sender, EventArgs e)
		{
			// Cancelling the dialog leaves Path as it was.
			bool flag = this.folderBrowserDialog1.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				MyForm.Path.Text = this.folderBrowserDialog1.SelectedPath;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The 2024 row's browse button; cancelling leaves textBox1 unchanged.
			bool flag = this.folderBrowserDialog2.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				MyForm.textBox1.Text = this.folderBrowserDialog2.SelectedPath;
			}
		}

		private void WINDOWS_CheckedChanged(object sender, EventArgs e)
		{
			// WindowsStore has AutoCheck false and this handler is wired to Click, so the pair is
			// kept exclusive here by hand. Any path typed into Path is replaced by MSpath.
			MyForm.WindowsStore.Checked = true;
			MyForm.Steam.Checked = false;
			MyForm.Path.Text = MyForm.MSpath;
		}

		private void STEAM_CheckedChanged(object sender, EventArgs e)
		{
			// Mirror of WINDOWS_CheckedChanged: Steam is checked, the store radio cleared, and
			// Path overwritten with steampath.
			MyForm.Steam.Checked = true;
			MyForm.WindowsStore.Checked = false;
			MyForm.Path.Text = MyForm.steampath;
		}

		private void ES2024_clicked(object sender, EventArgs e)
		{
			// Same hand-kept exclusivity for the 2024 row; textBox1 is overwritten with
			// MSpath2024.
			MyForm.radioButton1.Checked = true;
			MyForm.radioButton2.Checked = false;
			MyForm.textBox1.Text = MyForm.MSpath2024;
		}

		private void steam2024_clicked(object sender, EventArgs e)
		{
			// Mirror of ES2024_clicked: the Steam radio of the 2024 row is checked and textBox1 is
			// overwritten with steampath2024.
			MyForm.radioButton2.Checked = true;
			MyForm.radioButton1.Checked = false;
			MyForm.textBox1.Text = MyForm.steampath2024;
		}

		/// <summary>
		/// Copies the add-on into each Community folder that exists and saves it for the uninstall
		/// step; with neither there, only foldernotfound shows.
		/// </summary>
		private void INSTALL_CLICK(object sender, EventArgs e)
		{
			// Index 0 is the 2020 row and index 1 the 2024 row. array2 names the file that records
			// each row's folder, which addonInstalled reads back on the next start.
			string[] array = new string[]
			{
				MyForm.Path.Text,
				MyForm.textBox1.Text
			};
			string[] array2 = new string[]
			{
				"path.txt",
				"path2024.txt"
			};
			// The install goes ahead if either folder exists, and a missing one is skipped in the
			// loop. When detectedVersions is 3, Path holds a message rather than a folder, so
			// Directory.Exists is false for it.
			bool flag = !Directory.Exists(array[0]) && !Directory.Exists(array[1]);
			if (flag)
			{
				MyForm.foldernotfoundvisible();
				return;
			}
			string text = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Module1.addonFolder);
			// Lists every file under the addonFolder next to the executable, subfolders included.
			// If that folder is missing, Directory.GetFiles throws DirectoryNotFoundException
			// before the bar is shown.
			string[] files = Directory.GetFiles(text, "*", SearchOption.AllDirectories);
			MyForm.install_progressvisible();
			// One step per file per row: 10 files give a Maximum of 20.
			MyForm.install_progress.Maximum = files.Length * 2;
			// Created first so that WriteAllText below has a folder to write into.
			Directory.CreateDirectory(Module1.docFolder());
			for (int i = 0; i < 2; i++)
			{
				bool flag2 = Directory.Exists(array[i]);
				if (flag2)
				{
					foreach (string text2 in files)
					{
						// Substring(text.Length + 1) drops the source root and its separator. For
						// example, <base>\<addon>\a\b.dll becomes a\b.dll and lands in <row
						// folder>\<addon>\a\b.dll.
						string text3 = System.IO.Path.Combine(array[i] + "\\" + Module1.addonFolder, text2.Substring(text.Length + 1));
						Directory.CreateDirectory(System.IO.Path.GetDirectoryName(text3));
						// Overwrite is true, so a reinstall replaces files that are already there.
						File.Copy(text2, text3, true);
						MyForm.install_progress.Value++;
					}
					// The record is written only after every file of that row has copied; if a
					// copy throws, that row gets no record.
					File.WriteAllText(System.IO.Path.Combine(Module1.docFolder(), array2[i]), array[i]);
				}
			}
			// With 10 files and only the 2020 folder present, Value stops at 10 of 20. This line
			// fills the bar before mainPage hides it.
			MyForm.install_progress.Value = MyForm.install_progress.Maximum;
			this.mainPage();
		}

		private void DEF_CheckedChanged(object sender, EventArgs e)
		{
			// Default, FD, LS and to_conf store 0, 1, 2 and 3 into fcuOption.
			this.optionChanged(MyForm.Default, ref Module1.fcuOption, 0);
		}

		private void FD_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.FD, ref Module1.fcuOption, 1);
		}

		private void LS_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.LS, ref Module1.fcuOption, 2);
		}

		private void to_conf_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.to_conf, ref Module1.fcuOption, 3);
		}

		private void efis_def_CheckedChanged(object sender, EventArgs e)
		{
			// efis_def and efis_alt store 0 and 1 into efisOption.
			this.optionChanged(MyForm.efis_def, ref Module1.efisOption, 0);
		}

		private void efis_alt_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.efis_alt, ref Module1.efisOption, 1);
		}

		private void efis_both_CheckedChanged(object sender, EventArgs e)
		{
			// efis_both, efis_capt and efis_fo store 0, 1 and 2 into baroSide.
			this.optionChanged(MyForm.efis_both, ref Module1.baroSide, 0);
		}

		private void efis_capt_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.efis_capt, ref Module1.baroSide, 1);
		}

		private void efis_fo_CheckedChanged(object sender, EventArgs e)
		{
			this.optionChanged(MyForm.efis_fo, ref Module1.baroSide, 2);
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Every toggle saves all settings, including the toggle that mainPage causes when it
			// sets the box.
			Module1.autoStart = (MyForm.checkBox1.Checked ? 1 : 0);
			Module1.saveSettings();
		}

		/// <summary>
		/// CheckedChanged fires for the radio being unchecked as well, and that call changes
		/// nothing. Example: clicking FD while Default is checked runs Default's handler with
		/// Checked false and nothing happens, then FD's with Checked true, which sets fcuOption to
		/// 1 and saves.
		/// </summary>
		private void optionChanged(RadioButton button, ref int setting, int value)
		{
			bool @checked = button.Checked;
			if (@checked)
			{
				setting = value;
				Module1.saveSettings();
			}
		}
	}
}
