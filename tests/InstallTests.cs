/*
 * Drives MyForm's install page. Each test starts from a wiped scratch HOME and zeroed Module1
 * fields, writes UserCfg.opt files where the program searches, starts the program through
 * ProgramRun and reads controls on its UI thread. The cases cover which settings file sets each
 * folder row, how the radio pairs switch the shown folder, a full install followed by a restart
 * onto the main page, a refused install into a missing folder, and one pointer helper.
 */
using System.IO;
using System.Windows.Forms;
using Project5;
using Xunit;

namespace Tests
{
	public class InstallTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so Clean runs before every one.
		/// </summary>
		public InstallTests()
		{
			ProgramRun.Clean();
		}

		private static string Scratch(string name)
		{
			string dir = Path.Combine(ProgramRun.Home, name);
			Directory.CreateDirectory(Path.Combine(dir, "Community"));
			return dir;
		}

		/// <summary>
		/// Each row gives which older settings file exists, the expected Verify text and the button
		/// left checked; with both files present, WindowsStore is the one checked.
		/// </summary>
		[Theory]
		[InlineData(true, false, "Steam Version is detected.", "Steam")]
		[InlineData(false, true, "Windows Store Version is detected.", "WindowsStore")]
		[InlineData(true, true, "Steam and Windows Store are detected.", "WindowsStore")]
		[InlineData(false, false, "The MSFS community folder can't be found.", null)]
		public void Detects_the_2020_settings_files(bool steam, bool store, string message, string chosen)
		{
			// UserCfg returns the packages path plus a backslash and Community, e.g.
			// "/sim/steam\\Community", which is the text the Path box should hold.
			string steamFolder = steam ? ProgramRun.UserCfg(ProgramRun.Steam2020, "/sim/steam") : null;
			string storeFolder = store ? ProgramRun.UserCfg(ProgramRun.Store2020, "/sim/store") : null;
			using (var run = new ProgramRun())
			{
				Assert.Equal(message, run.Get<Label>("Verify").Text);
				Assert.Equal(chosen == "Steam", run.Get<RadioButton>("Steam").Checked);
				Assert.Equal(chosen == "WindowsStore", run.Get<RadioButton>("WindowsStore").Checked);
				string path = run.Ui(() => run.Get<TextBox>("Path").Text);
				// With nothing chosen, the expected value is path itself, so only the following
				// prefix check tests it.
				Assert.Equal(chosen == "Steam" ? steamFolder : chosen == "WindowsStore" ? storeFolder : path, path);
				Assert.StartsWith(chosen == null ? "Unable to locate" : "/sim/", path);
				Assert.Equal(steam, Module1.steamFound);
				Assert.Equal(store, Module1.storeFound);
			}
		}

		[Fact]
		public void Detects_the_2024_row_Store_first_and_warns_only_when_neither_is_found()
		{
			using (var run = new ProgramRun())
				Assert.True(run.Ui(() => run.Get<Label>("label5").Visible));
			ProgramRun.UserCfg(ProgramRun.Steam2024, "/sim/steam24");
			string store = ProgramRun.UserCfg(ProgramRun.Store2024, "/sim/store24");
			using (var run = new ProgramRun())
			{
				Assert.False(run.Ui(() => run.Get<Label>("label5").Visible));
				// With both 2024 files present, radioButton1 (the Store one) is checked and
				// textBox1 shows the Store folder.
				Assert.True(run.Get<RadioButton>("radioButton1").Checked);
				Assert.False(run.Get<RadioButton>("radioButton2").Checked);
				Assert.Equal(store, run.Ui(() => run.Get<TextBox>("textBox1").Text));
			}
		}

		[Fact]
		public void A_store_click_checks_it_unchecks_its_pair_and_shows_that_folder()
		{
			string steam = ProgramRun.UserCfg(ProgramRun.Steam2020, "/sim/steam");
			string store = ProgramRun.UserCfg(ProgramRun.Store2020, "/sim/store");
			string steam24 = ProgramRun.UserCfg(ProgramRun.Steam2024, "/sim/steam24");
			using (var run = new ProgramRun())
			{
				run.Ui(() => run.Get<RadioButton>("Steam").PerformClick());
				Assert.True(run.Get<RadioButton>("Steam").Checked);
				Assert.False(run.Get<RadioButton>("WindowsStore").Checked);
				Assert.Equal(steam, run.Ui(() => run.Get<TextBox>("Path").Text));
				run.Ui(() => run.Get<RadioButton>("WindowsStore").PerformClick());
				Assert.False(run.Get<RadioButton>("Steam").Checked);
				Assert.Equal(store, run.Ui(() => run.Get<TextBox>("Path").Text));
				// radioButton1 is clicked and then radioButton2, so the last click switches the
				// 2024 pair back and must show the steam24 folder.
				run.Ui(() => run.Get<RadioButton>("radioButton1").PerformClick());
				run.Ui(() => run.Get<RadioButton>("radioButton2").PerformClick());
				Assert.False(run.Get<RadioButton>("radioButton1").Checked);
				Assert.Equal(steam24, run.Ui(() => run.Get<TextBox>("textBox1").Text));
			}
		}

		[Fact]
		public void Install_copies_the_package_saves_the_folder_and_the_next_start_shows_the_main_page()
		{
			string packages = Scratch("steamsim");
			// The saved path.txt must hold exactly this returned string, which is packages plus
			// \\Community.
			string community = ProgramRun.UserCfg(ProgramRun.Steam2020, packages);
			using (var run = new ProgramRun())
			{
				run.Ui(() => run.Get<Button>("Install").PerformClick());
				Assert.True(File.Exists(Path.Combine(packages, "Community", "dorviVan_WASM_V2.0.7", "README.txt")));
				Assert.Equal(community, File.ReadAllText(Path.Combine(ProgramRun.Home, "dorviVan", "path.txt")));
				Assert.False(File.Exists(Path.Combine(ProgramRun.Home, "dorviVan", "path2024.txt")));
				var progress = run.Get<ProgressBar>("install_progress");
				Assert.Equal(progress.Maximum, progress.Value);
				Assert.True(run.Ui(() => run.Get<Button>("FCU_tab").Visible && run.Get<CheckBox>("checkBox1").Visible && !run.Get<Button>("Install").Visible));
			}
			// A second run in the same test reads the path.txt written above and opens on the main
			// page, with both folder boxes hidden and Default checked.
			using (var run = new ProgramRun())
			{
				Assert.True(run.Ui(() => run.Get<Button>("FCU_tab").Visible && run.Get<Button>("HardwareLED").Visible && run.Get<Button>("Reset").Visible));
				Assert.False(run.Ui(() => run.Get<TextBox>("Path").Visible || run.Get<TextBox>("textBox1").Visible));
				Assert.True(run.Ui(() => run.Get<RadioButton>("Default").Visible && run.Get<RadioButton>("Default").Checked));
			}
		}

		[Fact]
		public void Install_into_a_folder_that_is_not_there_copies_and_writes_nothing()
		{
			using (var run = new ProgramRun())
			{
				run.Ui(() => run.Get<TextBox>("textBox1").Text = Path.Combine(ProgramRun.Home, "nowhere"));
				run.Ui(() => run.Get<Button>("Install").PerformClick());
				Assert.True(run.Ui(() => run.Get<Label>("foldernotfound").Visible && run.Get<Button>("Install").Visible));
				Assert.False(Directory.Exists(Path.Combine(ProgramRun.Home, "dorviVan")) && File.Exists(Path.Combine(ProgramRun.Home, "dorviVan", "path.txt")));
				Assert.False(Directory.Exists(Path.Combine(ProgramRun.Home, "nowhere")));
			}
		}

		[Fact]
		public unsafe void A_wide_string_iterator_indexed_by_an_offset_reads_that_char()
		{
			// fixed pins the string; the address of the char pointer is cast to the iterator type,
			// and index 2 of "Community" is 'm'.
			fixed (char* text = "Community")
			{
				char* it = text;
				Assert.Equal('m', *Module1.WstringConstIteratorIndex((std.WstringConstIterator*)(&it), 2L));
			}
		}
	}
}
